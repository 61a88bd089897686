/*
 * Shows and changes the policies in effect for one employee over a set of report days. LoadData
 * stores the employee and days, then sets the label, icon and buttons from the distinct policies
 * among them. The buttons read StartDate and EndDate from those stored days, so LoadData must come
 * first. Change merges the days' policies, lets the user edit the result as a new temporary policy
 * and assigns it to the range. Remove clears temporary assignments in the range, and both then
 * raise OnValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using IxdaTor.WinForms;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo;
using System.Windows.Forms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public class TemporaryPolicyAssigner : TemporaryAssigner
    {
        protected override DbEmployee Employee { get; set; }

		private IEnumerable<ReportDay> Days;

		/// <summary>
		/// Both bounds are recomputed from Days on each read, so Days must hold at least one day.
		/// </summary>
		private DateTime EndDate => Days.Max(d => d.Date);

		private DateTime StartDate => Days.Min(o => o.Date);

		/// <summary>
		/// Merges several policies property by property into a clone of the first one. With a
		/// single policy, that clone is returned unchanged; policies must contain at least one
		/// item.
		/// </summary>
		public static DbPolicy GetCombinedPolicy(IEnumerable<DbPolicy> policies, DbPolicy defaultResult)
		{
			if (policies == null) throw new ArgumentNullException(nameof(policies));

			var result = (DbPolicy)policies.First().Clone(false);

			if (policies.Count() > 1)
			{
				var localPolicy = defaultResult != null;

				// Without a supplied default, a new DbPolicy in Ws.Session provides the default
				// values; localPolicy records whether the caller passed one.
				defaultResult = defaultResult ?? new DbPolicy(Ws.Session);

				var valuesByPropertyName = GetValuesFromObjects(policies);

				// Temporary is left as copied from the first policy.
				foreach (var propertyName in valuesByPropertyName.Keys.Where(o => o != "Temporary"))
				{
					var set = valuesByPropertyName[propertyName].GroupBy(o => o).OrderByDescending(o => o.Count());

					var defaultValue = defaultResult.GetMemberValue(propertyName);

					// If every distinct value occurs equally often and one of them is the default,
					// the default wins; otherwise the most common value wins, the earliest seen
					// among ties. E.g. 2,2,4 gives 2; 2 and 4 with default 4 gives 4; 2 and 4 with
					// default 8 gives 2.
					if (set.First().Count() == set.Last().Count() && set.Any(o => object.Equals(o.First(), defaultValue)))
					{
						result.SetMemberValue(propertyName, defaultResult.GetMemberValue(propertyName));
					}
					else
					{
						result.SetMemberValue(propertyName, set.First().First());
					}
				}

				if (!localPolicy) defaultResult.Reload();
			}

			return result;
		}

        public void LoadData(DbEmployee employee, IEnumerable<ReportDay> days)
        {
			DbPolicy[] policies = null;

			bool condensableSet = false;

            Employee = employee;

			Days = days;

			if (employee != null && days != null)
			{
				// One entry per distinct policy ID, keeping the first day's policy object for
				// each.
				policies = Days.GroupBy(o => o.Policy.ID).Select(o => o.First().Policy).ToArray();
			}

			var fontStyle = FontStyle.Italic;

			if (policies == null)
			{
				this.labelControlSelected.Text = string.Empty;
			}
			else if (policies.Length > 1)
			{
				// Several policies count as one condensable set when all are temporary and each
				// one equals the next in every member except Name.
				if (policies.All(o => o.Temporary))
				{
					condensableSet = true;

					for (int i = 0; i < policies.Length - 1; i++)
					{
						if (!policies[i].MemberwiseEquals(policies[i + 1], new[] { "Name" }))
						{
							condensableSet = false;

							break;
						}
					}
				}

				if (condensableSet)
				{
					this.labelControlSelected.Text = Local.GetString("Políticas temporales");
				}
				else
				{
					this.labelControlSelected.Text = Local.GetString("El periodo seleccionado tiene más de un conjunto de políticas");
				}
			}
			else if (policies.Single().IsNew)
			{
				this.labelControlSelected.Text = Local.GetString("Políticas predeterminadas");
			}
			else if (policies.Single().Temporary)
			{
				this.labelControlSelected.Text = Local.GetString("Políticas temporales");
			}
			else
			{
				this.labelControlSelected.Text = policies.Single().Name;

				fontStyle = FontStyle.Regular;
			}

			this.labelControlSelected.Font = new Font(this.labelControlSelected.Font, fontStyle);

			if (policies == null)
			{
				this.labelControlSelected.Appearance.Image = null;
			}
			else if (policies.Length > 1 && !condensableSet)
			{
				this.labelControlSelected.Appearance.Image = Bitmap16x16.ShowWorkTimeOnlys;
			}
			else if (policies.Any(o => o.Temporary))
			{
				this.labelControlSelected.Appearance.Image = Bitmap16x16.ShowWorkTimeOnlyGreen;
			}
			else
			{
				this.labelControlSelected.Appearance.Image = Bitmap16x16.ShowWorkTimeOnly;
			}

			// Both buttons need loaded data and the Full flag in the user's event permissions;
			// Remove also needs at least one temporary policy to clear.
			this.buttonExChange.Enabled = policies != null && Ws.CurrentUser.EventPermissions.HasFlag(UserPermissions.Full);

			this.buttonExRemove.Enabled = policies != null && policies.Any(o => o.Temporary) && Ws.CurrentUser.EventPermissions.HasFlag(UserPermissions.Full);
		}

		protected override void Localize()
        {
            base.Localize();

            this.layoutControlGroupMain.Text = Local.GetString("Políticas");

			this.ChangeButtonSuperTip.Title = Local.GetString("Cambiar políticas");
			this.ChangeButtonSuperTip.Contents = Local.GetString("Asigna un conjunto de políticas temporal en el periodo seleccionado.\n\nUtilice esta función si desea hacer una <b>modificación excepcional</b> de las políticas del empleado en una fecha específica, por ejemplo: para autorizar tiempo extra en un día en particular.");

			this.RemoveButtonSuperTip.Title = Local.GetString("Restablecer políticas");
			this.RemoveButtonSuperTip.Contents = Local.GetString("Remueve las políticas temporales del periodo seleccionado y restaura las políticas habituales del empleado.");
		}

        protected override void OnChangeButtonClick(object sender, EventArgs e)
        {
            base.OnChangeButtonClick(sender, e);

			bool policyWasAssigned = false;

			string errorMessage = null;

			if (!EnsureEmployeeExistence())
				return;

			// The current policy is the assigned policy covering the most days, with the earliest
			// first date breaking ties: days assigned A,A,B give A; days assigned B,A give B.
			var currentPolicy = this.Days.Where(day => day.AssignedPolicy != null).GroupBy(day => day.AssignedPolicy.ID).OrderByDescending(days => days.Count()).ThenBy(days => days.First().Date).Select(days => days.FirstOrDefault()?.AssignedPolicy).FirstOrDefault();

			// The current policy serves as the merge default, and the merged policy is cloned
			// again before being passed to the dialog.
			var policy = (DbPolicy)GetCombinedPolicy(this.Days.Select(o => o.Policy), currentPolicy).Clone(false);

			var newPolicy = Policy.GetNewTemporary(this.FindForm(), Employee, policy, StartDate, EndDate);

			// The employee is checked again after the dialog; if gone, any policy the dialog
			// created is deleted instead of assigned.
			if (EnsureEmployeeExistence())
			{
				if (newPolicy != null)
				{
					Tryer.Try(() => policyWasAssigned = DbTemporaryPolicyAssignment.AssignTemporaryPolicy(newPolicy, Employee, StartDate, EndDate),
									ex => errorMessage = ex.Message);

					// A failed assignment deletes the new policy so none is left unassigned, then
					// any exception message is shown.
					if (!policyWasAssigned) Tryer.Try(() => newPolicy.Delete());

					if (!errorMessage.IsEmptyOrNull()) MsgBox.Alert(this.FindForm(), errorMessage);
				}

				OnValueChanged(this, EventArgs.Empty);
			}
			else
			{
				Tryer.Try(() => newPolicy?.Delete(),
					ex => MsgBox.Alert(this.FindForm(), ex));
			}
		}

		protected override void OnRemoveButtonClick(object sender, EventArgs e)
		{
			base.OnRemoveButtonClick(sender, e);

			if (!EnsureEmployeeExistence())
                return;

            var message = Local.GetString("¿Confirma que desea remover las políticas temporales asignadas al empleado \"{0}\" para los días del {1:D} al {2:D}?", Employee.FullName, StartDate, EndDate);

            if (MsgBox.AskNoOrYes(this.FindForm(), message))
            {
                if (EnsureEmployeeExistence())
                { 
                    Tryer.Try(() => DbTemporaryPolicyAssignment.Remove(Employee, StartDate, EndDate),
                                ex => MsgBox.Alert(this.FindForm(), ex));

                    OnValueChanged(this, EventArgs.Empty);
                }
            }
        }

		/// <summary>
		/// For each persistent property of the first object, except its key, its optimistic lock
		/// field and properties marked unique, lists the values across all objects in order, keyed
		/// by property name.
		/// </summary>
		private static IDictionary<string, IEnumerable<object>> GetValuesFromObjects(IEnumerable<PersistentObject> dbObjects)
		{
			var result = new Dictionary<string, IEnumerable<object>>();

			string optimisticlLockFieldName = dbObjects.First().GetOptimisticlLockFieldName();

			foreach (var property in dbObjects.First().GetPersistentProperties().Where(o => !o.IsKey && o.Name != optimisticlLockFieldName && !dbObjects.First().IsPropertyUnique(o.Name)))
			{
				var list = new List<object>();

				foreach (var dbObject in dbObjects)
				{
					var value = property.GetValue(dbObject);

					list.Add(value);
				}

				result.Add(property.Name, list);
			}

			return result;
		}
	}
}

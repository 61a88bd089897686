/*
 * Shows policy assignments in the main grid, one row per assignment with a start date and a policy
 * column. On data initialization it adds and captions the columns, attaches the Ws session to the
 * assignment collection and binds that collection as the grid's data source. GetValue and SetValue
 * read and replace the same collection, so a value set before initialization is the one that gets
 * bound.
 */
using System;
using DevExpress.Utils;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms {
	public class PolicyAssignments : Assignments, IValuable {
		public AssignmentsWithSession<PolicyAssignment> Assignments { get; set; }

		public PolicyAssignments() {
			this.Assignments = new AssignmentsWithSession<PolicyAssignment>();
		}

		protected override void OnInitializeDataRequired(DataSourceEventArgs e) {
			base.OnInitializeDataRequired(e);

			this.MainGrid.AddColumn("Start", FormatType.DateTime, IxdaTor.Util.LocalBase.MediumDateFormatString);
			this.MainGrid.AddColumn("Policy");

			this.MainGrid.Columns["Start"  ].Caption = Core.Local.GetString("Desde"   );
			this.MainGrid.Columns["Policy" ].Caption = Core.Local.GetString("Políticas");

			// SetValue casts without checking, so it can leave the collection null; a fresh empty
			// one is created here so that setting the session and binding cannot fail.
			if (this.Assignments == null)
				this.Assignments = new AssignmentsWithSession<PolicyAssignment>();
			this.Assignments.Session = Ws.Session;

			e.DataSource = this.Assignments;
		}

		protected override void Localize() {
			base.Localize();

			this.Text = Core.Local.GetString("Asignación de políticas");
		}
		
		public object GetValue() {
			return this.Assignments;
		}

		public void SetValue(object value) {
			this.Assignments = (AssignmentsWithSession<PolicyAssignment>)value;
		}
	}
}

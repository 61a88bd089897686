/*
 * Shows branches in a grid with name, additional-info and employee-count columns. The first time a
 * data source is requested, it adds the columns and an EmployeeCounter column keyed by
 * DatabaseDescription.KeyPropertyName, and subscribes to the counter's cache-update event. Every
 * request then supplies a fresh XPCollection of DbBranch from Ws.Session. When the counter asks
 * for new counts, they are rebuilt grouped by "Branch".
 */
using System;
using DevExpress.Xpo;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public class GridBranches : DataGrid
	{
        private EmployeeCounter EmployeesCountColumn;

		protected override void OnLocalize(EventArgs e)
		{
			this.Columns["Name"].Caption         = Local.GetString("Nombre");
			this.Columns["AdditionalInfo"].Caption = Local.GetString("Información adicional");
			
			// The counter column exists only after the first data source has been set.
			this.EmployeesCountColumn.Column.Caption = Local.GetString("Empleados");
			
            base.OnLocalize(e);
		}

		/// <summary>
		/// Columns and the counter are added only the first time a data source is set.
		/// </summary>
		protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
		{
			// An empty column list marks the first call, so later reloads add no duplicate columns
			// and no second handler subscription.
			if (this.Columns.Count == 0)
			{
				this.AddColumn("Name");
				this.AddColumn("AdditionalInfo");

				this.EmployeesCountColumn = EmployeeCounter.CreateColumnAndAddToGrid(this, DatabaseDescription.KeyPropertyName);
				this.EmployeesCountColumn.CacheUpdateRequired += EmployeesCountColumn_CacheUpdateRequired;
			}

            // A new collection is built on every request, so a reload queries the session again.
            e.DataSource = new XPCollection(Ws.Session, typeof(DbBranch));

            base.OnSetDataSource(sender, e);
		}

        private void EmployeesCountColumn_CacheUpdateRequired(object sender, EventArgs e)
        {
            // The whole count dictionary is replaced rather than updated entry by entry.
            this.EmployeesCountColumn.CountCache = EmployeeCounter.CreateCountDictionary("Branch");
        }
    }
}

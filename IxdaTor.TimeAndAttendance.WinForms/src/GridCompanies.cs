/*
 * Shows companies with their full and short names plus an employee count. The data source is a
 * ViewEx<DbCompany> over Ws.Session that projects only Name and ShortName. The EmployeeCounter
 * column is created once, the first time the data source has been set, using
 * DatabaseDescription.KeyPropertyName. Its cache-update handler rebuilds the counts grouped by
 * "Company" and is unsubscribed on dispose.
 */
using DevExpress.Xpo;
using System;
using System.Linq.Expressions;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public class GridCompanies : DataGrid
	{
        EmployeeCounter EmployeesCountColumn;

        protected override void Dispose(bool disposing)
        {
            // The null check covers a grid that never had a data source, so the counter was never
            // created or subscribed.
            if (disposing && EmployeesCountColumn != null) EmployeesCountColumn.CacheUpdateRequired -= EmployeesCountColumn_CacheUpdateRequired;

            base.Dispose(disposing);
        }

        protected override void OnDataSourceSet(object sender, EventArgs e)
        {
            // A null counter marks the first time, so the column and the handler are added only
            // once.
            if (this.EmployeesCountColumn == null)
            {
                this.EmployeesCountColumn = EmployeeCounter.CreateColumnAndAddToGrid(this, DatabaseDescription.KeyPropertyName);
                this.EmployeesCountColumn.CacheUpdateRequired += this.EmployeesCountColumn_CacheUpdateRequired;
            }

            base.OnDataSourceSet(sender, e);
        }

        protected override void OnLocalize(EventArgs e)
		{
			this.Columns["Name"].Caption = Local.GetString("Nombre o razón social");
			this.Columns["ShortName"].Caption = Local.GetString("Nombre corto");
			
			// Relies on OnDataSourceSet having already created the counter column.
			this.EmployeesCountColumn.Column.Caption = Local.GetString("Empleados");
			
			base.OnLocalize(e);
		}

		protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
		{
            base.OnSetDataSource(sender, e);

            // The null check runs after the base call, so a null argument still reaches the base
            // method before this throws.
            if (e == null) throw new ArgumentNullException(nameof(e));

            // The anonymous projection limits the view's rows to Name and ShortName.
            e.DataSource = new ViewEx<DbCompany>(Ws.Session, x => new { x.Name, x.ShortName });
		}

        private void EmployeesCountColumn_CacheUpdateRequired(object sender, System.EventArgs e)
        {
            this.EmployeesCountColumn.CountCache = EmployeeCounter.CreateCountDictionary("Company");
        }
    }
}

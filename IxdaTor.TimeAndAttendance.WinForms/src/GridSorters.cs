namespace IxdaTor.TimeAndAttendance.WinForms
{
    using System;
    using DevExpress.XtraGrid.Columns;
    using TimeAndAttendance.Core;
    using IxdaTor.WinForms;

    /// <summary>
    /// Represents a <see cref="DataGrid"/> for displaying sorters.
    /// </summary>
    /// <seealso cref="DataGrid" />
    public class GridSorters : DataGrid
    {
        private EmployeeCounter EmployeesCountColumn;

        /// <summary>
        /// Gets or sets the sorter index to display.
        /// </summary>
        public int SorterIndex { get; set; }

        /// <summary>
        /// Occurs after the <see cref="DataGrid" /> is localized.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> object containing event data.</param>
        protected override void OnLocalize(EventArgs e)
        {
            Columns["Name"].Caption = Local.GetString("Nombre");
            EmployeesCountColumn.Column.Caption = Local.GetString("Empleados");
            base.OnLocalize(e);
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid.DataSource" />  is set.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" />  containing the event data.</param>
        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            // Columns are added only on the first data source set.
            if (Columns.Count == 0)
            {
                AddColumn("Name");
                EmployeesCountColumn = EmployeeCounter.CreateColumnAndAddToGrid(this, DatabaseDescription.KeyPropertyName);
                EmployeesCountColumn.CacheUpdateRequired += EmployeesCountColumn_CacheUpdateRequired;
            }
            // Only sorters for the current SorterIndex are shown, so SorterIndex must be set
            // before the data source.
            e.DataSource = DbSorter.GetBySorterIndex(Ws.Session, SorterIndex);
            base.OnSetDataSource(sender, e);
        }

        private void EmployeesCountColumn_CacheUpdateRequired(object sender, EventArgs e)
        {
            // Counts are grouped by the employee property that matches this sorter index.
            EmployeesCountColumn.CountCache = EmployeeCounter.CreateCountDictionary(DbEmployee.GetSorterPropertyName(SorterIndex));
        }
    }
}

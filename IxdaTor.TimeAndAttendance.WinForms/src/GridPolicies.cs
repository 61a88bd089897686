namespace IxdaTor.TimeAndAttendance.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Xpo;
    using TimeAndAttendance.Core;
    using IxdaTor.WinForms;

    /// <summary>
    /// Represents a <see cref="DataGrid"/> for displaying general policies.
    /// </summary>
    /// <seealso cref="DataGrid" />
    /// <seealso cref="IValuable" />
    public class GridPolicies : DataGrid, IValuable
    {
        private EmployeeCounter EmployeesCountColumn;

        /// <summary>
        /// Gets the current value represented by the control.
        /// </summary>
        /// <returns>
        /// The current value represented by the control.
        /// </returns>
        public object GetValue()
        {
            return (DbPolicy)FocusedDataItem;
        }

        /// <summary>
        /// Sets the current value represented by the control.
        /// </summary>
        /// <param name="value">The value to be represented by the control.</param>
        public void SetValue(object value)
        {
            FocusedDataItem = (DbPolicy)value;
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid.DataSource" />  property changes.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnDataSourceSet(object sender, EventArgs e)
        {
            // The count column is created once, before the base handler runs, so it exists when
            // the grid lays out the new source.
            if (EmployeesCountColumn == null)
            {
                EmployeesCountColumn = EmployeeCounter.CreateColumnAndAddToGrid(this, DatabaseDescription.KeyPropertyName);
                EmployeesCountColumn.CacheUpdateRequired += EmployeesCountColumn_CacheUpdateRequired;
            }
            base.OnDataSourceSet(sender, e);
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid" /> is localized.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> object containing event data.</param>
        protected override void OnLocalize(EventArgs e)
        {
            Columns["Name"].Caption = Local.GetString("Nombre");
            // Assumes OnDataSourceSet has already created the count column; localizing earlier
            // throws.
            EmployeesCountColumn.Column.Caption = Local.GetString("Empleados");
            base.OnLocalize(e);
        }

        /// <summary>
        /// Occurs after the <see cref="DataGrid.DataSource" />  is set.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" />  containing the event data.</param>
        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            base.OnSetDataSource(sender, e);
            if (e == null)
                throw new ArgumentNullException("e");
            // Temporary policies are excluded, and only Name is projected besides what ViewEx
            // adds.
            e.DataSource = new ViewEx<DbPolicy>(Ws.Session, o => new { o.Name }, o => !o.Temporary);
        }

        private void EmployeesCountColumn_CacheUpdateRequired(object sender, EventArgs e)
        {
            using (var view = new XPView(Ws.Session, typeof(DbEmployee)))
            {
                view.AddProperty("TimeClockStatus");
                view.AddProperty("PolicyAssignments");
                // The cache is rebuilt from scratch on every request, so counts always reflect the
                // current employees.
                EmployeesCountColumn.CountCache = new Dictionary<int, EmployeeCounter.Count>();
                foreach (ViewRecord rec in view)
                {
                    var status = (EmployeeTimeClockStatuses)rec[0];
                    // Distinct keeps an employee with several assignments to the same policy from
                    // being counted twice; for example assignments to policies 3, 3 and 5 add one
                    // to 3 and one to 5.
                    foreach (var idx in ((IEnumerable<PolicyAssignment>)rec[1]).Select(o => o.IDPolicy).Distinct())
                        EmployeeCounter.AddOneToCountCache(EmployeesCountColumn.CountCache, idx, status);
                }
            }
        }
    }
}

/*
 * Lists the employees the current user may see, optionally only those with one time-clock status.
 * OnSetDataSource builds a ViewEx over Ws.Session with number, name and last name. It filters by
 * the user's IsEmployeeAllowed and, unless TimeClockStatusFilter is All, by an exact match on
 * TimeClockStatus. OnLocalize captions those three columns.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The employees the current user may see with the time-clock status of TimeClockStatusFilter
    /// (all of them by default).
    /// </summary>
    public class GridEmployees : DataGrid
    {
        public GridEmployees()
        {
            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        [DefaultValue(EmployeeTimeClockStatuses.All)]
        public EmployeeTimeClockStatuses TimeClockStatusFilter { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DbEmployee FocusedEmployee
        {
            get { return (DbEmployee)FocusedDataItem; }
            set { FocusedDataItem = value; }
        }

        protected override void OnLocalize(EventArgs e)
        {
            Columns["Number"].Caption = Local.GetString("Número");
            Columns["Name"].Caption = Local.GetString("Nombre");
            Columns["LastName"].Caption = Local.GetString("Apellidos");
            base.OnLocalize(e);
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e));
            // Filter and user are copied to locals, so the lambdas keep the values from this load.
            // A later change to TimeClockStatusFilter only counts from the next reload.
            var status = TimeClockStatusFilter;
            var user = Ws.CurrentUser;
            // With All, the status is not compared. Any other filter value must equal the
            // employee's TimeClockStatus exactly.
            e.DataSource = status == EmployeeTimeClockStatuses.All
                ? new ViewEx<DbEmployee>(Ws.Session, o => new { o.Number, o.Name, o.LastName }, o => user.IsEmployeeAllowed(o))
                : new ViewEx<DbEmployee>(Ws.Session, o => new { o.Number, o.Name, o.LastName }, o => o.TimeClockStatus == status && user.IsEmployeeAllowed(o));
            base.OnSetDataSource(sender, e);
        }
    }
}

/*
 * Summarizes many employees' vacations, one grid row each. Assigning EmployeesVacations stores the
 * sequence and calls AcquireContents. OnSetColumns declares number, name and three day totals.
 * OnSetDataSource projects each EmployeeVacations into an anonymous row whose property names match
 * those column field names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// One row per employee: vacation days earned, taken and available.
    /// </summary>
    public class GridEmployeesVacations : GridEx
    {
        private IEnumerable<EmployeeVacations> _EmployeesVacations;

        public IEnumerable<EmployeeVacations> EmployeesVacations
        {
            get { return _EmployeesVacations; }
            set
            {
                _EmployeesVacations = value;
                AcquireContents();
            }
        }

        protected override void OnSetColumns(object sender, EventArgs e)
        {
            AddColumn("Number").Caption = Local.GetString("Número");
            AddColumn("FullName").Caption = Local.GetString("Nombre");
            AddColumn("TotalVacationsEarned", FormatType.Numeric, "N0").Caption = Local.GetString("Días ganados");
            AddColumn("TotalVacationsTaken", FormatType.Numeric, "N0").Caption = Local.GetString("Días tomados");
            AddColumn("TotalVacationAvailable", FormatType.Numeric, "N0").Caption = Local.GetString("Días disponibles");
            base.OnSetColumns(sender, e);
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            // ToList enumerates the sequence on every load, so a lazy query runs again on each
            // reload. A null sequence gives a null source. Every item needs a non-null Employee,
            // because its Number and FullName are read.
            e.DataSource = EmployeesVacations?
                .Select(o => new { o.Employee.Number, o.Employee.FullName, o.TotalVacationsEarned, o.TotalVacationsTaken, o.TotalVacationAvailable })
                .ToList();
            base.OnSetDataSource(sender, e);
        }
    }
}

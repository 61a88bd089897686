/*
 * Shows the working years of one EmployeeVacations object. Assigning the property stores it and
 * calls AcquireContents. OnSetColumns declares six columns whose field names match the properties
 * of the rows that OnSetDataSource projects from VacationsYears. The balance shown for a year is
 * the NetSum of its last vacation taken, or the year's own NetSum when none was taken.
 */
using System;
using System.Linq;
using DevExpress.Utils;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The vacation years of one employee: days earned, taken and the balance left at its end.
    /// </summary>
    public class GridEmployeeVacations : GridEx
    {
        private EmployeeVacations _EmployeeVacations;

        public EmployeeVacations EmployeeVacations
        {
            get { return _EmployeeVacations; }
            set
            {
                _EmployeeVacations = value;
                AcquireContents();
            }
        }

        protected override void OnSetColumns(object sender, EventArgs e)
        {
            AddColumn("Index", FormatType.Numeric, "N0").Caption = Local.GetString("Año de trabajo");
            AddColumn("Start", FormatType.DateTime, "d").Caption = Local.GetString("Desde");
            AddColumn("End", FormatType.DateTime, "d").Caption = Local.GetString("Hasta");
            AddColumn("DaysEarned", FormatType.Numeric, "N0").Caption = Local.GetString("Días ganados");
            AddColumn("DaysTaken", FormatType.Numeric, "N0").Caption = Local.GetString("Días tomados");
            AddColumn("NetSum", FormatType.Numeric, "N0").Caption = Local.GetString("Saldo");
            base.OnSetColumns(sender, e);
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            // DaysTaken adds up the Days of every vacation in the year, so 3 and 2 give 5. NetSum
            // comes from the last element of VacationsTaken, which makes the order of that list
            // matter. A null EmployeeVacations gives a null source.
            e.DataSource = EmployeeVacations?.VacationsYears
                .Select(o => new { o.Index, o.Start, o.End, o.DaysEarned, DaysTaken = o.VacationsTaken.Sum(t => t.Days), NetSum = o.VacationsTaken.Any() ? o.VacationsTaken.Last().NetSum : o.NetSum })
                .ToList();
            base.OnSetDataSource(sender, e);
        }
    }
}

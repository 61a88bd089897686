using System;
using System.Collections.Generic;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Employees chosen for a report.
    /// </summary>
    public class EmployeesCriteria
    {
        public EmployeesCriteria(IEnumerable<DbEmployee> employees)
        {
            Employees = (employees ?? throw new ArgumentNullException(nameof(employees))).ToArray();
        }

        public DbEmployee[] Employees { get; }
    }

    /// <summary>
    /// Employees and the interval of days of a report.
    /// </summary>
    public class EmployeesIntervalCriteria : EmployeesCriteria
    {
        public EmployeesIntervalCriteria(IEnumerable<DbEmployee> employees, Interval interval) : base(employees)
        {
            Interval = interval ?? throw new ArgumentNullException(nameof(interval));
        }

        public EmployeesIntervalCriteria(IEnumerable<DbEmployee> employees, DateTime start, DateTime end) : this(employees, new Interval(start, end))
        {
        }

        public Interval Interval { get; }
    }

    /// <summary>
    /// One employee and the time zone the report is shown in.
    /// </summary>
    public class EmployeeTimeZoneCriteria
    {
        public EmployeeTimeZoneCriteria(DbEmployee employee, TimeZone timeZone)
        {
            Employee = employee ?? throw new ArgumentNullException(nameof(employee));
            TimeZone = timeZone;
        }

        public DbEmployee Employee { get; }

        public TimeZone TimeZone { get; }
    }
}

using System;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Licence state of the connected database. A demo database allows the demo employees plus
    /// the few DemoMaker admits; any other database allows the employees of the valid product keys.
    /// </summary>
    public static class Licensing
    {
        /// <summary>
        /// How many more employees may be enabled; never negative.
        /// </summary>
        public static int AdditionalEmployeesAllowed => Math.Max(0, AllowedEmployees - EnabledEmployees);

        /// <summary>
        /// A demo database is always allowed; any other needs keys for at least one employee and
        /// for every enabled one.
        /// </summary>
        public static bool CurrentDatabaseAllowed => IsDemo || (AllowedEmployees > 0 && EnabledEmployees <= AllowedEmployees);

        public static bool MobileDemoExpired => Ws.SystemTable?.MobileDemoExpired == true;

        private static int AllowedEmployees => IsDemo ? DemoMaker.MaxAllowedEmployeesCount : ProductKey.AllowedEmployees;

        private static int EnabledEmployees => Ws.Session.Count<DbEmployee>(o => o.TimeClockStatus == EmployeeTimeClockStatuses.Enabled);

        private static bool IsDemo => Ws.SystemTable?.Demo == true;

        public static void MarkMobileDemoAsExpired()
        {
            var system = Ws.SystemTable;

            if (system != null && !system.MobileDemoExpired)
            {
                system.MobileDemoExpired = true;
                system.Save();
            }
        }
    }
}

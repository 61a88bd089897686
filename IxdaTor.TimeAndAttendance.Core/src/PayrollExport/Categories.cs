/*
 * Spanish payroll export category labels as const strings; each value is compiled into the code of
 * the callers that use it.
 */
namespace IxdaTor.TimeAndAttendance.Core.PayrollExport
{
    public static class Categories
    {
        public const string Attendance = "Asistencia";
        public const string Overtime = "Tiempo extra";
        public const string Punctuality = "Puntualidad";
        public const string Rewards = "Premios";
        public const string Vacations = "Vacaciones";
    }
}

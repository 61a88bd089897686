/*
 * Spanish labels for payroll export columns, held as const strings. Because consts are copied into
 * callers at compile time, a changed label reaches other assemblies only when they are rebuilt.
 */
namespace IxdaTor.TimeAndAttendance.Core.PayrollExport
{
    public static class DisplayNames
    {
        public const string Absence = "Falta";
        public const string AttendanceAndPunctualityReward = "Premio de asistencia y puntualidad";
        public const string AttendanceReward = "Premio de asistencia";
        public const string DayOvertime = "Tiempo extra general por día";
        public const string DayOvertime2 = "Tiempo extra doble por día";
        public const string DayOvertime3 = "Tiempo extra triple por día";        
        public const string DelayCount = "Número de retardos";
        public const string DelayTime = "Tiempo de retardo";
        public const string DisabilityLeavePermissionApplied = "Incapacidad";
        public const string EarlyLeaveCount = "Salidas antes de tiempo";
        public const string EmployeeIdentifier = "Clave de trabajador";
        public const string LackingBalanceTime = "Tiempo en contra";
        public const string LateMealEndCount = "Retardos en regreso de comida";        
        /// <summary>
        /// Overtime2 and Overtime3 share their wording with DayOvertime2 and DayOvertime3 above,
        /// minus the trailing "por día".
        /// </summary>
        public const string Overtime2 = "Tiempo extra doble";
        public const string Overtime3 = "Tiempo extra triple";
        public const string PartialAbsence = "Falta parcial";
        public const string PunctualityReward = "Premio de puntualidad";
        public const string SundayPremiums = "Primas dominicales";
        /// <summary>
        /// Same text as Categories.Vacations but a separate constant, so editing one leaves the
        /// other unchanged.
        /// </summary>
        public const string Vacations = "Vacaciones";
        public const string VacationsPremiumFactor = "Factor de prima vacacional";
    }
}

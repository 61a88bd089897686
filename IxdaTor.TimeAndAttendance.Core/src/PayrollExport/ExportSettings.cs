/*
 * Holds the date range of a payroll export and, for CONTPAQi Nóminas exports, the period type
 * name, period number and exercise. CreateCONTPAQiNominas builds on Create and then fills those
 * three fields. Because their setters are private, objects from plain Create keep 0, 0 and null in
 * them.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.PayrollExport
{
    public class ExportSettings
    {
        public int CONTPAQiNominasExercise { get; private set; }

        public int CONTPAQiNominasPeriodNumber { get; private set; }

        public string CONTPAQiNominasPeriodTypeName { get; private set; }

        public Interval Interval { get; set; }

        /// <summary>
        /// Time of day is dropped from both bounds, so a start at 14:30 becomes midnight of that
        /// same day.
        /// </summary>
        public static ExportSettings Create(DateTime periodStart, DateTime periodEnd)
        {
            return new ExportSettings
            {
                Interval = new Interval(periodStart.Date, periodEnd.Date),
            };
        }

        public static ExportSettings CreateCONTPAQiNominas(DateTime periodStart, DateTime periodEnd, string periodTypeName, int periodNumber, int excercise)
        {
            var settings = Create(periodStart, periodEnd);
            settings.CONTPAQiNominasPeriodTypeName = periodTypeName;
            settings.CONTPAQiNominasPeriodNumber = periodNumber;
            settings.CONTPAQiNominasExercise = excercise;

            return settings;
        }
    }
}

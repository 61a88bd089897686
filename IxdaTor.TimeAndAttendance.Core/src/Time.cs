using System;

namespace IxdaTor.TimeAndAttendance.Core
{
    public static class Time
    {
        /// <summary>
        /// The day of <paramref name="date"/> at the time of day of <paramref name="time"/>.
        /// </summary>
        public static DateTime CreateDate(DateTime date, DateTime time) => date.Date.Add(time.TimeOfDay);

        public static DateTime Max(DateTime a, DateTime b) => a > b ? a : b;

        public static TimeSpan Max(TimeSpan a, TimeSpan b) => a > b ? a : b;

        public static DateTime Min(DateTime a, DateTime b) => a < b ? a : b;

        public static TimeSpan Min(TimeSpan a, TimeSpan b) => a < b ? a : b;
    }
}

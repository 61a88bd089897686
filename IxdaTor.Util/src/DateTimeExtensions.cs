using System;
using System.Globalization;

namespace IxdaTor.Util
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Whole years from the date to today, e.g. the age of a person born on it.
        /// </summary>
        public static int Age(this DateTime me)
        {
            DateTime today = DateTime.Today;
            int age = today.Year - me.Year;
            if (me.Date > today.AddYears(-age))
                age--;
            return age;
        }

        /// <summary>
        /// The value limited to the range from <paramref name="minValue"/> to <paramref name="maxValue"/>.
        /// </summary>
        public static DateTime Constrain(this DateTime me, DateTime minValue, DateTime maxValue)
        {
            return Validation.Constrain(me, minValue, maxValue);
        }

        /// <summary>
        /// The name of the day of the week in the current culture, e.g. "lunes".
        /// </summary>
        public static string DayOfWeekName(this DateTime me)
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(me.DayOfWeek);
        }

        public static DateTime Delimit(this DateTime me, DateTime minValue, DateTime maxValue)
        {
            return me.Constrain(minValue, maxValue);
        }

        public static DateTime FirstDayOfMonth(this DateTime me)
        {
            return new DateTime(me.Year, me.Month, 1);
        }

        /// <summary>
        /// True from <paramref name="start"/> to <paramref name="end"/>, both included.
        /// </summary>
        public static bool IsBetween(this DateTime me, DateTime start, DateTime end)
        {
            return me >= start && me <= end;
        }

        /// <summary>
        /// True from the start to the end of the interval, both included.
        /// </summary>
        public static bool IsBetween(this DateTime me, Interval interval)
        {
            return me.IsBetween(interval.Start, interval.End);
        }

        /// <summary>
        /// True strictly between <paramref name="start"/> and <paramref name="end"/>; the limits
        /// themselves are outside.
        /// </summary>
        public static bool IsInside(this DateTime me, DateTime start, DateTime end)
        {
            return me > start && me < end;
        }

        public static DateTime LastDayOfMonth(this DateTime me)
        {
            return me.FirstDayOfMonth().AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// 23:59 of the day.
        /// </summary>
        public static DateTime LastMinuteOfDay(this DateTime me)
        {
            return me.Date.AddDays(1).AddMinutes(-1);
        }

        /// <summary>
        /// 23:59:59 of the day.
        /// </summary>
        public static DateTime LastSecondOfDay(this DateTime me)
        {
            return me.Date.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// Second 59 of the same minute.
        /// </summary>
        public static DateTime LastSecondOfMinute(this DateTime me)
        {
            return me.RemoveSeconds().AddSeconds(59);
        }

        public static DateTime Max(this DateTime me, DateTime other)
        {
            return me > other ? me : other;
        }

        /// <summary>
        /// The same minute with seconds and fractions set to zero.
        /// </summary>
        public static DateTime RemoveSeconds(this DateTime me)
        {
            return new DateTime(me.Ticks - me.Ticks % TimeSpan.TicksPerMinute, me.Kind);
        }

        /// <summary>
        /// The time of day on DateTime.MinValue, so that a date without time gives MinValue.
        /// </summary>
        public static DateTime TimePart(this DateTime me)
        {
            return DateTime.MinValue.Add(me.TimeOfDay);
        }

        public static string ToInvariantDateString(this DateTime me)
        {
            return me.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Position of the date in a week that starts on Monday, as schedule days are counted from
        /// their base date, a Monday.
        /// </summary>
        public static WeekDay WeekDay(this DateTime me)
        {
            return (WeekDay)(((int)me.DayOfWeek + 6) % 7);
        }
    }
}

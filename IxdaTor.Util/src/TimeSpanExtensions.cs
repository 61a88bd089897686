/*
 * Helpers on TimeSpan for inclusive range checks, the larger of two spans, cutting to whole
 * seconds, and display as decimal hours or "h:mm" text.
 */
using System;
using System.Globalization;

namespace IxdaTor.Util
{
    public static class TimeSpanExtensions
    {
        public static bool IsBetween(this TimeSpan me, TimeSpan start, TimeSpan end)
        {
            return me >= start && me <= end;
        }

        public static TimeSpan Max(this TimeSpan me, TimeSpan other)
        {
            return me > other ? me : other;
        }

        public static TimeSpan RemoveMilliseconds(this TimeSpan me)
        {
            // Truncates toward zero, since % keeps the sign of the ticks: 1.75 s (17,500,000
            // ticks) becomes 1 s, and -1.75 s becomes -1 s.
            return TimeSpan.FromTicks(me.Ticks - me.Ticks % TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Total hours rounded to hundredths, e.g. 7:45 gives 7.75.
        /// </summary>
        public static double ToHoursAndHundredths(this TimeSpan me)
        {
            return Math.Round(me.TotalHours, 2);
        }

        /// <summary>
        /// Total hours and minutes, e.g. "31:05" or "-0:30"; seconds are dropped.
        /// </summary>
        public static string ToHoursAndMinutes(this TimeSpan me)
        {
            TimeSpan duration = me.Duration();
            // Hours come from the ticks rather than Hours so whole days count (1 day 7:05 gives
            // "31:05"); the minus is dropped under one minute, so -30 s gives "0:00".
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}:{2:00}",
                me < TimeSpan.Zero && duration.TotalMinutes >= 1 ? "-" : string.Empty,
                duration.Ticks / TimeSpan.TicksPerHour, duration.Minutes);
        }
    }
}

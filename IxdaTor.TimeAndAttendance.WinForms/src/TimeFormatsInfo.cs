using System;
using System.Globalization;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Reads a <see cref="TimeFormats"/> combination as a spreadsheet number format and as a sample
    /// text. Date and time combinations give a date-time pattern; time span combinations format a
    /// duration given in hours (or in days with <see cref="TimeFormats.HoursPrecededByDays"/>),
    /// the way the spreadsheet report writes it.
    /// </summary>
    public struct TimeFormatsInfo
    {
        private static readonly DateTime SampleDateTime = new DateTime(2020, 12, 31, 18, 30, 45);
        private static readonly TimeSpan SampleTimeSpan = new TimeSpan(1, 12, 30, 0);

        public TimeFormatsInfo(TimeFormats timeFormats)
        {
            TimeFormats = timeFormats;
        }

        public TimeFormats TimeFormats { get; }

        private bool IsTimeSpan => TimeFormats.HasFlag(TimeFormats.TimeSpan) || TimeFormats.HasFlag(TimeFormats.Number) || TimeFormats.HasFlag(TimeFormats.HoursPrecededByDays);

        public static explicit operator TimeFormatsInfo(TimeFormats timeFormats) => new TimeFormatsInfo(timeFormats);

        /// <summary>
        /// The example shown beside the format choice.
        /// </summary>
        public string GetSample()
        {
            if (IsTimeSpan)
            {
                return TimeFormats.HasFlag(TimeFormats.HoursPrecededByDays)
                    ? string.Format(CultureInfo.CurrentCulture, "{0} d {1:hh\\:mm}", SampleTimeSpan.Days, SampleTimeSpan)
                    : SampleTimeSpan.TotalHours.ToString("0.00", CultureInfo.CurrentCulture);
            }
            return SampleDateTime.ToString(GetDateTimePattern(), CultureInfo.CurrentCulture);
        }

        public string GetSpreadsheetNumberFormat()
        {
            if (IsTimeSpan)
            {
                return TimeFormats.HasFlag(TimeFormats.HoursPrecededByDays) ? "d \"d\" hh:mm" : "0.00";
            }
            // The spreadsheet writes months in lower case; minutes are told apart by following
            // the hours.
            return GetDateTimePattern().Replace('M', 'm').Replace('H', 'h');
        }

        public override string ToString() => GetSpreadsheetNumberFormat();

        /// <summary>
        /// A .NET date-time pattern of the combination: the date part, then the time part; the week
        /// day leads, and a date string prefix puts the short date before a time.
        /// </summary>
        private string GetDateTimePattern()
        {
            string separator = TimeFormats.HasFlag(TimeFormats.Hypen) ? "-" : "/";
            string pattern = string.Empty;
            if (TimeFormats.HasFlag(TimeFormats.Date))
            {
                if (TimeFormats.HasFlag(TimeFormats.Sortable))
                {
                    pattern = $"yyyy{separator}MM{separator}dd";
                }
                else if (TimeFormats.HasFlag(TimeFormats.Long))
                {
                    pattern = TimeFormats.HasFlag(TimeFormats.US) ? "MMMM d, yyyy" : "d MMMM yyyy";
                }
                else if (TimeFormats.HasFlag(TimeFormats.Short))
                {
                    pattern = TimeFormats.HasFlag(TimeFormats.US) ? $"MM{separator}dd{separator}yyyy" : $"dd{separator}MM{separator}yyyy";
                }
                else
                {
                    pattern = TimeFormats.HasFlag(TimeFormats.Abbreviated) ? "dd/MMM/yyyy" : "dd/MMMM/yyyy";
                }
            }
            else if (TimeFormats.HasFlag(TimeFormats.DateStringPrefix))
            {
                pattern = "dd/MM/yyyy";
            }
            if (TimeFormats.HasFlag(TimeFormats.Time))
            {
                pattern = (pattern + " " + (TimeFormats.HasFlag(TimeFormats.Long) || TimeFormats.HasFlag(TimeFormats.Sortable) ? "HH:mm:ss" : "HH:mm")).Trim();
            }
            if (TimeFormats.HasFlag(TimeFormats.WeekDay))
            {
                pattern = (TimeFormats.HasFlag(TimeFormats.Abbreviated) ? "ddd " : "dddd ") + pattern;
            }
            return pattern;
        }
    }
}

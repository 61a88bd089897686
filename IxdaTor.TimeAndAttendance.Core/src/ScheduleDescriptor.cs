/*
 * Turns a schedule into text. GetDescription(schedule, week) builds one tab-separated row per day,
 * merges runs of consecutive identical rows under a day range, and puts a header row on top. The
 * one-argument overload joins all weeks with a blank line between them.
 * GetDescriptionFormattedAsTable splits that text into cells, pads each column to one measured
 * width with TableSpaceChar using the caller's measuring delegate, and cuts long output at a blank
 * line.
 */
#pragma warning disable SA1512 // Single-line comments should not be followed by blank line
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public static class ScheduleDescriptor
    {
        /// <summary>
        /// Returns the rendered width of a text in the caller's unit. MakeEqualWidth relies on this
        /// width growing as padding is appended.
        /// </summary>
        public delegate int MeasureWidthDelegate(string text);

        /// <summary>
        /// Padding character for table cells. It is a plain space when the OS major version is
        /// below 6, and otherwise the narrow hair space U+200A, which lets widths be matched in
        /// finer steps.
        /// </summary>
        public static char TableSpaceChar { get; } = Environment.OSVersion.Version.Major < 6 ? ' ' : '\x200A';

        [SuppressMessage("Analysis", "AvoidInvocationOnPropertyInLoopCondition", Justification = "Current() + MoveNext() don't allow it")]
        public static string GetDescription(DbSchedule schedule, int week)
        {
            if (schedule == null)
            {
                throw new ArgumentNullException(nameof(schedule));
            }
            // Holds one builder per day, in date order. The grouping below reads the first seven
            // by index, so the week must have at least seven days.
            List<StringBuilder> descriptions = new List<StringBuilder>();
            StringBuilder result = new StringBuilder();
            var days = schedule.Days
                .Where(o => o.Week == week)
                .OrderBy(o => o.Date);
            // These flags are taken over the whole week, so every row gets the same columns, even
            // on days with no meal or with a whole-day limit.
            bool anyMeal = days.Any(o => o.Meal);
            bool anyLimitsAreNotWholeDay = days.Any(o => !o.LimitsAreWholeDay);
            foreach (ScheduleDay day in days)
            {
                StringBuilder dayDescription = new StringBuilder();
                if (schedule.IsRegularOrRotary)
                {
                    if (day.Workable)
                    {
                        dayDescription.Append(FormatInterval(day, day.WorkStart, day.WorkEnd));
                    }
                    else
                    {
                        // A lone tab matches the single tab inside a start/end pair, so the later
                        // cells stay in the same columns on non-working days.
                        dayDescription.Append('\t');
                    }
                    if (anyMeal)
                    {
                        dayDescription.Append("\t\t");
                        if (schedule.MealType == ScheduleMealType.Fixed)
                        {
                            dayDescription.Append(FormatInterval(day, day.MealStart, day.MealEnd));
                        }
                        else
                        {
                            dayDescription.Append(FormatDuration(day.MealDuration) + "\t");
                        }
                    }
                }
                if (anyLimitsAreNotWholeDay)
                {
                    if (schedule.IsRegularOrRotary)
                    {
                        dayDescription.Append("\t\t");
                    }
                    if (day.Workable)
                    {
                        dayDescription.Append(FormatTime(day, day.DayEnd));
                    }
                }
                descriptions.Add(dayDescription);
            }
            if (schedule.IsRegularOrRotary || anyLimitsAreNotWholeDay)
            {
                // Groups runs of equal rows. With rows 0–4 equal and rows 5–6 equal, AddDays(0, 4)
                // is emitted when i reaches 5, and AddDays(5, 6) after the loop. A row that equals
                // an earlier, non-adjacent run still starts a new line.
                int first = 0;
                int last = 0;
                for (int i = 0; i < 7; i++)
                {
                    if (descriptions[i].ToString() != descriptions[first].ToString())
                    {
                        result.Append(AddDays(first, last));
                        first = i;
                    }
                    last = i;
                }
                result.Append(AddDays(first, last));
                // The headers are built after the body and inserted at position 0. Each label
                // follows two tabs, like the day-range cell does, so it sits over the first time
                // cell of its group.
                StringBuilder headers = new StringBuilder();
                if (schedule.IsRegularOrRotary)
                {
                    headers.Append("\t\t" + Text.Work + "\t");
                }
                if (anyMeal)
                {
                    headers.Append("\t\t" + Text.Meal + "\t");
                }
                if (anyLimitsAreNotWholeDay)
                {
                    headers.Append("\t\t" + Text.DayEnd);
                }
                headers.AppendLine();
                result.Insert(0, headers);
            }
            return result.ToString();

            // Formats one run: a newline unless it is the first run, the day range from
            // DbSchedule.BaseDate offset by the first and last indexes, two tabs, then the row
            // text.
            string AddDays(int first, int last)
            => (result.Length > 0 ? Environment.NewLine : string.Empty) +
                GetDays(DbSchedule.BaseDate.AddDays(first % 7), DbSchedule.BaseDate.AddDays(last % 7)) + "\t\t" +
                descriptions[first].ToString();
        }

        /// <summary>
        /// Returns null for a null schedule. With two weeks, a newline follows week 0 and another
        /// comes before week 1, which leaves one blank line between the weeks.
        /// </summary>
        public static string GetDescription(DbSchedule schedule)
        {
            if (schedule == null)
            {
                return null;
            }
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < schedule.WeekCount; i++)
            {
                if ((schedule.WeekCount > 1) && (i > 0))
                {
                    result.AppendLine();
                }
                result.Append(GetDescription(schedule, i));
                if (i < (schedule.WeekCount - 1))
                {
                    result.AppendLine();
                }
            }
            return result.ToString();
        }

        [SuppressMessage("Analysis", "AvoidReassigningLoopControlVariables", Justification = "It doesn't work otherwise")]
        public static string GetDescriptionFormattedAsTable(DbSchedule schedule, MeasureWidthDelegate textMeasurer, int maxLines)
        {
            string temp = GetDescription(schedule);
            if (temp == null)
            {
                return null;
            }
            string[] lines = temp.SplitInLines(StringSplitOptions.None);
            string[][] tabs = new string[lines.Length][];
            string[] result = new string[lines.Length];
            // With several weeks, every line, the blank separators included, gets trailing tabs up
            // to the largest tab count, so all lines split into equal cell counts. A single week
            // gets no such padding, so each of its lines must split into at least as many cells as
            // the first line.
            if (schedule.WeekCount > 1)
            {
                int tabsMax = lines.Max(o => o.Count(c => c == '\t'));
                for (int j = 0; j < lines.Length; j++)
                {
                    int currentTabsCount = lines[j].Count(o => o == '\t');
                    if (tabsMax > currentTabsCount)
                    {
                        lines[j] += new string('\t', tabsMax - currentTabsCount);
                    }
                }
            }
            for (int j = 0; j < lines.Length; j++)
            {
                tabs[j] = lines[j].Split(new[] { '\t' });
                result[j] = string.Empty;
            }
            // The number of columns comes from the first line. Every column except the last is
            // padded to equal width, and the columns are joined with five spaces.
            for (int j = 0; (tabs.Length > 0) && (j < tabs[0].Length); j++)
            {
                string[] temp2 = tabs.Select(o => o[j]).ToArray();
                if (j < tabs[0].Length - 1)
                {
                    MakeEqualWidth(temp2, textMeasurer);
                }
                for (int k = 0; k < lines.Length; k++)
                {
                    result[k] += ((result[k].Length > 0) ? new string(' ', 5) : string.Empty) + temp2[k];
                }
            }
            if (result.Length > maxLines)
            {
                for (int i = maxLines - 1; i >= 0; i--)
                {
                    if (result[i].Trim().Length == 0)
                    {
                        result[i] = '↓'.ToString(CultureInfo.InvariantCulture);
                        Array.Resize(ref result, i + 1);
                        break;
                    }
                }
            }
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = result[i].TrimEnd();
            }
            return string.Join(Environment.NewLine, result);
        }

        private static string FormatDuration(TimeSpan duration)
        {
            if (duration == TimeSpan.Zero)
            {
                return string.Empty;
            }
            return duration.ToHoursAndMinutes() + " " + Text.HoursSufix;
        }

        private static string FormatInterval(ScheduleDay scheduleDay, DateTime date1, DateTime date2)
        => FormatTime(scheduleDay, date1) + "\t" + FormatTime(scheduleDay, date2);

        /// <summary>
        /// An unset time gives an empty cell. A time whose calendar date differs from the day's
        /// date, such as an end past midnight, is prefixed with its weekday name.
        /// </summary>
        private static string FormatTime(ScheduleDay day, DateTime date)
        {
            if (date == default(DateTime))
            {
                return string.Empty;
            }
            if (day.Date == date.Date)
            {
                return date.ToString("t", CultureInfo.CurrentCulture);
            }
            return date.DayOfWeekName() + " " + date.ToString("t", CultureInfo.CurrentCulture);
        }

        private static class Text
        {
            public static string And { get; } = Local.GetString("y");

            public static string DayEnd { get; } = Local.GetString("Fin del día");

            public static string HoursSufix { get; } = Local.GetString("h");

            public static string Meal { get; } = Local.GetString("Comida");

            public static string To { get; } = Local.GetString("a");

            public static string Work { get; } = Local.GetString("Trabajo");
        }

        /// <summary>
        /// Builds a capitalized day range. Matching dates give one name. Dates one day apart, or
        /// minus six for the wrap back to the week's first day, are joined with And. Any other pair
        /// is joined with To.
        /// </summary>
        private static string GetDays(DateTime first, DateTime last)
        {
            string result;
            if (first.Date == last.Date)
            {
                result = first.Date.DayOfWeekName();
            }
            else if ((last.Date.Subtract(first.Date).TotalDays == 1) || (last.Date.Subtract(first.Date).TotalDays == -6))
            {
                result = first.Date.DayOfWeekName() + " " + Text.And + " " + last.Date.DayOfWeekName();
            }
            else
            {
                result = first.Date.DayOfWeekName() + " " + Text.To + " " + last.Date.DayOfWeekName();
            }

            return result.FirstLetterToUpper();
        }

        /// <summary>
        /// Pads each narrower string in place, one TableSpaceChar at a time, until its width passes
        /// the widest one, then keeps whichever of the last two lengths is nearer. With max 100 and
        /// widths 98 then 103, the length at 98 is kept. The loop ends only if the width grows as
        /// padding is added.
        /// </summary>
        private static void MakeEqualWidth(string[] strings, MeasureWidthDelegate widthMeasurer)
        {
            float max = strings.Max(o => widthMeasurer(o));
            for (int i = 0; i < strings.Length; i++)
            {
                float current = widthMeasurer(strings[i]);
                if (current < max)
                {
                    int count = 0;
                    current = 0;
                    while (true)
                    {
                        count++;
                        float width = widthMeasurer(strings[i] + new string(TableSpaceChar, count));
                        if (width > max)
                        {
                            if (Math.Abs(current - max) < Math.Abs(width - max))
                            {
                                strings[i] += new string(TableSpaceChar, count - 1);
                            }
                            else
                            {
                                strings[i] += new string(TableSpaceChar, count);
                            }
                            break;
                        }
                        else
                        {
                            current = width;
                        }
                    }
                }
            }
        }
    }
}

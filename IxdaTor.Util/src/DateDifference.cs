/*
 * Splits the span between two DateTime values into whole years, then whole months, then whole
 * days. It steps forward from start with AddYears, AddMonths and AddDays until it passes end, then
 * keeps the last step that did not pass it.
 */
using System;

namespace IxdaTor.Util
{
    public class DateDifference
    {
        public int Days { get; }
        public int Months { get; }
        public int Years { get; }

        public int TotalMonths
        {
            get { return Years * 12 + Months; }
        }

        private DateDifference(DateTime start, DateTime end)
        {
            Years = 0;
            DateTime current = start;
            // The loop exits one step past end, so Years-- leaves the last whole year. A span of
            // one year, two months and five days gives Years 1, Months 2, Days 5 and TotalMonths
            // 14. Equal start and end yield all zeros.
            while (current <= end)
            {
                Years++;
                // Each step adds the full count to the same base rather than to current, so
                // month-end clamping does not build up from step to step.
                current = start.AddYears(Years);
            }
            Years--;
            start = start.AddYears(Years);

            Months = 0;
            current = start;
            while (current <= end)
            {
                Months++;
                current = start.AddMonths(Months);
            }
            Months--;
            start = start.AddMonths(Months);

            Days = 0;
            current = start;
            while (current <= end)
            {
                Days++;
                current = start.AddDays(Days);
            }
            Days--;
        }

        public static DateDifference Get(DateTime start, DateTime end)
        {
            return new DateDifference(start, end);
        }
    }
}

/*
 * Describes one day of a repeating schedule, with XML-serialized limits for the day, the work
 * period and the meal period, plus its week index and weekday. Its Date is derived from
 * DbSchedule.BaseDate, the week and weekday offsets, and the days moved through AddDaysToBaseDate,
 * which shifts all set times together. GetRequiredStart looks at the other days of the schedule to
 * decide the earliest moment that counts toward this day.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [DebuggerDisplay("DayStart = {DayStart}, DayEnd = {DayEnd}, WorkStart = {WorkStart}, WorkEnd = {WorkEnd}")]
    [XmlType("Day")]
    public class ScheduleDay
    {
        /// <summary>
        /// Running total of the days shifted through AddDaysToBaseDate; Date depends on it.
        /// </summary>
        int DaysAddedToBaseDate = 0;
        /// <summary>
        /// Makes sure the clock-in allowance is subtracted once, however many times the day is
        /// shifted.
        /// </summary>
        bool _DayBeforeMinutesApplied = false;
        bool _IsCoveredByPreviousDays = false;

        public DateTime Date
        {
            get
            {
                // For example, with Week 1, a WeekDay whose value is 3 and no shifts, Date is
                // BaseDate plus 10 days.
                return DbSchedule.BaseDate.AddDays(DaysAddedToBaseDate + Week * 7 + (int)WeekDay);
            }
        }

        [XmlAttribute]
        public DateTime DayEnd
        {
            get;
            set;
        }

        [XmlAttribute]
        public WeekDay WeekDay
        {
            get;
            set;
        }

        [XmlAttribute]
        public DateTime DayStart
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool IsCoveredByPreviousDays
        {
            get
            {
                return _IsCoveredByPreviousDays;
            }
            set
            {
                // One-way flag: it may only go from false to true, once, and any other assignment
                // throws. Being XmlIgnore, it is not kept through serialization.
                if (!value)
                {
                    throw new InvalidOperationException("Can't set IsCoveredByPreviousDays to false");
                }
                if (IsCoveredByPreviousDays)
                {
                    throw new InvalidOperationException("IsCoveredByPreviousDays can only be set once");
                }
                _IsCoveredByPreviousDays = value;
            }
        }

        public bool LimitsAreInSameDayAsDate
        {
            get
            {
                return DayStart.Date == Date && DayEnd.Date == Date;
            }
        }

        public bool LimitsAreWholeDay
        {
            get
            {
                // Holds only when DayStart is midnight of Date and DayEnd is the last second of
                // Date.
                return DayStart == Date && DayEnd == Date.LastSecondOfDay();
            }
        }

        [XmlAttribute]
        public bool Meal
        {
            get;
            set;
        }

        [XmlIgnore]
        public TimeSpan MealDuration
        {
            get;
            set;
        }

        [XmlAttribute]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int MealDurationMinutes
        {
            // MealDuration reaches XML through this property in whole minutes, so seconds are
            // truncated.
            get { return (int)MealDuration.TotalMinutes; }
            set { MealDuration = TimeSpan.FromMinutes(value); }
        }

        [XmlAttribute]
        public DateTime MealEnd
        {
            get;
            set;
        }

        [XmlAttribute]
        public DateTime MealStart
        {
            get;
            set;
        }

        [XmlAttribute]
        public int Week
        {
            get;
            set;
        }

        [XmlAttribute]
        public bool Workable
        {
            get;
            set;
        }

        public TimeSpan WorkDuration
        {
            get
            {
                // For example, work from 09:00 to 18:00 with a 60-minute meal gives 8 hours; the
                // Meal flag is not checked.
                return WorkEnd.Subtract(WorkStart) - MealDuration;
            }
        }

        [XmlAttribute]
        public DateTime WorkEnd
        {
            get;
            set;
        }

        [XmlAttribute]
        public DateTime WorkStart
        {
            get;
            set;
        }

        public void AddDaysToBaseDate(int days)
        {
            DayStart = DayStart.AddDays(days);
            DayEnd = DayEnd.AddDays(days);
            // On the first call both limits move earlier by the configured minutes, so clock-ins
            // made shortly before the day begins are counted.
            if (ConfigIni.AllowClockInTheDayBeforeMinutes > 0 && !_DayBeforeMinutesApplied)
            {
                _DayBeforeMinutesApplied = true;
                DayStart = DayStart.AddMinutes(-1 * ConfigIni.AllowClockInTheDayBeforeMinutes);
                DayEnd = DayEnd.AddMinutes(-1 * ConfigIni.AllowClockInTheDayBeforeMinutes);
            }
            // Default (unset) times are left at default so they still read as unset after a shift.
            if (WorkStart != default)
            {
                WorkStart = WorkStart.AddDays(days);
            }
            if (WorkEnd != default)
            {
                WorkEnd = WorkEnd.AddDays(days);
            }
            if (MealStart != default)
            {
                MealStart = MealStart.AddDays(days);
            }
            if (MealEnd != default)
            {
                MealEnd = MealEnd.AddDays(days);
            }
            // Date moves by the same number of days, which keeps the limits aligned with it.
            DaysAddedToBaseDate += days;
        }

        public DateTime GetRequiredStart(IEnumerable<ScheduleDay> days)
        {
            if (days == null)
            {
                throw new ArgumentNullException(nameof(days));
            }
            var requiredStart = default(DateTime);
            var weeks = 0;
            // Nearest earlier workable day, compared by Date.
            var previousDay = days.Where(o => o.Workable && o.Date < Date).OrderByDescending(o => o.Date).FirstOrDefault();
            if (previousDay == null)
            {
                // With no earlier workable day, the last workable day in list order is moved back
                // (i/7+1) weeks and one minute is added to its end. For example, index 9 gives 1
                // week, so DayEnd minus 14 days plus 1 minute.
                for (var i = days.Count() - 1; i >= 0; i--)
                {
                    var day = days.ElementAt(i);
                    if (day.Workable)
                    {
                        weeks = i / 7;
                        requiredStart = day.DayEnd.AddDays((weeks + 1) * 7 * -1).AddMinutes(1);
                        break;
                    }
                }
            }
            else
            {
                // Seconds are dropped so the start falls on the whole minute after the previous
                // day's end.
                requiredStart = previousDay.DayEnd.AddMinutes(1).RemoveSeconds();
            }
            // The start is clamped to no earlier than midnight of Date; for example, a previous
            // day ending at 22:00 the day before gives 22:01, which becomes midnight of Date.
            if (requiredStart < Date)
            {
                requiredStart = Date;
            }
            else if (requiredStart >= Date.AddDays(1))
            {
                requiredStart = DayEnd; // Para salidas nocturnas.
            }
            return requiredStart;
        }

        public void MoveToWeek0()
        {
            // This also applies the clock-in allowance if it was not yet applied; Week itself is
            // not changed.
            AddDaysToBaseDate(Week * -7);
            // Zeroing discards every earlier shift, not only this one, so Date again counts only
            // Week and WeekDay.
            DaysAddedToBaseDate = 0;
        }
    }
}

/*
 * Pairs a clock-in event with an optional clock-out event, and groups such pairs under the report
 * day they belong to.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace IxdaTor.TimeAndAttendance.Core
{
    [DebuggerDisplay("ClockIn = {ClockIn.DateTime}, ClockOut = {ClockOut.DateTime}")]
    public class EventsPair
    {
        public EventsPair()
        {
        }

        public EventsPair(ReportEvent clockIn, ReportEvent clockOut)
        {
            ClockIn = clockIn;
            ClockOut = clockOut;
        }

        public ReportEvent ClockIn { get; set; }
        public ReportEvent ClockOut { get; set; }

        /// <summary>
        /// The duration is zero while there is no clock-out. Otherwise it is the clock-out time
        /// minus the clock-in time, both taken with seconds dropped by ReportEvent.DateTime.
        /// </summary>
        public TimeSpan Duration => HasClockOut ? ClockOut.DateTime.Subtract(ClockIn.DateTime) : TimeSpan.Zero;

        /// <summary>
        /// End and Start are aliases of ClockOut and ClockIn, so setting one sets the same value as
        /// the other.
        /// </summary>
        public ReportEvent End
        {
            get => ClockOut;
            set => ClockOut = value;
        }

        public bool HasClockOut => ClockOut != null;

        public ReportEvent Start
        {
            get => ClockIn;
            set => ClockIn = value;
        }
    }

    [DebuggerDisplay("Day = {Day.Date}")]
    public class EventsPairs : Collection<EventsPair>
    {
        public EventsPairs(ReportDay day)
        {
            Day = day;
        }

        /// <summary>
        /// This is the day whose events these pairs were built from; it is set once in the
        /// constructor.
        /// </summary>
        public ReportDay Day { get; }
    }
}

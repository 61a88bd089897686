/*
 * Holds the report's days in date order, one per calendar day of the requested range, and passes
 * each setup and analysis step on to every day. CreateDays must run first, because SetupSchedules
 * reads the first day. SetupSchedules walks the days while keeping the schedules of the two days
 * before the current one. It trims or collapses each day's start so that it does not overlap the
 * end of a schedule that runs on from those earlier days.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class Days : Collection<ReportDay>
    {
        public Days(Report report)
        {
            Report = report;
        }

        protected Report Report { get; }

        public void Analize()
        {
            foreach (var day in this) day.Analize();
        }

        public void CreateDays()
        {
            var start = Report.RequestedStartDate.Date;
            // End is the last second of the requested end day, so the whole end day is counted.
            var end = Report.RequestedEndDate.LastSecondOfDay();

            // Example: start the 1st at 00:00 and end the 3rd at 23:59:59 give about 2.99999 days;
            // the floor is 2, so i runs 0..2 and creates three days. If the end comes before the
            // start, the bound is negative and no days are added.
            for (var i = 0; i <= (int)Math.Floor(end.Subtract(start).TotalDays); i++)
            {
                var day = Report.CreateReportDay();
                day.Date = start.Date.AddDays(i);
                Add(day);
            }
        }

        public void SetupPermissions()
        {
            foreach (var day in this) day.SetupPermission();
        }

        public void SetupPolicies()
        {
            foreach (var day in this) day.SetupPolicy();
        }

        public void SetupRawEvents()
        {
            foreach (var day in this) day.SetupRawEvents();
        }

        public void SetupSchedules()
        {
            // These two days before the first day are built with the report's factory but not
            // added to the collection. The first real day can then be compared with schedules that
            // start one and two days earlier. First() throws if CreateDays produced no days.
            var tomorrow = Report.CreateReportDay();
            tomorrow.Date = this.First().Date.Date.AddDays(-1);
            tomorrow.SetupSchedule();

            var previous = Report.CreateReportDay();
            previous.Date = this.First().Date.Date.AddDays(-2);
            previous.SetupSchedule();

            foreach (var day in this)
            {
                // Example of the partial case: an earlier day ends at 06:00 and this day runs
                // 05:00–14:00, so this day's start moves to 06:01, the later of the two earlier
                // ends plus one minute.
                day.SetupSchedule();

                // dayEnd se superpone completamente dentro de alguno de los dias 
                // anteriores
                if (previous.ScheduleForTheDay.DayEnd >= day.ScheduleForTheDay.DayEnd ||
                    tomorrow.ScheduleForTheDay.DayEnd >= day.ScheduleForTheDay.DayEnd)
                    SetDayAsCoveredByPreviousDays(day);

                // dayEnd se superpone parcialmente 
                else if (
                    previous.ScheduleForTheDay.DayEnd >= day.ScheduleForTheDay.DayStart ||
                    tomorrow.ScheduleForTheDay.DayEnd >= day.ScheduleForTheDay.DayStart)
                    day.ScheduleForTheDay.DayStart = Time.Max(
                                           previous.ScheduleForTheDay.DayEnd.AddMinutes(1),
                                           tomorrow.ScheduleForTheDay.DayEnd.AddMinutes(1));
                // Slides the two-day window so that the next day is compared with the two days
                // just before it.
                previous = tomorrow;
                tomorrow = day;
            }
        }

        private void SetDayAsCoveredByPreviousDays(ReportDay day)
        {
            // Gives the day zero length by starting it at its own end, and flags it so that later
            // steps can tell it is covered by earlier days.
            day.ScheduleForTheDay.DayStart = day.ScheduleForTheDay.DayEnd;
            day.ScheduleForTheDay.IsCoveredByPreviousDays = true;
        }
    }
}

/*
 * Takes one employee's data from the data set shared by all reports. That covers policy and
 * schedule assignments, permissions, events with their geo events attached, temporary assignments,
 * non-working days and known places. Load must run before the properties are read. It ends by
 * building, through the given synchronization context, two date-keyed maps in which temporary
 * assignments replace or patch the permanent ones. The schedule map is also shifted so that its
 * first assignment starts no later than two days before the requested start, by whole cycles of
 * its schedule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class ReportRawData
    {
        private readonly ReportsDbRawData ReportsDbRawData;
        private readonly SynchronizationContext SynchronizationContext;

        public ReportRawData(
            SynchronizationContext synchronizationContext,
            ReportsDbRawData reportsDbRawData,
            Report report)
        {
            Report = report;
            ReportsDbRawData = reportsDbRawData;
            SynchronizationContext = synchronizationContext;
        }

        public SortedDictionary<DateTime, DbPolicy> AllPolicyAssignments { get; private set; }

        public IDictionary<DateTime, ScheduleAssignmentPatch> AllScheduleAssignments { get; private set; }

        public IOrderedEnumerable<DbEvent> Events { get; private set; }

        public IEnumerable<DbKnownPlace> KnownPlaces { get; private set; }

        public IEnumerable<DbNonWorkingDay> NonWorkingDays { get; private set; }

        public IOrderedEnumerable<DbPermission> Permissions { get; private set; }

        public IEnumerable<PolicyAssignment> PolicyAssignments { get; private set; }

        public IEnumerable<ScheduleAssignment> ScheduleAssignments { get; private set; }

        public IOrderedEnumerable<DbTemporaryPolicyAssignment> TemporaryPolicyAssignments
        {
            get;
            private set;
        }

        public IOrderedEnumerable<DbTemporaryScheduleAssignment> TemporaryScheduleAssignments
        {
            get;
            private set;
        }

        protected Report Report { get; set; }

        public void Load()
        {
            PolicyAssignments = Report.Employee.PolicyAssignments.OrderBy(o => o.Start).ToArray();
            Permissions = ReportsDbRawData
                      .Permissions.Where(o => o.Employee.ID == Report.Employee.ID).OrderBy(o => o.Start);
            // ToArray runs the employee filter once. The OrderBy stays deferred and sorts again on
            // each enumeration.
            Events = ReportsDbRawData.Events.Where(o => o.Employee.ID == Report.Employee.ID).ToArray().OrderBy(o => o.DateTime);

            var geoEvents = ReportsDbRawData.GeoEvents.Where(o => o.Event.Employee.ID == Report.Employee.ID);

            // Attaches the employee's geo events to the matching events, so Events must already be
            // set.
            DbGeoEvent.LoadGeoEventsIntoEvents(Events, geoEvents);

            ScheduleAssignments = Report.Employee.ScheduleAssignments.OrderBy(o => o.Start).ToArray();
            TemporaryScheduleAssignments = ReportsDbRawData
                .TemporaryScheduleAssignments.Where(o => o.Employee.ID == Report.Employee.ID).OrderBy(o => o.Day);
            TemporaryPolicyAssignments = ReportsDbRawData
                .TemporaryPolicyAssignments.Where(o => o.Employee.ID == Report.Employee.ID).OrderBy(o => o.Day);
            NonWorkingDays = ReportsDbRawData.NonWorkingDays;
            KnownPlaces = ReportsDbRawData.KnownPlaces;

            SynchronizationContext.RunSynchronously(
                () =>
                {
                    InitializeAllScheduleAssignments();
                    InitializeAllPolicyAssignments();
                });
        }

        /// <summary>
        /// A later value for the same key replaces the earlier one. Temporary policies, added after
        /// the permanent ones, therefore win on the same date.
        /// </summary>
        private void AddOrReplaceToDictionary<TKey, TValue>(
            IDictionary<TKey, TValue> dictionary,
            TKey key,
            TValue value)
        {
            if (dictionary.ContainsKey(key))
                dictionary.Remove(key);

            dictionary.Add(key, value);
        }

        private void InitializeAllPolicyAssignments()
        {
            AllPolicyAssignments = new SortedDictionary<DateTime, DbPolicy>();

            foreach (var p in PolicyAssignments)
                AddOrReplaceToDictionary(AllPolicyAssignments, p.Start, p.Policy);

            foreach (var t in TemporaryPolicyAssignments)
                AddOrReplaceToDictionary(AllPolicyAssignments, t.Day, t.Policy);
        }

        private void InitializeAllScheduleAssignments()
        {
            // Built as a SortedDictionary so that First, FirstOrDefault and LastOrDefault below
            // follow date order.
            AllScheduleAssignments = new SortedDictionary<DateTime, ScheduleAssignmentPatch>();

            foreach (var s in ScheduleAssignments)
                AddOrReplaceToDictionary(
                    AllScheduleAssignments,
                    s.Start,
                    new ScheduleAssignmentPatch(s.Start, s.Schedule));

            // ------------------------------------------------------------------
            var previous = AllScheduleAssignments.FirstOrDefault();
            // desplaza toda la grilla semanal al inicio del primer dia
            // para evitar que no se visualize uno de los dias de la semana 
            // porque no coincide con el primer dia del jornal.
            if (AllScheduleAssignments.Count > 0 && previous.Key > Report.RequestedStartDate.AddDays(-2))
            {
                // The first assignment is moved earlier so that every day from two days before the
                // requested start has a schedule in force.
                AllScheduleAssignments.Remove(previous.Key);

                // Counts whole weeks, rounded up, from that anchor day to the assignment. Example:
                // start on the 10th gives an anchor on the 8th; an assignment on the 20th is 12
                // days away, and 12/7 rounds up to 2.
                var week = (int)Math.Ceiling(
                               Math.Ceiling(previous.Key.Subtract(Report.RequestedStartDate.AddDays(-2)).TotalDays) /
                               7d);
                // Raises the week count to the next multiple of the schedule's WeekCount above it.
                // With WeekCount 1, 2 becomes 3; with WeekCount 2, 2 becomes 4. The weekly grid
                // therefore lands on the same point of its cycle.
                week += previous.Value.Schedule.WeekCount - week % previous.Value.Schedule.WeekCount;

                // Example: with 3 weeks, an assignment on the 20th is re-keyed 21 days earlier, on
                // the 30th of the previous month.
                AllScheduleAssignments.Add(previous.Key.AddDays(week * 7 * -1), previous.Value);

                previous = AllScheduleAssignments.First();
            }

            // ------------------------------------------------------------------
            foreach (var tempSchedule in TemporaryScheduleAssignments)
            {
                // Finds the latest assignment on or before the temporary day. Each temporary day
                // then gets its own patch unless it matches the schedule already in force. The
                // following day, unless it has its own entry, gets back the schedule that was in
                // force before, so the override lasts one day.
                var assignmentFromPrevDay = AllScheduleAssignments.LastOrDefault(
                    o => o.Key <= tempSchedule.Day);

                // No match leaves a default pair, whose key is the default DateTime. This happens
                // when no assignment starts on or before that day, for example when there are no
                // permanent assignments at all.
                if (assignmentFromPrevDay.Key == default(DateTime))
                    throw new Exception("No previous schedule was found");

                // Compares against the assignment found for that day.
                if (tempSchedule.Schedule.ID != assignmentFromPrevDay.Value.Schedule.ID)
                    AddOrReplaceToDictionary(
                        AllScheduleAssignments,
                        tempSchedule.Day,
                        new ScheduleAssignmentPatch(tempSchedule.Day, tempSchedule.Schedule));

                // Agregar siguiente dia al alcanze del horario que viene del dia anterior
                if (!AllScheduleAssignments.ContainsKey(tempSchedule.Day.AddDays(1)))
                    AllScheduleAssignments.Add(tempSchedule.Day.AddDays(1), assignmentFromPrevDay.Value);
            }
        }
    }
}

/*
 * Loads, at construction, the database rows a report needs for a set of employees and a date
 * interval widened by two days on each side. It uses the XPO Session of the first employee.
 * Per-employee queries run in chunks of 1000 employees through Run, which executes each query
 * synchronously on the given SynchronizationContext and then advances the optional processor's
 * progress. Geo events must be fetched after events, because their filter uses the ID range of the
 * events already loaded. Schedules and policies are queried too, but those results are not kept.
 */
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class ReportsDbRawData
    {
        /// <summary>
        /// Share of the processor's progress that loading may use: each increment is scaled by this
        /// factor, and the percent is never raised above it by this class.
        /// </summary>
        public const double MaxProgressPercentToReachDuringLoad = 0.7;

        private readonly IProcessor Processor;
        private readonly Session Session;

        /// <summary>
        /// With no processor there is no progress reporting; the context alone decides where
        /// queries run.
        /// </summary>
        public ReportsDbRawData(SynchronizationContext synchronizationContext, EmployeesIntervalCriteria reportRange) : this(null, synchronizationContext, reportRange ?? throw new ArgumentNullException(nameof(reportRange)))
        {
        }

        /// <summary>
        /// The processor's own SynchronizationContext is used, and a null processor yields a null
        /// context.
        /// </summary>
        public ReportsDbRawData(IProcessor processor, EmployeesIntervalCriteria reportRange) : this(processor, processor?.SynchronizationContext, reportRange ?? throw new ArgumentNullException(nameof(reportRange)))
        {
        }

        ReportsDbRawData(IProcessor processor, SynchronizationContext synchronizationContext, EmployeesIntervalCriteria reportRange)
        {
            this.Processor = processor;
            this.ReportRange = reportRange;
            // With no employees the Session is null, so Load returns at once and every collection
            // property stays null.
            this.Session = this.ReportRange.Employees.FirstOrDefault()?.Session;
            this.SynchronizationContext = synchronizationContext;
            // Load runs inside the constructor, so construction blocks until all queries finish.
            Load();
        }

        public IEnumerable<DbEvent> Events
        {
            get;
            private set;
        }

        public IEnumerable<DbGeoEvent> GeoEvents
        {
            get;
            private set;
        }

        public IEnumerable<DbKnownPlace> KnownPlaces
        {
            get;
            private set;
        }

        public IEnumerable<DbNonWorkingDay> NonWorkingDays
        {
            get;
            private set;
        }

        public IEnumerable<DbPermission> Permissions
        {
            get;
            private set;
        }

        public IEnumerable<DbTemporaryPolicyAssignment> TemporaryPolicyAssignments
        {
            get;
            private set;
        }

        public IEnumerable<DbTemporaryScheduleAssignment> TemporaryScheduleAssignments
        {
            get;
            private set;
        }

        private EmployeesIntervalCriteria ReportRange
        {
            get;
        }

        private SynchronizationContext SynchronizationContext
        {
            get;
            set;
        }

        /// <summary>
        /// Each call rebuilds every collection from scratch, but progress keeps growing up to the
        /// cap.
        /// </summary>
        public void Load()
        {
            if (this.Session == null)
            {
                return;
            }
            // A report from day D to day E loads from midnight of D−2 through the last second of
            // E+2.
            var minDate = this.ReportRange.Interval.Start.Date.AddDays(-2);
            var maxDate = this.ReportRange.Interval.End.Date.AddDays(2).LastSecondOfDay();
            var employeeCount = this.ReportRange.Employees.Count();
            // For example, 2500 employees give 3 chunks: 0–999, 1000–1999 and 2000–2499.
            var numOfChunks = Math.Ceiling(employeeCount / 1000.0);
            // Reset so that the concatenation below starts empty; NonWorkingDays and KnownPlaces
            // are assigned whole later and need no reset.
            Permissions = Enumerable.Empty<DbPermission>();
            Events = Enumerable.Empty<DbEvent>();
            TemporaryScheduleAssignments = Enumerable.Empty<DbTemporaryScheduleAssignment>();
            TemporaryPolicyAssignments = Enumerable.Empty<DbTemporaryPolicyAssignment>();
            GeoEvents = Enumerable.Empty<DbGeoEvent>();
            for (var i = 0; i < employeeCount; i += 1000)
            {
                // The Contains list in each query holds at most 1000 employees.
                var employees = this.ReportRange.Employees.Skip(i).Take(1000);
                // Keeps any permission that overlaps the window: one lying inside it, one spanning
                // it, one starting inside and ending after, or one starting before and ending
                // inside. Per-chunk weights are 0.2 for permissions and 0.1 each for events and
                // both kinds of temporary assignment, so the loop adds 0.5 in total.
                Permissions = Permissions.Concat(
                    Run(
                        1.0 / numOfChunks * 0.2,
                        () => this.Session.GetArray<DbPermission>(criteria: o => employees.Contains(o.Employee) && ((o.Start >= minDate && o.End <= maxDate) || (o.Start < minDate && o.End > maxDate) || (o.Start >= minDate && o.Start <= maxDate && o.End > maxDate) || (o.Start <= minDate && o.End >= minDate && o.End < maxDate)))
                    )
                );
                Events = Events.Concat(
                    Run(
                        1.0 / numOfChunks * 0.1,
                        () => this.Session.GetArray<DbEvent>(criteria: o => employees.Contains(o.Employee) && o.DateTime >= minDate && o.DateTime <= maxDate)
                    )
                );
                TemporaryScheduleAssignments = TemporaryScheduleAssignments.Concat(
                    Run(
                        1.0 / numOfChunks * 0.1,
                        () => this.Session.GetArray<DbTemporaryScheduleAssignment>(criteria: o => employees.Contains(o.Employee) && o.Day >= minDate && o.Day <= maxDate)
                    )
                );
                TemporaryPolicyAssignments = TemporaryPolicyAssignments.Concat(
                    Run(
                        1.0 / numOfChunks * 0.1,
                        () => this.Session.GetArray<DbTemporaryPolicyAssignment>(criteria: o => employees.Contains(o.Employee) && o.Day >= minDate && o.Day <= maxDate)
                    )
                );
            }
            // Geo events are bounded by the IDs of the events loaded above; with no events, both
            // bounds are 0.
            var minIDEvent = this.Events.Any() ? this.Events.Min(e => e.ID) : 0;
            var maxIDEvent = this.Events.Any() ? this.Events.Max(e => e.ID) : 0;
            for (var i = 0; i < employeeCount; i += 1000)
            {
                var employees = this.ReportRange.Employees.Skip(i).Take(1000);
                GeoEvents = GeoEvents.Concat(
                    Run(
                        1.0 / numOfChunks * 0.1,
                        () => this.Session.GetArray<DbGeoEvent>(criteria: o => employees.Contains(o.Event.Employee) && o.Event.ID >= minIDEvent && o.Event.ID <= maxIDEvent)
                    )
                );
            }
            // This and the three calls below each weigh 0.1, which together with the loops (0.5
            // and 0.1) sums to 1.0, or 0.7 of real progress.
            NonWorkingDays = Run(0.1, () => this.Session.GetArray<DbNonWorkingDay>(criteria: o => o.Date >= minDate && o.Date <= maxDate));
            KnownPlaces = Run(0.1, () => this.Session.GetCollection<DbKnownPlace>());
            // The loaded schedules and policies are discarded here; only the queries themselves
            // run.
            var scheduleIDs = this.ReportRange.Employees.SelectMany(o => o.ScheduleAssignments).Select(o => o.IDSchedule).Distinct();
            Run(0.1, () => this.Session.GetItemsIn<DbSchedule, int>(DatabaseDescription.KeyPropertyName, scheduleIDs));
            var policyIDs = this.ReportRange.Employees.SelectMany(o => o.PolicyAssignments).Select(o => o.IDPolicy).Distinct();
            Run(0.1, () => this.Session.GetItemsIn<DbPolicy, int>(DatabaseDescription.KeyPropertyName, policyIDs));
        }

        /// <summary>
        /// For example, with Percent at 0.5 and a request of 0.2, the increment is 0.14 and the new
        /// Percent is min(0.64, 0.7), which is 0.64.
        /// </summary>
        void IncrementProgress(double percentToIncrement)
        {
            if (this.Processor != null)
            {
                var increment = percentToIncrement * MaxProgressPercentToReachDuringLoad;
                var target = Math.Min(this.Processor.Percent + increment, MaxProgressPercentToReachDuringLoad);
                this.Processor.Percent = target;
            }
        }

        T Run<T>(double percentToIncrement, Func<T> func)
        {
            // The query runs before progress moves, so a query that throws leaves progress
            // unchanged and its exception propagates.
            var result = SynchronizationContext.RunSynchronously(func);
            IncrementProgress(percentToIncrement);
            return result;
        }
    }
}

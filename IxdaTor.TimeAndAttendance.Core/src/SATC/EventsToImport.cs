/*
 * Collects punch events read from devices or files, classifies each one for import, and writes the
 * importable ones through XPO. Events are added per source. Analize then loads the matching
 * employees into EmployeesByNumber and sets each event's ImportStatus by comparing it with
 * imported events already stored and with earlier events in the same batch. EmployeeName and
 * ImportableEvents read EmployeesByNumber, so Analize or InitializeEmployees must run first.
 * Importable events are then mapped to DbEventSource records and persisted with Save or Store,
 * each of which creates a DbEvent and a DbImportedEvent.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using IxdaTor.Util;
using DevExpress.Xpo;
using System.Diagnostics;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    [DebuggerDisplay("EmployeeNumber = {EmployeeNumber}, DateTime = {DateTime}")]
    public class EventToImport : IComparable<EventToImport>
    {
        /// <summary>
        /// The owning collection is kept so that EmployeeName can look this number up in its
        /// EmployeesByNumber map, which gives null for an unknown number.
        /// </summary>
        public EventToImport(EventsToImport eventsToImport, object source, int employeeNumber, DateTime dateTime)
        {
            this.DateTime = dateTime;
            this.EmployeeNumber = employeeNumber;
            this.EventsToImport = eventsToImport;
            this.Source = source;
        }

        public DateTime DateTime
        {
            get;
            private set;
        }

        public string EmployeeName 
        {
            get
            {
                DbEmployee dbEmployee;
                if (this.EventsToImport.EmployeesByNumber.TryGetValue(this.EmployeeNumber, out dbEmployee))
                    return dbEmployee.FullName;
                else
                    return null;
            }
        }

        public int EmployeeNumber
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds the enum's default value until EventsToImport.Analize assigns it.
        /// </summary>
        public EventImportStatus ImportStatus
        {
            get;
            internal set;
        }

        public object Source
        {
            get;
            private set;
        }

        public string SourceName
        {
            get { return this.Source.ToString(); }
        }

        /// <summary>
        /// A string source is a standalone file and a DbStandaloneTimeClock is a standalone clock.
        /// Any other source object throws InvalidOperationException.
        /// </summary>
        public EventSourceTypes SourceType
        {
            get
            {
                if (this.Source is String)
                    return EventSourceTypes.StandaloneFile;
                else if (this.Source is DbStandaloneTimeClock)
                    return EventSourceTypes.Standalone;
                else
                    throw new InvalidOperationException();
            }
        }

        private EventsToImport EventsToImport { get; }

        /// <summary>
        /// Creates two records with the same employee, time and source. The DbImportedEvent is the
        /// one Analize later queries to detect duplicates. With rawSave each record goes through
        /// Save; otherwise each goes through Store.
        /// </summary>
        public static void Persist(bool rawSave, Session session, DbEmployee employee, DateTime dateTime, DbEventSource eventSource)
        {
            var dbEvent = new DbEvent(session) { DateTime = dateTime, Employee = employee, Source = eventSource };
            var dbImportedEvent = new DbImportedEvent(session) { DateTime = dateTime, Employee = employee, Source = eventSource };
            foreach (var item in new PersistentObject[] { dbEvent, dbImportedEvent })
            {
                if (rawSave)
                    item.Save();
                else
                    item.Store();
            }
        }

        /// <summary>
        /// Orders by employee number first and then by time, so sorting groups each employee's
        /// events in time order. For example, (5, 08:00) sorts before (5, 09:00), and both sort
        /// before (7, 07:00). A null argument throws.
        /// </summary>
        public int CompareTo(EventToImport other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            if (this.EmployeeNumber == other.EmployeeNumber && this.DateTime == other.DateTime)
                return 0;
            else if (this.EmployeeNumber == other.EmployeeNumber)
                return this.DateTime.CompareTo(other.DateTime); // Compara por fecha/hora
            else // Son distintos
                return this.EmployeeNumber.CompareTo(other.EmployeeNumber); // Compara sólo por nro de empleado
        }

        /// <summary>
        /// Save and Store differ only in the rawSave flag they pass on to the static Persist.
        /// </summary>
        public void Save(Session session, DbEmployee employee, DbEventSource eventSource)
        {
            this.Persist(true, session, employee, eventSource);
        }

        public void Store(Session session, DbEmployee employee, DbEventSource eventSource)
        {
            this.Persist(false, session, employee, eventSource);
        }

        private void Persist(bool rawSave, Session session, DbEmployee employee, DbEventSource eventSource)
        {
            Persist(rawSave, session, employee, this.DateTime, eventSource);
        }
    }

    public class EventsToImport : Collection<EventToImport>
    {
        public EventsToImport(DbSettings settings)
        {
            this.Settings = settings;
        }

        /// <summary>
        /// Assigned by InitializeEmployees and null until then. After that it holds only the
        /// numbers that exist in the database.
        /// </summary>
        public Dictionary<int, DbEmployee> EmployeesByNumber
        {
            get;
            private set;
        }

        /// <summary>
        /// Lazily yields the events that Analize marked Importable and whose employee is known,
        /// reading the collection as it is at enumeration time.
        /// </summary>
        public IEnumerable<EventToImport> ImportableEvents
        {
            get
            {
                return this.Where(o => o.ImportStatus == EventImportStatus.Importable && this.EmployeesByNumber.ContainsKey(o.EmployeeNumber));
            }
        }

        public IEnumerable<int> UniqueEmployeeNumbers
        {
            get
            {
                return this.Select(o => o.EmployeeNumber).Distinct();
            }
        }

        /// <summary>
        /// Gives the batch numbers that have no employee in the database, in ascending order. For
        /// example, batch numbers 3, 9, 3, 1 with only 3 known give 1, 9.
        /// </summary>
        public IEnumerable<int> UnknownEmployeeNumbers
        {
            get
            {
                return this.UniqueEmployeeNumbers.Except(this.EmployeesByNumber.Keys).Distinct().OrderBy(o => o);
            }
        }

        private DbSettings Settings { get; }

        /// <summary>
        /// Wraps each device event together with its source and adds it. A null events list throws
        /// ArgumentNullException before anything is added.
        /// </summary>
        public void Add(object source, DeviceEvents satcEvents)
        {
            foreach (var item in satcEvents ?? throw new ArgumentNullException(nameof(satcEvents)))
                this.Add(new EventToImport(this, source, item.EmployeeNumber, item.DateTime));
        }

        public void Analize()
        {
            // Returning early on an empty batch also keeps Min and Max below from throwing on no
            // elements.
            if (!this.Items.Any())
                return;
            var preventImmediatePunchSeconds = this.Settings.PreventImmediatePunchSeconds;
            this.InitializeEmployees();
            var groupedByEmployeeNumber = this.GroupBy(o => o.EmployeeNumber);
            // The lower bound is widened by the immediate-punch window so that a stored event up
            // to that many seconds before the earliest new one is loaded for
            // ImmediateAlreadyExists. For example, an earliest punch at 08:00:30 with a 60-second
            // window queries from 07:59:30.
            var minDate = this.Min(o => o.DateTime).AddSeconds(preventImmediatePunchSeconds * -1);
            var maxDate = this.Max(o => o.DateTime);
            // A single query fetches the stored imported events in the range for all employees.
            // Each employee's times are filtered out of this array further down.
            var existsByEmployeeAndDateTime = this.Settings.Session
                .Where<DbImportedEvent>(o => o.DateTime >= minDate && o.DateTime <= maxDate)
                .Select(o => new { IDEmployee = o.Employee.ID, o.DateTime })
                .ToArray();
            foreach (var employeeNumber in this.UniqueEmployeeNumbers)
            {
                DbEmployee employee;
                this.EmployeesByNumber.TryGetValue(employeeNumber, out employee);
                var employeeNumberCopy = employeeNumber;
                // Each unique number has exactly one group, so Single finds it.
                IEnumerable<EventToImport> thisGroup = groupedByEmployeeNumber.Single(o => o.Key == employeeNumberCopy);
                // The employee checks run in this order: unknown, disabled on the clock, then
                // branch. The first one that matches marks the whole group with its status and
                // skips the per-event time checks.
                if (employee == null)
                {
                    thisGroup.ForEach(o => o.ImportStatus = EventImportStatus.EmployeeDoesNotExists);
                    continue;
                }
                else if (employee.TimeClockStatus == EmployeeTimeClockStatuses.Disabled)
                {
                    thisGroup.ForEach(o => o.ImportStatus = EventImportStatus.EmployeeDisabled);
                    continue;
                }
                else if (Ws.ConnectionParameters != null && Ws.ConnectionParameters.IDBranch != 0 && employee.Branch?.ID != Ws.ConnectionParameters.IDBranch && !employee.AllowClockInAnyBranch)
                {
                    // Reached only when the connection parameters name a nonzero branch that
                    // differs from the employee's, and the employee may not clock in at any
                    // branch. A null employee branch counts as different.
                    thisGroup.ForEach(o => o.ImportStatus = EventImportStatus.UnallowedEmployeeBranch);
                    continue;
                }
                // Time order is required because lastDateTime below compares each event only with
                // the previously accepted one.
                thisGroup = thisGroup.OrderBy(o => o.DateTime);
                // Sorted so that BinarySearch here and in ImmediateAlreadyExists gives correct
                // results.
                var existsByDateTime = existsByEmployeeAndDateTime.Where(o => o.IDEmployee == employee.ID).Select(o => o.DateTime).OrderBy(o => o).ToList();
                // MinValue means no event of this employee has been accepted yet, so the first
                // event is never rejected as immediate.
                DateTime lastDateTime = DateTime.MinValue;
                foreach (var item in thisGroup)
                {
                    // An exact match with a stored time marks a duplicate. This is checked before
                    // the immediate-punch rules.
                    if (existsByDateTime.BinarySearch(item.DateTime) >= 0)
                        item.ImportStatus = EventImportStatus.EventAlreadyExists;
                    else
                    {
                        // Rejects an event that falls within the window after the last accepted
                        // one in this batch. With 60 seconds, punches at 08:00:00, 08:00:40 and
                        // 08:01:10 come out accepted, rejected, accepted. Rejected events do not
                        // move lastDateTime, so 08:01:10 is measured against 08:00:00 and is 70
                        // seconds away.
                        if (
                            this.Settings.PreventImmediatePunch &&
                            lastDateTime != DateTime.MinValue &&
                            (item.DateTime).Subtract(lastDateTime).TotalSeconds <= preventImmediatePunchSeconds
                        )
                        {
                            item.ImportStatus = EventImportStatus.OtherEventCollectedAtImmediateTime;
                            continue;
                        }
                        else if (this.Settings.PreventImmediatePunch && this.ImmediateAlreadyExists(item.DateTime, existsByDateTime, preventImmediatePunchSeconds))
                            item.ImportStatus = EventImportStatus.OtherEventAlreadyExistsAtImmediateTime;
                        else
                        {
                            item.ImportStatus = EventImportStatus.Importable;
                            lastDateTime = item.DateTime;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one DbEventSource for each distinct pair of source type and text identifier among
        /// the importable events, taking an existing record or a new one through GetSingleOrNew.
        /// The tab-joined key merges different source objects whose type and text coincide.
        /// </summary>
        public IEnumerable<DbEventSource> GetOrCreateEventSourcesOfImportableEvents(Session session)
        {
            var result = new Dictionary<string, DbEventSource>();
            foreach (var item in this.ImportableEvents.GroupBy(o => o.Source).Select(o => new { SourceType = o.First().SourceType, Identifier = o.First().Source.ToString() }))
            {
                var q = string.Format("{0}\t{1}", item.SourceType, item.Identifier);
                if (!result.ContainsKey(q))
                {
                    var dbEventSource = DbEventSource.GetSingleOrNew(session, item.SourceType, item.Identifier);
                    result.Add(q, dbEventSource);
                }
            }
            return result.Values.AsEnumerable();
        }

        /// <summary>
        /// Loads in one query the employees whose Number is among the batch's numbers, and indexes
        /// them by number.
        /// </summary>
        public void InitializeEmployees()
        {
            var employees = this.Settings.Session.GetItemsIn<DbEmployee, int>("Number", this.UniqueEmployeeNumbers);
            this.EmployeesByNumber = employees.ToDictionary(o => o.Number);
        }

        /// <summary>
        /// Keeps only events whose source has at least one Importable event, dropping every event
        /// from other sources whatever its status. ToArray materializes the groups before Clear
        /// runs, because the lazy query would otherwise read the emptied list.
        /// </summary>
        public void RemoveEventsToImportFromSourcesWithoutImportableEvents()
        {
            var eventsGroupedByDevice = this.GroupBy(o => o.Source).Where(group => group.Any(o => o.ImportStatus == EventImportStatus.Importable)).ToArray();
            this.Clear();
            foreach (var item in eventsGroupedByDevice.SelectMany(o => o))
                this.Add(item);
        }

        /// <summary>
        /// Tells whether a stored time equals the given time or lies within the window before it. A
        /// failed BinarySearch returns the complement of the insertion index, so indexOf ^ -1
        /// recovers that index, and minus one gives the latest earlier stored time, or -1 if there
        /// is none. For example, with stored 08:00:00 and 09:00:00, a given 08:00:45 and a
        /// 60-second window, the result is index 0 and 08:00:45 lies between 08:00:00 and 08:01:00,
        /// so it returns true. The cast requires a List&lt;DateTime&gt;.
        /// </summary>
        private bool ImmediateAlreadyExists(DateTime dateTime, IList<DateTime> existingDatetimes, int preventImmediatePunchSeconds)
        {
            var indexOf = ((List<DateTime>)existingDatetimes).BinarySearch(dateTime);
            var result = indexOf >= 0;
            if (!result)
            {
                indexOf = (indexOf ^ -1) - 1;
                result = indexOf >= 0 && DateTimeExtensions.IsBetween(dateTime, existingDatetimes[indexOf], existingDatetimes[indexOf].AddSeconds(preventImmediatePunchSeconds));
            }
            return result;
        }
    }
}

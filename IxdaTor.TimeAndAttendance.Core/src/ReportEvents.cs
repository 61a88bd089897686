/*
 * Keeps a day's events in a list sorted by time, starting from the day's raw database events, and
 * offers filters by status, status kind and relevance. Add inserts each event in order and
 * subscribes to its DateTimeChanged so that the list re-sorts when a time changes; Remove
 * unsubscribes. The relevant subset is cached only once the report has finished generating.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class ReportEvents : ICollection<ReportEvent>
    {
        private readonly List<ReportEvent> InnerCollection;

        /// <summary>
        /// Cache for Relevant, filled only after the report reports GenerationEnded.
        /// </summary>
        private ReportEvent[] relevant;

        private readonly Report report;

        public ReportEvents(ReportDay day) : this()
        {
            if (day == null) throw new ArgumentNullException(nameof(day));
            // The report is kept so that Relevant can check whether generation has ended.
            report = day.Report;

            foreach (var ev in day.RawEvents)
            {
                var newEvent = new ReportEvent(day, ev);
                Add(newEvent);
            }
        }

        private ReportEvents()
        {
            InnerCollection = new List<ReportEvent>();
        }

        #region ICollection<ReportEvent> Members

        public int Count => InnerCollection.Count;

        public bool IsReadOnly => ((ICollection<ReportEvent>)InnerCollection).IsReadOnly;

        /// <summary>
        ///     Da acceso a este evento pero evita que se itere uno por uno. Los accesos
        ///     siguientes iran directo al resultado.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public IEnumerable<ReportEvent> Relevant
        {
            get
            {
                // Once set, the cached array is returned as is; nothing in this class clears it.
                if (relevant != null) return relevant;

                if (report.GenerationEnded)
                {
                    relevant = this.Where(o => o.IsRelevant).ToArray();

                    return relevant;
                }

                // Before generation ends, a lazy query is returned, so it is re-evaluated on each
                // enumeration and reflects statuses still being assigned.
                return this.Where(o => o.IsRelevant);
            }
        }
        #endregion

        public ReportEvent this[int index] => InnerCollection[index];

        #region ICollection<ReportEvent> Members

        public void Add(ReportDay day, DateTime dateTime, EventStatuses status)
        {
            Add(new ReportEvent(day, dateTime, status));
        }

        public void Add(ReportEvent item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));

            // A linear scan finds the first item later than the new one. Equal times therefore
            // keep insertion order. Example: in 08:00, 12:00, 12:00, 17:00, a new 12:00 stops at
            // index 3 and goes before 17:00.
            var i = 0;
            for (; i < Count; i++)
                if (InnerCollection[i].CompareTo(item) > 0)
                    break;

            item.DateTimeChanged += Item_DateTimeChanged;
            InnerCollection.Insert(i, item);
        }

        public bool AnyStatus(EventStatusKind eventStatusKind)
        {
            return GetByStatusKind(eventStatusKind).Any();
        }

        public bool AnyStatus(EventStatuses status)
        {
            return this.Any(e => e.Status.HasFlag(status));
        }

        /// <summary>
        /// Removes through Remove so that each item's handler is detached.
        /// </summary>
        public void Clear()
        {
            while (Count > 0) Remove(InnerCollection[0]);
        }

        public bool Contains(ReportEvent item)
        {
            return InnerCollection.Contains(item);
        }

        public void CopyTo(ReportEvent[] array, int arrayIndex)
        {
            InnerCollection.CopyTo(array, arrayIndex);
        }

        public IEnumerable<ReportEvent> GetByStatus(EventStatuses status)
        {
            // Matches when any requested flag is shared. AnyStatus(EventStatuses) uses HasFlag
            // instead, which needs all the requested bits.
            return this.Where(o => (o.Status & status) != 0);
        }
        public IEnumerable<ReportEvent> GetByStatusKind(EventStatusKind statusKind)
        {
            return this.Where(o => (o.StatusKind & statusKind) != 0);
        }

        public IEnumerator<ReportEvent> GetEnumerator()
        {
            return InnerCollection.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return InnerCollection.GetEnumerator();
        }

        /// <summary>
        /// Moves an item without sorting; the next DateTimeChanged re-sort puts the list back in
        /// time order.
        /// </summary>
        public void MoveItem(int oldIndex, int newIndex)
        {
            var item = InnerCollection[oldIndex];

            InnerCollection.RemoveAt(oldIndex);
            InnerCollection.Insert(newIndex, item);
        }

        public bool Remove(ReportEvent item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));

            item.DateTimeChanged -= Item_DateTimeChanged;

            return InnerCollection.Remove(item);
        }
        #endregion

        private void Item_DateTimeChanged(object sender, EventArgs e)
        {
            // Uses ReportEvent.CompareTo. List.Sort is not stable, so events in the same minute
            // may change places.
            InnerCollection.Sort();
        }
    }
}

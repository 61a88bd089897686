/*
 * Persists one timestamped event per employee, with bit flags and an event source, and offers
 * date-only and informative/real views over those stored fields. The linked DbGeoEvent is not read
 * through a persisted field here: it stays null until LoadGeoEvent attaches it in memory, and
 * GetPlace needs it attached. Reading Source on an event that has no source assigns an
 * administrator source and saves. Deleting an event clears the geo event's link to it rather than
 * deleting the geo event.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;

using DevExpress.Xpo;

using SqlKata;

using IxdaTor.Util;

using static IxdaTor.Util.IEnumerableExtensions;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("Event")]
    [DebuggerDisplay("{DateTime}")]
    public class DbEvent : PersistentObject
    {
        public DbEvent(Session session) : base(session) { }

        [NonPersistent]
        public System.DateTime DatePart { get { return DateTime.Date; } set { DateTime = Time.CreateDate(value, DateTime); } }

        [Indexed][ValueConverter(typeof(DateTimeValueConverter))]
        public System.DateTime DateTime { get { return GetField<System.DateTime>(); } set { SetField(value); } }

        [Persistent("IDEmployee")][Required]
        public DbEmployee Employee { get { return GetField<DbEmployee>(); } set { SetField(value); } }

        public EventFlags Flags { get { return GetField<EventFlags>(); } set { SetField(value); } }

        public DbGeoEvent GeoEvent { get; private set; }

        [FormPersistent][NonPersistent]
        public bool Informative { get { return Flags.HasFlag(EventFlags.Informative); } set { Flags = value ? Flags | EventFlags.Informative : Flags & ~EventFlags.Informative; } }

        public bool IsGeoEvent { get { return GeoEvent != null; } }

        [FormPersistent][NonPersistent]
        public bool Real { get { return !Informative; } set { Informative = !value; } }

        [Persistent("IDEventSource")]
        public DbEventSource Source
        {
            get
            {
                DbEventSource source = GetField<DbEventSource>();
                if (source == null)
                {
                    // Getter side effect: a null source is replaced by the administrator source,
                    // and then Save is called.
                    source = DbEventSource.GetSingleOrNew(Session, EventSourceTypes.Administrator, " \u2717 ");
                    Source = source; Save();
                }
                return source;
            }
            set { SetField(value); }
        }

        public static XPCollection<DbEvent> GetByRange(DbEmployee employee, System.DateTime minDateTime, System.DateTime maxDateTime)
        {
            if (employee == null) { throw new System.ArgumentNullException(nameof(employee)); }
            // Both ends of the range are inclusive.
            return employee.Session.GetCollection<DbEvent>(o => o.Employee == employee && o.DateTime >= minDateTime && o.DateTime <= maxDateTime);
        }

        public Place GetPlace()
        {
            return Place.GetPlace(Session.GetQuery<DbKnownPlace>(), GeoEvent.Latitude, GeoEvent.Longitude);
        }

        public void LoadGeoEvent(DbGeoEvent geoEvent)
        {
            GeoEvent = geoEvent;
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            // The geo event is kept and only its back-reference is cleared and stored, so it no
            // longer points at the deleted event.
            DbGeoEvent geoEvent = Session.SingleOrDefault<DbGeoEvent>(o => o.Event == this);
            if (geoEvent != null)
            {
                geoEvent.Event = null;
                geoEvent.Store();
            }
        }
    }
}

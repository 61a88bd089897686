/*
 * Stores geo-tagged punches, each with coordinates, a server punch ID, its event source and at
 * most one link to a DbEvent through a unique index. The static helpers work on that link. One
 * collects the server punch IDs already stored for a source within a range. Two attach matching
 * geo events to DbEvent objects in memory by event ID. One clears the link for all of an
 * employee's events with hand-built SQL, updating in batches of 100 IDs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

using DevExpress.Xpo;
using DevExpress.Xpo.DB;

using SqlKata;

using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("GeoEvent")]
    public class DbGeoEvent : PersistentObject
    {
        public DbGeoEvent(Session session) : base(session) { }

        [ValueConverter(typeof(DateTimeValueConverter))]
        public System.DateTime DateTime { get { return GetField<System.DateTime>(); } set { SetField(value); } }

        [Indexed(Unique = true)][Persistent("IDEvent")]
        public DbEvent Event { get { return GetField<DbEvent>(); } set { SetField(value); } }

        [Indexed][Persistent("IDEventSource")]
        public DbEventSource EventSource { get { return GetField<DbEventSource>(); } set { SetField(value); } }

        public float Latitude { get { return GetField<float>(); } set { SetField(value); } }
        public float Longitude { get { return GetField<float>(); } set { SetField(value); } }

        [Indexed]
        public ulong ServerIdPunch { get { return GetField<ulong>(); } set { SetField(value); } }

        /// <exception cref="ArgumentNullException"></exception>
        public static HashSet<ulong> GetExistingServerIDPunchSet(DbEventSource source, ulong minID, ulong maxID)
        {
            if (source == null) { throw new ArgumentNullException(nameof(source)); }
            // Both bounds are inclusive, and the HashSet lets callers test each incoming punch ID
            // in constant time.
            return new HashSet<ulong>(source.Session.GetQuery<DbGeoEvent>()
                .Where(geoEvent => geoEvent.EventSource == source && geoEvent.ServerIdPunch >= minID && geoEvent.ServerIdPunch <= maxID)
                .Select(geoEvent => geoEvent.ServerIdPunch));
        }

        /// <exception cref="ArgumentNullException"></exception>
        public static void LoadGeoEventsIntoEvents(IEnumerable<DbEvent> events, IEnumerable<DbGeoEvent> geoEvents)
        {
            if (events == null) { throw new ArgumentNullException(nameof(events)); }

            // Every geo event must have a non-null Event, and event IDs must not repeat, because
            // ToDictionary throws on a duplicate key. Events with no match keep a null GeoEvent.
            IDictionary<int, DbGeoEvent> idDictionary = geoEvents.ToDictionary(o => o.Event.ID, o => o);
            foreach (DbEvent dbEvent in events) { if (idDictionary.TryGetValue(dbEvent.ID, out DbGeoEvent geoEvent)) { dbEvent.LoadGeoEvent(geoEvent); } }
        }

        /// <exception cref="ArgumentNullException"></exception>
        public static void LoadGeoEventsIntoEvents(IEnumerable<DbEvent> events)
        {
            // An empty sequence does nothing. Otherwise the first event's session fetches geo
            // events for all of them, and events is enumerated more than once.
            if (events.Any())
            {
                IEnumerable<DbGeoEvent> geoEvents = events.First().Session.GetItemsIn<DbGeoEvent, int>("Event", events.Select(o => o.ID));
                LoadGeoEventsIntoEvents(events, geoEvents);
            }
        }

        public static void SetEventToNullWhereEmployee(DbEmployee employee)
        {
            if (employee == null) { throw new ArgumentNullException(nameof(employee)); }

            // Names come from the persistence mapping, so the SQL follows the Persistent
            // attributes.
            string tblName = DatabaseDescription.GetMapTo<DbGeoEvent>();
            string tblNameEvent = DatabaseDescription.GetMapTo<DbEvent>();
            string geoEventEventColumnName = DatabaseDescription.GetMapTo<DbGeoEvent>(nameof(Event));
            string keyColumnName = DatabaseDescription.KeyPropertyName;
            string eventEmployeeColumnName = DatabaseDescription.GetMapTo<DbEvent>(nameof(DbEvent.Employee));

            // Selects the IDs of geo events joined to this employee's events. The '?' value stands
            // for the parameter that is filled with employee.ID below.
            string selectGeoEventsQuery = new Query(tblName)
                .Join(tblNameEvent, tblName + "." + geoEventEventColumnName, tblNameEvent + "." + keyColumnName)
                .Where(tblNameEvent + "." + eventEmployeeColumnName, (object)'?')
                .Select(tblName + ".ID").ToSQL(employee.Session);

            int[] ids =
                Ws.Session.ExecuteQueryWithMetadata(selectGeoEventsQuery, new object[] { employee.ID }).ResultSet[1].Rows
                .Select(o => Convert.ToInt32(o.Values[0], CultureInfo.InvariantCulture))
                .ToArray();

            // For example, 250 IDs give a ceiling of 2.5, which means three updates of 100, 100
            // and 50 IDs. No IDs means no update.
            int chunks = (int)Math.Ceiling(ids.Length / 100.0);
            for (int i = 0; i < chunks; i++)
            {
                IEnumerable<object> idsChunk = ids.GetPage(i, 100).Cast<object>();

                string updateQuery = new Query(tblName).AsUpdate(geoEventEventColumnName, null).WhereIn(keyColumnName, idsChunk).ToSQL(employee.Session);

                // Parameters follow the placeholder order: the default null for the SET value
                // first, then the chunk's IDs for the IN list.
                employee.Session.ExecuteNonQuery(updateQuery, new object[] { default }.Concat(idsChunk).ToArray());
            }
        }
    }
}

/*
 * Represents one clock event within a report day. It is either loaded from a database event or
 * created with a status, and it tracks its time changes and accumulated status flags. Its role in
 * the day (enter, leave, meal start or end, in, out) is worked out on each read by comparing
 * itself with the day's chosen events and pairs, so those answers follow the day's current
 * analysis. Status flags map to status kinds through a locked static cache built from enum
 * attributes. Changing DateTime raises DateTimeChanged, which ReportEvents uses to keep itself
 * sorted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [DebuggerDisplay("DateTime = {DateTime}, Status = {Status}")]
    public class ReportEvent : IComparable<ReportEvent>
    {
        /// <summary>
        /// Keyed by the whole combined flag value and shared by all instances. It is only touched
        /// inside the lock in GetEventStatusKindFromEventStatus.
        /// </summary>
        private static Dictionary<EventStatuses, EventStatusKind> EventStatusKindFromEventStatusCache =
            new Dictionary<EventStatuses, EventStatusKind>();

        /// <summary>
        /// Filled on first read of Place.
        /// </summary>
        private Place _Place;

        private DateTime _DateTime;

        /// <summary>
        /// An event as stored in the database, with no status yet.
        /// </summary>
        public ReportEvent(ReportDay day, DbEvent dbEvent) : this(day, dbEvent.DateTime, EventStatuses.Null)
        {
            CorrespondingEventInDatabase = dbEvent;
        }

        public ReportEvent(ReportDay day, DateTime dateTime, EventStatuses status)
        {
            DateTime = dateTime;
            Day = day;
            AddStatus(status);

            // History starts with the original time and status; alterations append to it. The
            // first entry therefore always gives OriginalDateTime and OriginalRealDateTime.
            DateTimeHistory = new List<HistoryItem>
            {
                new HistoryItem( dateTime, status )
            };
        }

        public event EventHandler DateTimeChanged;

        public DbEvent CorrespondingEventInDatabase { get; }

        public IList<HistoryItem> DateTimeHistory { get; private set; }

        public ReportDay Day { get; }

        /// <summary>
        /// Flags are combined, so one event can be, for example, both Enter and In.
        /// </summary>
        public EventDirections Direction
        {
            get
            {
                var result = EventDirections.Null;

                if (IsEnter) result |= EventDirections.Enter;
                if (IsLeave) result |= EventDirections.Leave;

                if (IsMealEnd) result |= EventDirections.MealEnd;
                if (IsMealStart) result |= EventDirections.MealStart;

                if (IsIn) result |= EventDirections.In;
                if (IsOut) result |= EventDirections.Out;

                if (IsInformative) result |= EventDirections.Informative;

                return result;
            }
        }

        public bool ExistsInDatabase => CorrespondingEventInDatabase != null;

        public DbGeoEvent GeoEvent
        {
            get
            {
                if (!ExistsInDatabase) return null;

                return CorrespondingEventInDatabase.GeoEvent;
            }
        }

        public bool IsAltered => StatusKind.HasFlag(EventStatusKind.Altered);

        public bool IsCreated => StatusKind.HasFlag(EventStatusKind.Created);

        public bool IsDeleted => StatusKind.HasFlag(EventStatusKind.Deleted);

        /// <summary>
        /// Equals is not overridden in this class, so this is a reference comparison with the day's
        /// chosen enter event.
        /// </summary>
        public bool IsEnter => Equals(Day.OriginalEnterEvent);

        public bool IsGeoEvent => CorrespondingEventInDatabase != null && CorrespondingEventInDatabase.IsGeoEvent;

        public bool IsIn
        {
            get { return Day.RelevantEventsPairs.Any(o => o.Start.Equals(this)); }
        }

        public bool IsInformative =>
                    CorrespondingEventInDatabase != null && CorrespondingEventInDatabase.Informative;

        public bool IsLeave => Equals(Day.OriginalLeaveEvent);

        /// <summary>
        /// When the day has no meal events, the comparison is against null and yields false.
        /// </summary>
        public bool IsMealEnd => Equals(Day.GetMealEvents()?.End);

        public bool IsMealStart => Equals(Day.GetMealEvents()?.Start);

        public bool IsOut
        {
            // The End null check skips pairs that have no clock-out yet.
            get { return Day.RelevantEventsPairs.Any(o => o.End != null && o.End.Equals(this)); }
        }

        public bool IsRelevant => !IsDeleted && !IsInformative;

        public DateTime OriginalDateTime => DateTimeHistory.First().DateTime;

        public DateTime OriginalRealDateTime => DateTimeHistory.First().RealDateTime;

        /// <summary>
        /// Geo events return a known place's name. Failing that, they return the distance to the
        /// nearest known place when it is under 5000 m: above 1000 m in km with one decimal,
        /// otherwise in whole metres. Failing both, they return the raw coordinates. Other database
        /// events return their source identifier; created events return a fixed text; anything else
        /// returns null.
        /// </summary>
        public string SourceIdentifierOrPlace
        {
            get
            {
                string source = null;

                if (IsGeoEvent)
                {
                    var place = Place;

                    // If no place can be resolved, source stays null.
                    if (place != null)
                    {
                        if (place.KnownPlace != null) source = place.KnownPlace.Name;
                        else if (place.NearestKnownPlace != null
                                 && place.NearestKnownPlaceDistanceM < 5000)
                        {
                            var distance = place.NearestKnownPlaceDistanceM > 1000
                                ? $"{place.NearestKnownPlaceDistanceM / 1000:N1} km"
                                : $"{place.NearestKnownPlaceDistanceM:N0} m";

                            var template = Local.GetString("A {0} de {1}");

                            source = string.Format(
                                   CultureInfo.CurrentCulture,
                                   template,
                                   distance,
                                   place.NearestKnownPlace.Name);
                        }
                        else
                            source = $"[{GeoEvent.Latitude}, {GeoEvent.Longitude}]";
                    }
                }
                else if (CorrespondingEventInDatabase != null)
                    source = CorrespondingEventInDatabase.Source.Identifier;

                else if (IsCreated)
                    source = Local.GetString("Generado automáticamente");

                return source;
            }
        }

        public EventSourceTypes SourceType
        {
            get
            {
                if (!ExistsInDatabase) return EventSourceTypes.Null;
                return CorrespondingEventInDatabase.Source.Type;
            }
        }

        public EventStatuses Status { get; private set; }

        public EventStatusKind StatusKind => GetEventStatusKindFromEventStatus(Status);

        public Place Place
        {
            get
            {
                // The lookup is retried on each read while the result is null, and is stored once
                // found.
                if (_Place == null && GeoEvent != null)
                    _Place = Core.Place.GetPlace(
                        Day.Report.RawData.KnownPlaces,
                        GeoEvent.Latitude,
                        GeoEvent.Longitude);
                return _Place;
            }
        }

        public object Tag { get; set; }

        /// <summary>
        /// ORs together the kind attached to each non-Null flag present in the status. For example,
        /// a status of A|B gives kind(A)|kind(B). Each distinct status value is computed only once,
        /// then served from the cache.
        /// </summary>
        public static EventStatusKind GetEventStatusKindFromEventStatus(EventStatuses status)
        {
            lock (EventStatusKindFromEventStatusCache)
            {
                var result = EventStatusKind.Null;

                if (!EventStatusKindFromEventStatusCache.ContainsKey(status))
                {
                    foreach (var v in Enum.GetValues(typeof(EventStatuses))
                               .Cast<EventStatuses>().Where(o => o != EventStatuses.Null))
                        if (status.HasFlag(v))
                            result |= v
                                      .GetCustomAttributeOfEnumValue<
                                               EventStatusKindAttribute>()
                                      .EventStatusKind;

                    EventStatusKindFromEventStatusCache.Add(status, result);
                }

                // The key is known to exist because the block above adds it when missing.
                return EventStatusKindFromEventStatusCache[status];
            }
        }

        /// <summary>
        /// Flags only accumulate; nothing in this class clears them.
        /// </summary>
        public void AddStatus(EventStatuses status)
        {
            Status |= status;
        }

        public DateTime DateTime
        {
            // Seconds are dropped on read, for example 08:15:42 reads as 08:15:00, so sorting and
            // pairing work at minute precision. The setter compares the full stored value.
            get => _DateTime.RemoveSeconds();
            set
            {
                // The event is raised only on a real change, which avoids needless re-sorting in
                // the owning collection.
                if (_DateTime == value) return;

                _DateTime = value;
                DateTimeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Records the new time with its reason before applying it, so index 0 of the history keeps
        /// the original. The reason is not added to Status.
        /// </summary>
        public void AlterDateTimeButBackupOriginal(
                    DateTime newDateTime,
                    EventStatuses reason)
        {
            DateTimeHistory.Add(new HistoryItem(newDateTime, reason));

            DateTime = newDateTime;
        }

        /// <summary>
        /// Compares minute-truncated times, so two events in the same minute compare as equal.
        /// </summary>
        public int CompareTo(ReportEvent other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));

            return DateTime.CompareTo(other.DateTime);
        }

        public override string ToString()
        {
            return $"{nameof(DateTime)} = {DateTime}, {nameof(Status)} = {Status}";
        }
    }
}

/*
 * Classifies a coordinate against a set of known places by distance. GetPlace sorts the places by
 * GetDistanceM to the point and looks only at the nearest one.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class Place
    {
        #region Public properties

        public DbKnownPlace KnownPlace { get; set; }

        public DbKnownPlace NearestKnownPlace { get; set; }

        public double NearestKnownPlaceDistanceM { get; set; }
        #endregion

        #region Public methods

        public static Place GetPlace(IEnumerable<DbKnownPlace> knownPlaces, float latitude, float longitude)
        {
            var place = new Place();

            if (knownPlaces.Any())
            {
                // OrderBy is stable, so among equally distant places the first in input order
                // wins. knownPlaces is enumerated twice, once by Any and once by this query.
                var places = knownPlaces.Select(knownPlace => new {
                        knownPlace,
                        distanceM = knownPlace.GetDistanceM(latitude, longitude)
                    }).OrderBy(
                        a => a.distanceM).Select(
                        a => new {
                            a.distanceM, a.knownPlace
                        }).ToArray();

                // Inside the nearest place's radius sets KnownPlace; outside it sets
                // NearestKnownPlace, so at most one of the two is set. For example, 80 m from a
                // place with a 100 m radius sets KnownPlace, while 150 m sets NearestKnownPlace.
                // With no known places, both stay null and the distance stays 0.
                if (places[0].distanceM <= places[0].knownPlace.RadiusM)
                {
                    place.KnownPlace = places[0].knownPlace;
                }
                else
                {
                    place.NearestKnownPlace = places[0].knownPlace;
                }

                place.NearestKnownPlaceDistanceM = places[0].distanceM;
            }

            return place;
        }

        #endregion
    }
}

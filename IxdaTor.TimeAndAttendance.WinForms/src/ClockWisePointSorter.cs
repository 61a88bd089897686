/*
 * ClockWisePointSorter orders map points by the angle each forms around a fixed reference point,
 * for use with OrderBy or as an IComparer.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    using GMap.NET;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class ClockWisePointSorter : IComparer<PointLatLng>
    {
        private PointLatLng Reference;

        public ClockWisePointSorter(PointLatLng reference)
        {
            Reference = reference;
        }

        public static IEnumerable<PointLatLng> Sort(PointLatLng reference, IEnumerable<PointLatLng> points)
        {
            var sorter = new ClockWisePointSorter(reference);
            return sorter.Sort(points);
        }

        public int Compare(PointLatLng a, PointLatLng b)
        {
            return IComparer_Compare(a, b);
        }

        /// <summary>
        /// The angle is Atan2(lat offset, lng offset), in -π..π and measured from the positive
        /// longitude axis, compared in ascending order. For example, a point due east (0) sorts
        /// before one due north (π/2). Rounding to 10 decimals makes nearly equal angles tie. A
        /// point equal to the reference gets angle 0.
        /// </summary>
        public int IComparer_Compare(PointLatLng a, PointLatLng b)
        {
            // Vectors from the reference point to the points
            double a1 = Math.Round(Math.Atan2(a.Lat - Reference.Lat, a.Lng - Reference.Lng), 10);
            double a2 = Math.Round(Math.Atan2(b.Lat - Reference.Lat, b.Lng - Reference.Lng), 10);

            if (a1 < a2)
            {
                return -1;
            }
            else if (a1 > a2)
            {
                return 1;
            }

            return 0;
        }

        public IEnumerable<PointLatLng> Sort(IEnumerable<PointLatLng> points)
        {
            // OrderBy is deferred and stable, so the angles are computed on enumeration and tied
            // points keep their input order.
            return points.OrderBy(o => o, this);
        }
    }
}

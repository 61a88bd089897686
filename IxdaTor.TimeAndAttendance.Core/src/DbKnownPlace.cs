/*
 * Persists named places with a coordinate and a radius in metres. It measures the great-circle
 * distance from a place to a given point with the haversine formula, on a sphere of radius
 * 6,376,500 m.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    [Persistent("KnownPlace")]
    [System.Diagnostics.DebuggerDisplay("{Name}")]
    public class DbKnownPlace : PersistentObject
    {
        public DbKnownPlace(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// The index on Latitude also lists Longitude and is unique, so no two places may share the
        /// same coordinate pair; Name has its own unique index.
        /// </summary>
        [DefaultValue(19.4326f)]
        [Indexed(new string[] { "Longitude" }, Unique = true)]
        [AllowedRange(-90f, 90f)]
        public float Latitude
        {
            get { return GetField<float>();}
            set { SetField(value);}
        }

        [DefaultValue(-99.1332f)]
        [Indexed]
        [AllowedRange(-180f, 180f)]
        public float Longitude
        {
            get { return GetField<float>(); }
            set { SetField(value); }
        }

        [Indexed(Unique = true)]
        [Required]
        [Size(100)]
        public string Name
        {
            get { return GetField<string>(); }
            set { SetField(value);}
        }

        [DefaultValue(10)]
        [AllowedRange(1, 500)]
        public int RadiusM
        {
            get { return GetField<int>(); }
            set { SetField(value); }
        }

        // From: http://stackoverflow.com/questions/365826/calculate-distance-between-2-gps-coordinates
        public static double GetDistanceM(double longitude, double latitude, double otherLongitude, double otherLatitude)
        {
            // Degrees become radians, and num2 already holds the longitude difference. For two
            // points one degree of latitude apart, d3 ≈ 7.615e-5 and the central angle ≈ 0.017453
            // rad, which gives about 111,291 m.
            var d1 = latitude * (Math.PI / 180.0);
            var num1 = longitude * (Math.PI / 180.0);
            var d2 = otherLatitude * (Math.PI / 180.0);
            var num2 = otherLongitude * (Math.PI / 180.0) - num1;
            var d3 = Math.Pow(Math.Sin((d2 - d1) / 2.0), 2.0) + Math.Cos(d1) * Math.Cos(d2) * Math.Pow(Math.Sin(num2 / 2.0), 2.0);
            return 6376500.0 * (2.0 * Math.Atan2(Math.Sqrt(d3), Math.Sqrt(1.0 - d3)));
        }

        /// <summary>
        /// Takes latitude first, then passes the values in the static overload's longitude-first
        /// order, measuring from this place's stored coordinates.
        /// </summary>
        public double GetDistanceM(double latitude, double longitude)
        {
            return GetDistanceM(Longitude, Latitude, longitude, latitude);
        }
    }
}

using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Identity of this edition: its product ID, country, names and web site. The registry keys of
    /// the program live under ManufacturerId\InternalName.
    /// </summary>
    public static class Product
    {
        public static Country Country => Country.Mexico;

        public static string InternalName => "TimeAndAttendance";

        public static string ManufacturerId => "IxdaTor";

        public static string Name => "Tiempo y Asistencia";

        public static ProductIds ProductId => ProductIds.ZalleRex;

        public static string ShortName => "Asistencia";

        public static string WebsiteHost => WebsiteURL.Host;

        public static Uri WebsiteURL { get; } = new Uri(ConfigIni.WebsiteURL);
    }
}

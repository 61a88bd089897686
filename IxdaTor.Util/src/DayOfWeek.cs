using System;

namespace IxdaTor.Util
{
    /// <summary>
    /// Inside this namespace this name hides System.DayOfWeek, whose Sunday is 0.
    /// </summary>
    internal enum DayOfWeek
    {
        Monday = 0, //So it is easy to create array indexing
        Tuesday = 1,
        Wednesday = 2,
        Thursday = 3,
        Friday = 4,
        Saturday = 5,
        Sunday = 6
    }
}

using System.Collections.Generic;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Maps the primary key of a row of the old database to the object it became in the new one
    /// (null when the row was not converted).
    /// </summary>
    public class TA1ConversionMap : Dictionary<int, PersistentObject>
    {
    }
}

using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Maps the primary key of a row of the old database to the object it became in the new one
    /// (null when the row was not converted).
    /// </summary>
    public class TA1ConversionMap : Dictionary<int, PersistentObject>
    {
        /// <summary>
        /// The old primary key of the row that became <paramref name="newObject"/>.
        /// </summary>
        public int this[PersistentObject newObject] => this.Single(o => o.Value == newObject).Key;
    }
}

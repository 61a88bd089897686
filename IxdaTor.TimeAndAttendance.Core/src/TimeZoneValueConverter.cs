/*
 * Stores a TimeZone as its IANA identifier string and reads it back by a case-insensitive match
 * among GetSupportedTimeZones, yielding null when nothing matches.
 */
using System;
using System.Linq;
using DevExpress.Xpo.Metadata;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {
  public class TimeZoneValueConverter : ValueConverter {
    public override Type StorageType => typeof(string);

    public override object ConvertFromStorageType(object value)
      => TimeZone.GetSupportedTimeZones().SingleOrDefault(o => o.IANAIdentifier.EqualsIgnoreCase(value as string));

    public override object ConvertToStorageType(object value)
      => (value as TimeZone)?.IANAIdentifier;
  }
}

/*
 * Stores int arrays for XPO as space-separated invariant-culture numbers, so {3, 10} becomes "3
 * 10". Null is stored as an empty string, and a string that IsEmptyOrNull accepts reads back as an
 * empty array.
 */
using System;
using System.Globalization;
using System.Linq;
using DevExpress.Xpo.Metadata;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {
  public class IntArrayValueConverter : ValueConverter {
    public override Type StorageType => typeof(string);

    public override object ConvertFromStorageType(object value) {
      if (value == null)
        throw new ArgumentNullException(nameof(value));
      return ((string)value).IsEmptyOrNull() ? Array.Empty<int>() : ((string)value).Split(' ').Select(o => int.Parse(o, CultureInfo.InvariantCulture)).ToArray();
    }

    public override object ConvertToStorageType(object value) {
      return value == null ? string.Empty : string.Join(" ", (int[])value);
    }
  }
}

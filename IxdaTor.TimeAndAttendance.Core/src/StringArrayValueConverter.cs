/*
 * Stores string arrays as one JSON text column for XPO, and reads null or DBNull back as null.
 */
using System;
using DevExpress.Xpo.Metadata;
using Newtonsoft.Json;

namespace IxdaTor.TimeAndAttendance.Core {
  public class StringArrayValueConverter : ValueConverter {
    public override Type StorageType => typeof(string);

    public override object ConvertFromStorageType(object value) {
      if (value == null || value is DBNull)
        return null;
      // Stored as a JSON array of strings.
      return JsonConvert.DeserializeObject<string[]>((string)value);
    }

    public override object ConvertToStorageType(object value) {
      // A null value is written as the JSON text null, which reads back as null.
      return JsonConvert.SerializeObject(value);
    }
  }
}

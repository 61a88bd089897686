/*
 * Stores a T for XPO as an XML string through XMLSerialization. Null is stored as an empty string,
 * and an empty stored string reads back as a new T instead of null.
 */
using System;
using DevExpress.Xpo.Metadata;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {
  public class XMLValueConverter<T> : ValueConverter where T : new() {
    public override Type StorageType => typeof(string);

    public override object ConvertFromStorageType(object value)
      => ((string)value).IsEmptyOrNull() ? (object)new T() : XMLSerialization.Deserialize<T>((string)value);

    public override object ConvertToStorageType(object value) {
      if (value == null)
        return string.Empty;
      return XMLSerialization.Serialize(value ?? string.Empty);
    }
  }
}

/*
 * XPO value converter that keeps a list property in a string column as XML, serializing it on save
 * and deserializing it into TList on load.
 */
using System;
using System.Collections;
using DevExpress.Xpo.Metadata;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class ListValueConverter<TList> : ValueConverter where TList : IList
    {
        public override Type StorageType => typeof(string);

        public override object ConvertFromStorageType(object value)
        {
            return XMLSerialization.Deserialize<TList>((string)value);
        }

        public override object ConvertToStorageType(object value)
        {
            return XMLSerialization.Serialize(value);
        }
    }
}

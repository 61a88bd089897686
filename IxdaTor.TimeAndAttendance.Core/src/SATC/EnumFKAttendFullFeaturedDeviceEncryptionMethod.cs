/*
 * Internal choice between two device encryption methods; Old is zero and the default.
 */
#region

using System.Xml.Serialization;
using FirebirdSql.Data.FirebirdClient;
using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    internal enum EnumFKAttendFullFeaturedDeviceEncryptionMethod
    {
        Old = 0,
        New = 1,
    }
}

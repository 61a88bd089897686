/*
 * Reads the default network address as a string and the default port as an int from member
 * defaults declared on the instance's runtime type. Both methods throw ArgumentNullException for a
 * null instance.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public static class INetworkInterfaceableExtensions
    {
        public static string GetDefaultNetworkAddress(this INetworkInterfaceable me)
        {
            if (me == null)
                throw new ArgumentNullException(nameof(me));
            return (string)me.GetType().GetDefaultValueOfMember("NetworkAddress");
        }

        public static int GetDefaultNetworkPort(this INetworkInterfaceable me)
        {
            if (me == null)
                throw new ArgumentNullException(nameof(me));
            return (int)me.GetType().GetDefaultValueOfMember("NetworkPort");
        }
    }
}

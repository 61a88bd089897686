/*
 * An empty marker that ModelInfo.Requires looks for on a member when the connection is Network.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public sealed class NetworkInterfaceRequiredAttribute : Attribute
    {
    }
}

/*
 * Carries no data, so only its presence on a member matters.
 */
using System;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public sealed class NetworkInterfaceOptionalAttribute : Attribute
    {
    }
}

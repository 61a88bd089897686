/*
 * Two empty markers. ModelInfo.Requires looks for the Required one when the connection is
 * USBCable.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public sealed class USBInterfaceRequiredAttribute : Attribute
    {
    }
    public sealed class USBInterfaceOptionalAttribute : Attribute
    {
    }
}

/*
 * Contract that sets a device's clock to the given DateTime.
 */
#region

using System;
using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface ITimeSetter
    {
        DeviceOperationResult SetTime(DateTime time);
    }
}

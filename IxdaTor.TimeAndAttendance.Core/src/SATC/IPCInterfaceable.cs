/*
 * Contract for devices that have a settable PC interface and return their events.
 */
#region

using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IPCInterfaceable
    {
        PCInterface PCInterface { get; set; }
        DeviceOperationResult<DeviceEvents> GetEvents();
    }
}

/*
 * Contract for deleting a device's stored events, returning a device result.
 */
#region

using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IEventsDeleter
    {
        DeviceOperationResult DeleteEvents();
    }
}

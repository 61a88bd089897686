/*
 * Contract for deleting a device's users, returning a device result.
 */
#region

using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IUserDeleter
    {
        DeviceOperationResult DeleteUsers();
    }
}

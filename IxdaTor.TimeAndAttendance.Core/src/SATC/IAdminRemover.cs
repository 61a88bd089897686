/*
 * Contract for removing admin users, with a force flag, returning a device result.
 */
#region

using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IAdminRemover
    {
        DeviceOperationResult RemoveAdmin(bool force);
    }
}

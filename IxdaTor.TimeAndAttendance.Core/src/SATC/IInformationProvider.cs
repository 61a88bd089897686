/*
 * Contract returning device information items wrapped in a device operation result.
 */
#region

using System.Collections.Generic;
using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IInformationProvider
    {
        DeviceOperationResult<IEnumerable<DeviceInformationItem>> GetInformation();
    }
}

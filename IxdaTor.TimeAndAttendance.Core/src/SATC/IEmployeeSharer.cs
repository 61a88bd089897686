/*
 * Contract that reads a device's employee list and writes one back; the write returns
 * employee-level result items.
 */
#region

using System.Collections.Generic;
using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IEmployeeSharer
    {
        DeviceOperationResult<DeviceEmployees> GetEmployees();
        DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployees(DeviceEmployees employees);
    }
}

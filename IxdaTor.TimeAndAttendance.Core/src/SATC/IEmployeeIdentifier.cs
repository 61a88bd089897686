/*
 * Contract that sets identities for device employees, returning a result that carries
 * employee-level result items.
 */
#region

using System.Collections.Generic;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IEmployeeIdentifier
    {
        DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployeeIdentities(IEnumerable<DeviceEmployee> employees);
    }
}

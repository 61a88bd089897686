/*
 * Records, for one employee number, whether a device operation succeeded for that employee, as an
 * immutable pair.
 */
namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public class EmployeeDeviceOperationResultItem
    {
        public EmployeeDeviceOperationResultItem(int employeeNumber, bool success)
        {
            this.EmployeeNumber = employeeNumber;
            this.Success = success;
        }

        public int EmployeeNumber { get; }
        public bool Success { get; }
    }
}

/*
 * User validation failures; NoError is zero, so an unset value reads as no error.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    public enum UserValidationErrorReason
    {
        NoError = 0x0000,
        NoAllowedEmployeesSelected = 0x0001,
        NoPermissionSelected = 0x0002,
    }
}

/*
 * Employee scope of a user; Null is zero and means neither All nor Specific.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    public enum UserAllowedEmployee
    {
        Null = 0x0000,
        All = 0x0001,
        Specific = 0x0002,
    }
}

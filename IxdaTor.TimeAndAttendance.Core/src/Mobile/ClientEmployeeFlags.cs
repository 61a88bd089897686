/*
 * Marks a client employee's time clock status; None, zero, is the default.
 */
namespace IxdaTor.TimeAndAttendance.Core.Mobile
{
    public enum  ClientEmployeeFlags
    {
        None                          = 0x00,
        TimeClockStatusDisabled       = 0x01
    }
}

/*
 * Schedule kind bits; RegularOrRotary is 1|2 = 3, and no member is zero.
 */
using System;
namespace IxdaTor.TimeAndAttendance.Core
{
    [Flags]
    public enum ScheduleTypes
    {
        Regular = 0x0001,
        Rotary = 0x0002,
        Variable = 0x0004,
        RegularOrRotary = Rotary | Regular
    }
}

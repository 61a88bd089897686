/*
 * Rating conditions numbered 0 to 7; although marked [Flags], 3 shares bits with 1 and 2, so
 * compare by equality.
 */
using System;
namespace IxdaTor.TimeAndAttendance.Core
{
    [Flags]
    public enum ReportFieldRatingConditions
    {
        Null = 0x0000,
        BadIfEqual = 0x0001,
        BadIfGreater = 0x0002,
        BadIfLesser = 0x0003,
        GoodIfEqual = 0x0004,
        GoodIfGreater = 0x0005,
        GoodIfLesser = 0x0006,
        NeutralIfEqualGoodIfGreaterBadIfLess = 0x0007
    }
}

/*
 * Field ratings, with Neutral as zero and therefore the default.
 */
using System;
namespace IxdaTor.TimeAndAttendance.Core
{
    [Flags]
    public enum ReportFieldRatings
    {
        Neutral = 0x0000,
        Good = 0x0001,
        Bad = 0x0002
    }
}

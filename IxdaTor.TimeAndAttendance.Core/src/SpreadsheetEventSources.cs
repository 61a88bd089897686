/*
 * Event source bits; All is 1|2|4|8 = 15, and None, which is zero, selects no source.
 */
using System;
namespace IxdaTor.TimeAndAttendance.Core
{
    [Flags]
    public enum SpreadsheetEventSources
    {
        None = 0x0000,
        Administrator = 0x0001,
        Created = 0x0002,
        Mobile = 0x0004,
        Stationary = 0x0008,
        All = Administrator | Created | Mobile | Stationary
    }
}

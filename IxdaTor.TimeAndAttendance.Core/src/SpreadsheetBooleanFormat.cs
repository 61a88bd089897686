/*
 * Boolean rendering choices for spreadsheets, with Default at zero.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    public enum SpreadsheetBooleanFormat
    {
        Default = 0x0000,
        OneZero = 0x0001,
        YesNo = 0x0002
    }
}

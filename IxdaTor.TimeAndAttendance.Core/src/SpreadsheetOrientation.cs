/*
 * Two spreadsheet orientations with implicit values; Horizontal, zero, is the default.
 */
namespace IxdaTor.TimeAndAttendance.Core
{
    public enum SpreadsheetOrientation
    {
        Horizontal,
        Vertical,
    }
}

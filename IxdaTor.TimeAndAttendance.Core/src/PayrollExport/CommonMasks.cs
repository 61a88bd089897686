/*
 * Regex fragments: two one-character classes of letters, digits, parentheses and space (the second
 * also allows #), and Float2Point4, which matches "12.3456" and "5" but not "123.4"; the empty
 * string and "." also match it.
 */
namespace IxdaTor.TimeAndAttendance.Core.PayrollExport
{
    public static class CommonMasks
    {
        public const string AnyLatinChar = @"[\p{L}0-9\(\) ]";
        public const string AnyLatinCharPlusPoundSign = @"[\p{L}0-9\(\) #]";
        public const string Float2Point4 = @"^\d{0,2}[\.]?\d{0,4}$";
    }
}

/*
 * Parsing helpers fixed to the invariant culture, so results do not depend on the machine's
 * regional settings.
 */
using System.Globalization;

namespace IxdaTor.Util
{
    public static class InvariantParser
    {
        public static bool DateTimeTryParseExact(string s, string format, out System.DateTime result)
        {
            return System.DateTime.TryParseExact(s, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
        }
 
        public static bool FloatTryParse(string s, out float result)
        {
            // Only a leading sign and a dot as decimal point are allowed. -1.5 parses, while 1,5,
            // 1e3 and " 2" fail.
            return float.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result);
        }
    }
}

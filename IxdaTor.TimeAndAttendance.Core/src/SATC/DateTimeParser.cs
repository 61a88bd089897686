/*
 * Finds one date format that parses every sample string, then reuses it to parse later strings.
 * The constructor tries the formats in order, keeps the first that accepts all samples, and throws
 * ArgumentException if none does. TryParse also returns false for results equal to
 * DateTime.MinValue or MaxValue, even when the string parsed.
 */
using System.Collections.Generic;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public class DateTimeParser
    {
        public DateTimeParser(IEnumerable<string> dateTimeStrings, string format) :
            this(dateTimeStrings, new[] { format })
        {
        }

        public DateTimeParser(IEnumerable<string> dateTimeStrings, IEnumerable<string> possibleFormats)
        {
            if (dateTimeStrings == null)
                throw new System.ArgumentNullException(nameof(dateTimeStrings));

            if (possibleFormats == null)
                throw new System.ArgumentNullException(nameof(possibleFormats));

            foreach (var format in possibleFormats)
            {
                // Format is set before testing and reset to null on the first failure, so after
                // the loops it holds the chosen format or null. With no sample strings, the first
                // format is accepted; with no formats, the constructor throws.
                Format = format;

                foreach (var s in dateTimeStrings)
                {
                    if (!InvariantParser.DateTimeTryParseExact(s, format, out System.DateTime dateTime))
                    {
                        Format = null;
                        break;
                    }
                }

                if (Format != null)
                    break;
            }

            if (Format == null)
                throw new System.ArgumentException("Can't convert " + nameof(dateTimeStrings) + " to " + nameof(System.DateTime));
        }

        private readonly string Format;

        public bool TryParse(string dateTimeString, out System.DateTime result)
        {
            return InvariantParser.DateTimeTryParseExact(dateTimeString, Format, out result) && result != System.DateTime.MinValue && result != System.DateTime.MaxValue;
        }
    }
}

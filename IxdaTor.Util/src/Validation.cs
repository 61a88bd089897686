/*
 * Clamping of ints and dates to an inclusive range, and a loose check of the shape of an e-mail
 * address.
 */
using System;
using System.Text.RegularExpressions;

namespace IxdaTor.Util
{
    public static class Validation
    {
        public static DateTime Constrain(DateTime value, DateTime minValue, DateTime maxValue)
        {
            return value < minValue ? minValue : value > maxValue ? maxValue : value;
        }

        public static int Constrain(int value, int minValue, int maxValue)
        {
            return value < minValue ? minValue : value > maxValue ? maxValue : value;
        }

        /// <summary>
        /// One @, no spaces, and a dot in the domain, e.g. "name@example.com".
        /// </summary>
        public static bool IsValidEMail(string eMail)
        {
            return eMail != null && Regex.IsMatch(eMail, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$");
        }
    }
}

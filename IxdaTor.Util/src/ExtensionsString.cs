/*
 * String and StringBuilder extensions for ordinal case-insensitive comparison, capitalising the
 * first letter, replacing several substrings and trimming spaces and line breaks. The comparison
 * helpers use OrdinalIgnoreCase, so they compare characters without regard to culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxdaTor.Util
{
    public static partial class StringExtensions
    {
        public static bool ContainsIgnoreCase(this string me, string other)
        {
            // IndexOf returns 0 for an empty other, so an empty string always counts as contained.
            return me.IndexOf(other, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static bool EqualsIgnoreCase(this string me, string other)
        {
            return me.Equals(other, StringComparison.OrdinalIgnoreCase);
        }

        public static string FirstLetterToUpper(this string me)
        {
            // Null or empty input is returned unchanged, not converted to an empty string.
            if (me.IsEmptyOrNull())
                return me;
            if (me.Length == 1)
                return me.ToUpper();
            // Only the first character changes and the rest is kept as is, so "abC" becomes "AbC".
            return char.ToUpper(me[0]) + me.Substring(1);
        }

        //Sets the first letter to upper - problems: possible other upper letters. But not relevant in this application :-)
        public static void FirstLetterToUpper(this StringBuilder me)
        {
            if (me != null && me.Length > 0)
                me[0] = char.ToUpper(me[0]);
        }

        public static bool IsEmptyOrNull(this string me)
        {
            return String.IsNullOrEmpty(me);
        }

        public static string ReplaceMultiple(this string me, IEnumerable<string> oldValues, string newValue)
        {
            // Replacements run in sequence, and each one sees the previous output: with oldValues
            // {"a", "bb"} and newValue "b", "ab" becomes "bb" and then "b".
            return oldValues.Aggregate(me, (current, oldValue) => current.Replace(oldValue, newValue));
        }

        public static string ShortenDoubleSpaces(this string me)
        {
            string doubleSpaceString = new String(' ', 2);

            string s = me;
            // One Replace pass halves a run of spaces, so it must repeat: four spaces become two,
            // then one. Tabs are left alone.
            while (s.Contains(doubleSpaceString))
            {
                s = s.Replace(doubleSpaceString, " ");
            }
            return s;
        }

        public static bool StartsWithIgnoreCase(this string me, string other)
        {
            return me.StartsWith(other, StringComparison.OrdinalIgnoreCase);
        }

        public static string TrimIncludingLineBreaks(this string me)
        {
            char[] charsToTrim = { ' ', '\r', '\n' };

            var sb = new StringBuilder(me);

            // Each inner pass removes at most one of each trim character, so the outer loop
            // repeats until the first character is none of them.
            while (sb.Length > 0 && charsToTrim.Contains(sb[0]))
            {
                foreach (var c in charsToTrim)
                {
                    if (sb.Length > 0 && sb[0] == c)
                    {
                        sb.Remove(0, 1);
                    }
                }
            }
            // Same as the front loop, but for the end of the string. Tabs and other whitespace are
            // kept.
            while(sb.Length>0 && charsToTrim.Contains(sb[sb.Length - 1]))
            {
                foreach (var c in charsToTrim)
                {
                    if (sb.Length > 0 && sb[sb.Length - 1] == c)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
            }
            return sb.ToString();
        }
    }
}

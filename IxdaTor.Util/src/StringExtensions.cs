using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace IxdaTor.Util
{
    public static partial class StringExtensions
    {
        public static string AppendAtTheEndIfMissing(this string me, char c)
        {
            return me.EndsWith(c.ToString(), StringComparison.Ordinal) ? me : me + c;
        }

        /// <summary>
        /// Reverses <see cref="Obfuscate"/>; null when the text is too short to hold the padding.
        /// </summary>
        public static string Deobfuscate(this string me, int padding, int spacing)
        {
            // Text exactly padding * 2 long yields an empty body and so an empty result rather
            // than null.
            if (me == null || me.Length < padding * 2)
                return null;

            string body = me.Substring(padding, me.Length - padding * 2);
            var sb = new StringBuilder();
            for (int i = 0; i < body.Length; i++)
            {
                if ((i + 1) % (spacing + 1) != 0)
                    sb.Append(body[i]);
            }
            return sb.ToString();
        }

        public static bool EndsWith(this string me, char c)
        {
            // An empty string never ends with the character, so it gives false instead of
            // throwing.
            return me.Length > 0 && me[me.Length - 1] == c;
        }

        public static string FirstLetterToLower(this string me)
        {
            if (me.IsEmptyOrNull())
                return me;
            return char.ToLower(me[0], CultureInfo.CurrentCulture) + me.Substring(1);
        }

        /// <summary>
        /// The localized text of this string.
        /// </summary>
        public static string GetString(this string me)
        {
            return LocalBase.GetString(me);
        }

        public static string HtmlEncode(this string me)
        {
            return WebUtility.HtmlEncode(me);
        }

        public static bool IsMatch(this string me, string pattern)
        {
            return Regex.IsMatch(me, pattern);
        }

        public static bool IsNullOrWhiteSpace(this string me)
        {
            return string.IsNullOrWhiteSpace(me);
        }

        /// <summary>
        /// The first characters of the string, at most <paramref name="length"/>.
        /// </summary>
        public static string Left(this string me, int length)
        {
            // A length at or beyond the string's length returns the same instance; unlike
            // Truncate, a null string is not checked here.
            return me.Length <= length ? me : me.Substring(0, length);
        }

        /// <summary>
        /// Hides the text between <paramref name="padding"/> random letters on each side and puts
        /// a random letter after every <paramref name="spacing"/> characters.
        /// </summary>
        public static string Obfuscate(this string me, int padding, int spacing)
        {
            if (me == null)
                return null;

            var sb = new StringBuilder();
            AppendRandom(sb, padding);
            for (int i = 0; i < me.Length; i++)
            {
                sb.Append(me[i]);
                // A text whose length is a multiple of spacing also gets a letter after its last
                // character. For example, "abcdef" with padding 2 and spacing 3 becomes two
                // letters, "abc", a letter, "def", a letter and two more letters, 12 characters in
                // all.
                if ((i + 1) % spacing == 0)
                    AppendRandom(sb, 1);
            }
            AppendRandom(sb, padding);
            return sb.ToString();
        }

        public static string RemoveAngleBrackets(this string me)
        {
            return me?.Replace("<", string.Empty).Replace(">", string.Empty);
        }

        /// <summary>
        /// Replaces accented letters with their plain letters, e.g. "Peña" becomes "Pena".
        /// </summary>
        public static string RemoveDiacritics(this string me)
        {
            if (me == null)
                return null;

            // FormD splits an accented letter into its base letter and a combining mark, such as ñ
            // into n and a tilde. Dropping the NonSpacingMark characters removes the accent, and
            // FormC then recomposes whatever remains.
            return new string(me.Normalize(NormalizationForm.FormD)
                .Where(o => CharUnicodeInfo.GetUnicodeCategory(o) != UnicodeCategory.NonSpacingMark)
                .ToArray()).Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Replaces with a regular expression.
        /// </summary>
        public static string ReplaceEx(this string me, string pattern, string replacement)
        {
            return Regex.Replace(me, pattern, replacement);
        }

        /// <summary>
        /// Like Substring, but parts beyond the end of the string are left out instead of throwing.
        /// </summary>
        public static string SafeSubstring(this string me, int startIndex, int length = int.MaxValue)
        {
            if (me == null || startIndex >= me.Length)
                return string.Empty;
            // "abcdef".SafeSubstring(4) takes Min(int.MaxValue, 2) and returns "ef". A start at or
            // past the end returns an empty string.
            return me.Substring(startIndex, (int)Math.Min((long)length, me.Length - startIndex));
        }

        public static string[] SplitInLines(this string me, StringSplitOptions options)
        {
            // "\r\n" is listed first so that a CRLF pair splits once and does not leave an empty
            // entry between \r and \n.
            return me.Split(new[] { "\r\n", "\n", "\r" }, options);
        }

        public static bool StartsWith(this string me, char c)
        {
            return me.Length > 0 && me[0] == c;
        }

        public static string ToDefaultIfEmptyOrNull(this string me, string defaultValue)
        {
            return me.IsEmptyOrNull() ? defaultValue : me;
        }

        public static string TrimEndDigits(this string me)
        {
            // Only trailing digits go, e.g. "Item12" becomes "Item" while "1Item" stays as it is.
            return me.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
        }

        public static string Truncate(this string me, int maxLength)
        {
            return me == null || me.Length <= maxLength ? me : me.Substring(0, maxLength);
        }

        private static void AppendRandom(StringBuilder sb, int count)
        {
            for (int i = 0; i < count; i++)
                sb.Append((char)Dice.Next('A', 'Z', true));
        }
    }
}

/*
 * Converts between UTF-8 text and Base64. Null input to the string-returning methods yields null.
 * Malformed Base64 surfaces as the FormatException thrown by Convert.FromBase64String.
 */
using System;
using System.Text;

namespace IxdaTor.Util
{
    public static class Base64
    {
        public static string DecodeToString(string base64String)
        {
            if (base64String == null)
            {
                return null;
            }
            var data = Convert.FromBase64String(base64String);
            return Encoding.UTF8.GetString(data);
        }

        public static string DecodeToString(byte[] bytes)
        {
            // Encodes the bytes to Base64 and decodes them straight back, so the result is simply
            // the bytes read as UTF-8.
            return bytes != null ? DecodeToString(Convert.ToBase64String(bytes)) : null;
        }

        public static byte[] DecodeToByteArray(string base64String)
        {
            return Convert.FromBase64String(base64String);
        }

        public static string Encode(string plainText)
        {
            if (plainText == null)
            {
                return null;
            }
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }
    }
}

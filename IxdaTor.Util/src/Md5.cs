using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace IxdaTor.Util
{
    public static class Md5
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes of the text.
        /// </summary>
        public static byte[] ComputeHash(string text)
        {
            using (var md5 = MD5.Create())
                return md5.ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// The hash as 32 lowercase hexadecimal digits.
        /// </summary>
        public static string ComputeHashString(string text)
        {
            return string.Concat(ComputeHash(text).Select(o => o.ToString("x2")));
        }
    }
}

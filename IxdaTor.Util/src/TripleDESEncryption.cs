/*
 * Encrypts and decrypts text with Triple DES, either as raw bytes keyed by a pass phrase built
 * from two integers or as Base64 text keyed by a given string. Every public method ends in Encrypt
 * or DecryptToString, which both build their cipher through CreateProvider, so both sides agree on
 * key, ECB mode and PKCS7 padding. Bad Base64, bad padding or invalid UTF-8 come back as null
 * instead of an exception.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace IxdaTor.Util
{
    /// <summary>
    /// Triple DES with a key made from the MD5 hash of a pass phrase. Decryption returns null
    /// when the data was not encrypted with that pass phrase.
    /// </summary>
    public static class TripleDESEncryption
    {
        public static string DecryptByteArrayToString(this byte[] encrypted, int obfuscator0, int obfuscator1)
        {
            return encrypted == null ? null : DecryptToString(encrypted, GetPassPhrase(obfuscator0, obfuscator1));
        }

        public static SecureString DecryptStringToSecureString(string encrypted, string key, int obfuscatePadding, int obfuscateSpacing)
        {
            // Each ?. step stops at null, so a null input, bad Base64 or a wrong key all give a
            // null result before any SecureString is made.
            string value = encrypted?.DecryptStringToString(key)?.Deobfuscate(obfuscatePadding, obfuscateSpacing);
            if (value == null)
                return null;

            var secureString = new SecureString();
            foreach (char c in value)
                secureString.AppendChar(c);
            // Read-only, so code that receives the string cannot append to or change it.
            secureString.MakeReadOnly();
            return secureString;
        }

        public static string DecryptStringToString(this string encrypted, string key)
        {
            byte[] data;
            try
            {
                data = Convert.FromBase64String(encrypted);
            }
            catch (FormatException)
            {
                return null;
            }
            return DecryptToString(data, key);
        }

        public static byte[] EncryptStringToByteArray(this string plainText, int obfuscator0, int obfuscator1)
        {
            return plainText == null ? null : Encrypt(plainText, GetPassPhrase(obfuscator0, obfuscator1));
        }

        public static string EncryptStringToString(this string plainText, string key)
        {
            return Convert.ToBase64String(Encrypt(plainText, key));
        }

        private static TripleDES CreateProvider(string key)
        {
            TripleDES provider = TripleDES.Create();
            provider.Key = Md5.ComputeHash(key);
            // ECB takes no IV, so the key alone is enough to decrypt what Encrypt produced.
            provider.Mode = CipherMode.ECB;
            provider.Padding = PaddingMode.PKCS7;
            return provider;
        }

        private static string DecryptToString(byte[] data, string key)
        {
            try
            {
                // The strict UTF8Encoding throws on invalid byte sequences, and that error is an
                // ArgumentException, so a wrong key that slips past the padding check still ends
                // in null below.
                using (TripleDES provider = CreateProvider(key))
                using (ICryptoTransform decryptor = provider.CreateDecryptor())
                    return new UTF8Encoding(false, true).GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
            catch (CryptographicException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private static byte[] Encrypt(string plainText, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(plainText);
            using (TripleDES provider = CreateProvider(key))
            using (ICryptoTransform encryptor = provider.CreateEncryptor())
                return encryptor.TransformFinalBlock(data, 0, data.Length);
        }

        private static string GetPassPhrase(int obfuscator0, int obfuscator1)
        {
            // Eight uppercase hex digits per integer, e.g. 255 and 1 give "000000FF00000001";
            // negative values keep their two's-complement form, -1 giving "FFFFFFFF".
            return $"{obfuscator0:X8}{obfuscator1:X8}";
        }
    }
}

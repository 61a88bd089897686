/*
 * Encrypts and decrypts strings with TripleDES in ECB mode. The key comes from Md5.ComputeHash of
 * the password, and the ciphertext is carried as Base64. Both directions must use the same
 * password. Text is ASCII-encoded, so characters outside ASCII don't come back as they went in.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace IxdaTor.Util
{
    public static class SimpleEncryptor
    {
        public static string Decrypt(string encryptedString, string password)
        {
            // Any exception, such as invalid Base64 or a padding error from the wrong password,
            // makes this return null.
            try
            {
                using (var cryptoProvider = new TripleDESCryptoServiceProvider())
                {
                    cryptoProvider.Key = Md5.ComputeHash(password);
                    cryptoProvider.Mode = CipherMode.ECB;
                    var inputByteArray = Convert.FromBase64String(encryptedString);
                    return Encoding.ASCII.GetString(
                        cryptoProvider.CreateDecryptor().TransformFinalBlock(inputByteArray, 0, inputByteArray.Length));
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This has no catch, so failures throw here, unlike Decrypt.
        /// </summary>
        public static string Encrypt(string plainText, string password)
        {
            using (var cryptoProvider = new TripleDESCryptoServiceProvider())
            {
                cryptoProvider.Key = Md5.ComputeHash(password);
                cryptoProvider.Mode = CipherMode.ECB;
                var inputByteArray = Encoding.ASCII.GetBytes(plainText);
                return
                    Convert.ToBase64String(cryptoProvider.CreateEncryptor().
                                               TransformFinalBlock(inputByteArray, 0, inputByteArray.Length));
            }
        }
    }
}

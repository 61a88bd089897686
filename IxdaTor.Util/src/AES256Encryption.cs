/*
 * Encryption draws a random salt, derives the key from the password and that salt in CreateAes,
 * and writes salt, IV and cipher text in that order. Decryption splits the same layout apart and
 * derives the same key, so SaltSize, Iterations and the key settings must match on both sides.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace IxdaTor.Util
{
    /// <summary>
    /// AES with a 256-bit key derived from a password. The output holds a random salt and IV
    /// followed by the cipher text.
    /// </summary>
    public static class AES256Encryption
    {
        private const int SaltSize = 16;
        /// <summary>
        /// Changing this or SaltSize makes data encrypted earlier impossible to decrypt.
        /// </summary>
        private const int Iterations = 1000;

        public static string DecryptToString(byte[] data, string password)
        {
            byte[] salt = data.Take(SaltSize).ToArray();
            using (Aes aes = CreateAes(password, salt))
            {
                aes.IV = data.Skip(SaltSize).Take(aes.BlockSize / 8).ToArray();
                // AES blocks are 128 bits, so the IV is 16 bytes and the cipher text starts at
                // byte 32.
                int offset = SaltSize + aes.IV.Length;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, offset, data.Length - offset));
            }
        }

        public static byte[] EncryptToByteArray(string plainText, string password)
        {
            // A new salt per call gives a different key and output for the same text and password.
            byte[] salt = new byte[SaltSize];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(salt);

            using (Aes aes = CreateAes(password, salt))
            using (var output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] encrypted = encryptor.TransformFinalBlock(data, 0, data.Length);
                    output.Write(encrypted, 0, encrypted.Length);
                }
                return output.ToArray();
            }
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            Aes aes = Aes.Create();
            aes.KeySize = 256;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            // PBKDF2 over the password and salt yields the 32-byte key for 256-bit AES.
            using (var keyBytes = new Rfc2898DeriveBytes(password, salt, Iterations))
                aes.Key = keyBytes.GetBytes(32);
            return aes;
        }
    }
}

/*
 * XPO value converter that keeps a string property as an encrypted byte array and decrypts it on
 * load.
 */
using System;
using DevExpress.Xpo.Metadata;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class PasswordValueConverter : ValueConverter
    {
        /// <summary>
        /// The same pair is passed for encrypting and decrypting, so stored bytes are read back
        /// with the pair they were written with.
        /// </summary>
        private readonly int OBFUSCATOR_0 = 525015689;
        private readonly int OBFUSCATOR_1 = 121465973;

        public override Type StorageType => typeof(byte[]);

        public override object ConvertFromStorageType(object value)
        {
            return ((byte[])value).DecryptByteArrayToString(OBFUSCATOR_0, OBFUSCATOR_1);
        }

        public override object ConvertToStorageType(object value)
        {
            return ((string)value).EncryptStringToByteArray(OBFUSCATOR_0, OBFUSCATOR_1);
        }
    }
}

/*
 * Holds one employee's data as kept on a device: number, name, admin level, and object-typed slots
 * for card, passwords, face, picture and ten fingerprints. GetFingerprint and SetFingerprint reach
 * the fingerprint slots by building the property name from an index instead of switching over ten
 * properties.
 */
using System.Drawing;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public class DeviceEmployee
    {
        public DeviceEmployee()
        {
        }

        public DeviceEmployee(int number)
        {
            Number = number;
        }

        public DeviceEmployee(int number, string name, Image picture)
            : this(number)
        {
            Name = name;
            Picture = picture;
        }

        public object Card { get; set; }

        public object EncryptedCard { get; set; }

        public object EncryptedPassword { get; set; }

        public object Face { get; set; }

        public object Fingerprint0 { get; set; }

        public object Fingerprint1 { get; set; }

        public object Fingerprint2 { get; set; }

        public object Fingerprint3 { get; set; }

        public object Fingerprint4 { get; set; }

        public object Fingerprint5 { get; set; }

        public object Fingerprint6 { get; set; }

        public object Fingerprint7 { get; set; }

        public object Fingerprint8 { get; set; }

        public object Fingerprint9 { get; set; }

        public string Name { get; set; }

        public int Number { get; set; }

        public object Password { get; set; }

        public object Picture { get; set; }

        public UserAdminLevel UserAdminLevel { get; set; }

        public object GetFingerprint(int index)
        {
            // "Fingerprint0" with its trailing digits trimmed gives the prefix, so index 3 reaches
            // Fingerprint3; only indexes 0 to 9 name existing properties.
            return this.GetMemberValue(nameof(Fingerprint0).TrimEndDigits() + index);
        }

        public void SetFingerprint(int index, object value)
        {
            this.SetMemberValue(nameof(Fingerprint0).TrimEndDigits() + index, value);
        }
    }
}

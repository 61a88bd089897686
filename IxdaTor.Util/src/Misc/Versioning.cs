/*
 * Reports whether the running OS version is exactly 5.1, which is the version this code treats as
 * Windows XP.
 */
using System;

namespace IxdaTor.Util.Misc
{
    public class Versioning
    {
        public static bool IsWindowsXP
        {
            get { return Qualifies(Environment.OSVersion.Version, 5, 1); }
        }

        private static bool Qualifies(Version version, int major)
        {
            return (version.Major == major);
        }

        /// <summary>
        /// Major and minor must both match exactly, so 5.2 or 6.1 gives false.
        /// </summary>
        private static bool Qualifies(Version version, int major, int minor)
        {
            return Qualifies(version, major) && (version.Minor == minor);
        }
    }
}

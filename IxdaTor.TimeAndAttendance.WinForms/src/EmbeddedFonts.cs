/*
 * Supplies two DejaVu TrueType fonts as raw bytes. Each property read runs GZip.Extract on the
 * packed resource again, so callers that need the bytes repeatedly can keep the result.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class EmbeddedFonts
    {
        public static Byte[] DejaVuSans
        {
            get {
                return GZip.Extract(Properties.Resources.DejaVuSans_ttf);
            }
        }

        public static Byte[] DejaVuSansCondensed
        {
            get
            {
                return GZip.Extract(Properties.Resources.DejaVuSansCondensed_ttf);
            }
        }
    }
}

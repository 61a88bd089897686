/*
 * Returns two resources as stored: the legal text as an HTML string, and the help content as a
 * byte array. No GZip.Extract call is made here, unlike in EmbeddedFonts, so any unpacking is left
 * to the caller.
 */
using System;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class MiscellaneousResources
    {
        public static String Legal
        {
            get
            {
                return TimeAndAttendance.WinForms.Properties.Resources.HTML_Legal;
            }
        }

        public static Byte[] InHelp
        {
            get
            {
                return TimeAndAttendance.WinForms.Properties.Resources.GZIP_InHelp;
            }
        }
    }
}

/*
 * Exposes two sound clips from the project resources as Stream properties, each getter returning
 * the resource stream directly, so callers can play them without reaching into Resources.
 */
using System.IO;
using IxdaTor.TimeAndAttendance.WinForms.Properties;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class Audio
    {
        public static Stream AccessDenied
        {
            get
            {
                return Resources.Audio_AccessDenied;
            }
        }

        public static Stream NotificationCorrect
        {
            get
            {
                return Resources.Audio_NotificationCorrect;
            }
        }
    }
}

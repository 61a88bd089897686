/*
 * Exposes two icons from the project resources as static properties, each getter returning the
 * resource object directly, so callers need not reference the Resources class.
 */
using System.Drawing;
using IxdaTor.TimeAndAttendance.WinForms.Properties;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class AppIcon
    {
        public static Icon Icon
        {
            get
            {
                return Resources.Icon_TimeOffice;
            }
        }

        public static Icon TimeClock
        {
            get
            {
                return Resources.Icon_TimeClock;
            }
        }
    }
}

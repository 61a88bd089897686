using System;
namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// None is zero, which is the default when no mobile mode is set.
    /// </summary>
    [Flags]
    public enum SettingsMobileModes
    {
        None = 0x0000,
        Demo = 0x0001,
        Commercial = 0x0002,
        /// <summary>
        /// Other names the windows use for the modes above.
        /// </summary>
        Disabled = None,
        DesActivated = None,
        DemoMode = Demo,
        Control = Demo,
        Mobile2 = Commercial,
        WebServiceAndMerge = Commercial
    }
}

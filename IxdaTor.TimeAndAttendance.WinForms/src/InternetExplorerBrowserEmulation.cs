using System;
using Microsoft.Win32;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The Internet Explorer version that a program's web browser controls emulate, kept per user
    /// in the Windows registry (FEATURE_BROWSER_EMULATION).
    /// </summary>
    public static class InternetExplorerBrowserEmulation
    {
        private const string BrowserEmulationKey = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
        private const string InternetExplorerKey = @"Software\Microsoft\Internet Explorer";

        /// <summary>
        /// Makes the program named exeName (e.g. "hh.exe") render with the installed Internet
        /// Explorer version instead of the IE7 default.
        /// </summary>
        public static void SetBrowserEmulationVersion(string exeName)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(BrowserEmulationKey))
            {
                key.SetValue(exeName, (int)GetInstalledVersion(), RegistryValueKind.DWord);
            }
        }

        private static BrowserEmulationVersion GetInstalledVersion()
        {
            // IE 10 and later keep the real version in svcVersion; Version then reads 9.10...
            string version;
            using (var key = Registry.LocalMachine.OpenSubKey(InternetExplorerKey))
            {
                version = (key?.GetValue("svcVersion") ?? key?.GetValue("Version")) as string;
            }

            int.TryParse(version?.Split('.')[0], out var major);
            switch (major)
            {
                case 7: return BrowserEmulationVersion.Version7;
                case 8: return BrowserEmulationVersion.Version8;
                case 9: return BrowserEmulationVersion.Version9;
                case 10: return BrowserEmulationVersion.Version10;
                default: return major > 10 ? BrowserEmulationVersion.Version11 : BrowserEmulationVersion.Default;
            }
        }
    }
}

/*
 * Returns true unless the current process name is "devenv", ignoring case.
 */
using System.Diagnostics;

namespace IxdaTor.Util
{
    public static class Execution
    {
        public static bool IsRunMode() => !StringExtensions.EqualsIgnoreCase(Process.GetCurrentProcess().ProcessName, "devenv");
    }
}

using System.Diagnostics;

namespace IxdaTor.Util
{
    public static class Execution
    {
        public static bool IsRunMode() => !ExtensionsString.EqualsIgnoreCase(Process.GetCurrentProcess().ProcessName, "devenv");
    }
}

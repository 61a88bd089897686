using System;
using System.Diagnostics;

namespace IxdaTor.Util
{
    /// <summary>
    /// How the program is running: in a designer, as a debug build, as a service or under a
    /// developer's debugger.
    /// </summary>
    public static class Runtime
    {
        /// <summary>
        /// True for a debug build of this library.
        /// </summary>
        public static bool IsDebug()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }

        /// <summary>
        /// True when a debugger is attached.
        /// </summary>
        public static bool IsDeveloper()
        {
            return Debugger.IsAttached;
        }

        /// <summary>
        /// False inside the forms designer.
        /// </summary>
        public static bool IsRunning()
        {
            return Execution.IsRunMode();
        }

        /// <summary>
        /// True when the process has no interactive desktop, as a Windows service.
        /// </summary>
        public static bool IsService()
        {
            return !Environment.UserInteractive;
        }
    }
}

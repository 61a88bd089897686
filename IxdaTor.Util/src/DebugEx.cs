using System.Diagnostics;

namespace IxdaTor.Util
{
    public static class DebugEx
    {
        /// <summary>
        /// Writes the message with the time to the attached debug listeners; nothing in release
        /// builds.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Print(string message)
        {
            Debug.WriteLine($"{System.DateTime.Now:HH:mm:ss.fff} {message}");
        }
    }
}

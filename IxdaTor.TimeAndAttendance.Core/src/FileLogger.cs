/*
 * Writes each exception with a timestamp to Errors.log in the program's private temporary folder.
 * It swallows any error of its own, so callers need not guard the call.
 */
using System;
using System.Globalization;
using System.IO;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Appends errors to a text file in the program's temporary folder. Logging never throws.
    /// </summary>
    public static class FileLogger
    {
        private static readonly object Lock = new object();

        public static string FilePath => CustomPath.GetPathInPrivateTemporaryFolder("Errors.log");

        public static void Append(Exception exception)
        {
            if (exception == null)
                return;

            try
            {
                // The lock serialises appends from threads of this process; it does not coordinate
                // with other processes.
                lock (Lock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    // Entries are separated by a blank line, because the newline argument is used
                    // twice after the exception text.
                    File.AppendAllText(FilePath, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} {1}{2}{2}", DateTime.Now, exception, Environment.NewLine));
                }
            }
            catch
            {
            }
        }
    }
}

using System.Diagnostics;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The program's debug and trace output. With EchoFilePath set, every line is also written to
    /// that file.
    /// </summary>
    public static class DebugConsole
    {
        private static string _EchoFilePath;
        private static TraceListener EchoListener;

        /// <summary>
        /// Path of the file that echoes the output; null or empty echoes nothing. Setting another
        /// path closes the previous file.
        /// </summary>
        public static string EchoFilePath
        {
            get { return _EchoFilePath; }
            set
            {
                if (EchoListener != null)
                {
                    Trace.Listeners.Remove(EchoListener);
                    EchoListener.Dispose();
                    EchoListener = null;
                }

                _EchoFilePath = value;

                if (!string.IsNullOrEmpty(value))
                {
                    EchoListener = new TextWriterTraceListener(value);
                    Trace.Listeners.Add(EchoListener);
                    Trace.AutoFlush = true;
                }
            }
        }
    }
}

using System;
using System.Windows.Forms;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Clipboard access that survives another program holding the clipboard: writes are retried
    /// and failures never escape.
    /// </summary>
    public static class SafeClipboard
    {
        public static void SetText(string text)
        {
            SetText(null, text);
        }

        /// <summary>
        /// With an owner, a failure is shown to the user; without one it is ignored.
        /// </summary>
        public static void SetText(IWin32Window owner, string text)
        {
            try
            {
                // Ten tries 100 ms apart; the text stays on the clipboard after the program ends.
                Clipboard.SetDataObject(text ?? string.Empty, true, 10, 100);
            }
            catch (Exception ex)
            {
                if (owner != null)
                {
                    MsgBox.Alert(owner, ex);
                }
            }
        }

        /// <summary>
        /// The text on the clipboard, or defaultValue when it holds none or cannot be read.
        /// </summary>
        public static string GetText(string defaultValue)
        {
            try
            {
                return Clipboard.ContainsText() ? Clipboard.GetText() : defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}

/*
 * Shows Win32 message boxes by calling user32's MessageBox inside Task.Run, so each Show method
 * returns to its caller at once instead of waiting for the user to press OK. The three public
 * methods build the same style value from MB_OK and the icon flag that GetIconFlag picks. They
 * differ only in the owner handle they pass and the extra flag they add: MB_TOPMOST,
 * MB_SYSTEMMODAL or MB_TASKMODAL.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public class NonModalMessageBox
    {
        private const uint MB_OK = 0x00000000;
        private const uint MB_ICONINFORMATION = 0x00000040;
        private const uint MB_ICONWARNING = 0x00000030;
        private const uint MB_ICONERROR = 0x00000010;
        private const uint MB_SYSTEMMODAL = 0x00001000;
        private const uint MB_TASKMODAL = 0x00002000;
        private const uint MB_TOPMOST = 0x00040000;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOSIZE = 0x0001;

        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int MessageBox(IntPtr hWnd, string lpText, string lpCaption, uint uType);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Displays a non-modal message box (runs in a background thread).
        /// </summary>
        public static void ShowNonModal(string message, string caption = "Message", MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            // The box has no owner window, so MB_TOPMOST is what keeps it above the other windows
            // while it runs on a pool thread.
            Task.Run(() =>
            {
                uint iconFlag = GetIconFlag(icon);
                MessageBox(IntPtr.Zero, message, caption, MB_OK | iconFlag | MB_TOPMOST);
            });
        }

        /// <summary>
        /// Displays a system-modal message box (blocks all screens in Windows).
        /// </summary>
        public static void ShowSystemModal(string message, string caption = "Message", MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            Task.Run(() =>
            {
                uint iconFlag = GetIconFlag(icon);
                MessageBox(IntPtr.Zero, message, caption, MB_OK | iconFlag | MB_SYSTEMMODAL);
            });
        }

        /// <summary>
        /// parentHandle is used later on a pool thread, so the window it names has to outlive the
        /// box.
        /// </summary>
        public static void ShowTaskModal(IntPtr parentHandle, string message, string caption = "Message", MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            Task.Run(() =>
            {
                uint iconFlag = GetIconFlag(icon);
                MessageBox(parentHandle, message, caption, MB_OK | iconFlag | MB_TASKMODAL);
            });
        }

        /// <summary>
        /// Enum aliases share values, so Warning takes the Exclamation case and Error or Stop take
        /// the Hand case; None falls to the default and still gets the information icon.
        /// </summary>
        private static uint GetIconFlag(MessageBoxIcon icon)
        {
            switch (icon) {
                case MessageBoxIcon.Exclamation:
                    return MB_ICONWARNING;
                case MessageBoxIcon.Hand:
                    return MB_ICONERROR;
                default:
                    return MB_ICONINFORMATION;
            }
        }
    }
}

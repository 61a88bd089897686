/*
 * P/Invoke declarations used by the CPU-ID routine. VirtualProtect changes memory protection, and
 * CallWindowProcW calls a byte array as a window procedure, with wParam serving as a buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace IxdaTor.Util
{
    public static partial class NativeMethods
    {
        [DllImport("kernel32.dll")]
        public static extern bool VirtualProtect(byte[] lpAddress, IntPtr dwSize, int NewProtect, out int lpflOldProtect);

        [DllImport("user32.dll")]
        public static extern IntPtr CallWindowProcW(byte[] lpPrevWndFunc, IntPtr hWnd, int Msg, byte[] wParam, IntPtr lParam);
    }
}

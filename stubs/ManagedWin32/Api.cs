// Stand-in for ManagedWin32 (managed declarations of the Win32 API, not served by any registry). There is no user32
// here: window lookups find no window, hooks are not installed and messages are not sent. The callers reach the
// class Api through `using ManagedWin32;` while ManagedWin32.Api is the namespace of WindowsMessage, so the class
// stands in the global namespace.
using System;

public static class Api
{
    public const int WH_MOUSE = 7;
    public const int WM_RBUTTONDOWN = 0x0204;

    public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    public static class User32
    {
        public static IntPtr GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId) => IntPtr.Zero;

        public static IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId) => IntPtr.Zero;

        public static IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam) => IntPtr.Zero;

        public static bool UnhookWindowsHookEx(IntPtr hhk) => false;

        public static bool SetForegroundWindow(IntPtr hWnd) => false;

        public static IntPtr FindWindow(string lpClassName, string lpWindowName) => IntPtr.Zero;

        public static IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow) => IntPtr.Zero;

        public static bool GetClientRect(IntPtr hWnd, out RECT lpRect)
        {
            lpRect = default;
            return false;
        }

        public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam) => IntPtr.Zero;
    }
}

namespace ManagedWin32.Api
{
    public enum WindowsMessage
    {
        WM_KEYDOWN = 0x0100,
        WM_KEYUP = 0x0101,
        WM_CHAR = 0x0102,
        WM_LBUTTONDOWN = 0x0201,
        WM_LBUTTONUP = 0x0202,
        WM_LBUTTONDBLCLK = 0x0203
    }
}

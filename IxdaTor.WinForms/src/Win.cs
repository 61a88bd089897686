/*
 * Desktop helpers built on User32 calls. ActivateWindow waits for a process with the given name to
 * have a main window and brings that window to the foreground. RefreshTrayArea sweeps synthetic
 * mouse-move messages across the notification-area toolbars, which makes the shell re-check the
 * icons under the pointer. Errors from the native lookups are swallowed and give false or do
 * nothing.
 */
using ManagedWin32;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
namespace IxdaTor.WinForms {
  public static class Win {
    public static bool ActivateWindow(string processName, TimeSpan timeout) {
      Process process = null;
      Stopwatch sw = null;
      // The first pass only starts the stopwatch, and later passes sleep 100 ms, so the lookup
      // runs at least once even with a zero timeout. A one-second timeout allows about ten tries.
      do {
        if (sw == null) {
          sw = Stopwatch.StartNew();
        } else {
          Thread.Sleep(100);
        }
        try {
          // The first process with a non-zero main window handle wins. Exceptions from the query
          // are ignored and the loop retries.
          process = Process.GetProcessesByName(processName).Where(o => o.MainWindowHandle != IntPtr.Zero).FirstOrDefault();
        } catch {  // ignore
        }
      } while (process == null && sw.Elapsed < timeout);
      if (process == null) {
        return false;
      }
      // The result is SetForegroundWindow's own. Windows may refuse the change, in which case it
      // is false.
      return Api.User32.SetForegroundWindow(process.MainWindowHandle);
    }
    public static void RefreshTrayArea() {
      try {
        // The search walks Shell_TrayWnd, then TrayNotifyWnd, then SysPager. A missing level gives
        // a zero handle, which the next lookup receives as its parent.
        IntPtr systemTrayContainerHandle
            = Api.User32.FindWindowEx(
                Api.User32.FindWindowEx(Api.User32.FindWindow("Shell_TrayWnd", null), IntPtr.Zero, "TrayNotifyWnd", null),
                IntPtr.Zero,
                "SysPager",
                null);
        IntPtr systemTrayHandle = Api.User32.FindWindowEx(systemTrayContainerHandle, IntPtr.Zero, "ToolbarWindow32", "Notification Area");
        if (systemTrayHandle == IntPtr.Zero) {
          // When no toolbar has the first title, the other title is tried, and the overflow
          // window's toolbar is swept as well.
          systemTrayHandle = Api.User32.FindWindowEx(systemTrayContainerHandle, IntPtr.Zero, "ToolbarWindow32", "User Promoted Notification Area");
          RefreshTrayArea(
              Api.User32.FindWindowEx(
                  Api.User32.FindWindow("NotifyIconOverflowWindow", null),
                  IntPtr.Zero,
                  "ToolbarWindow32",
                  "Overflow Notification Area"));
        }
        RefreshTrayArea(systemTrayHandle);
      } catch {  // ignore
      }
    }
    private static void RefreshTrayArea(IntPtr windowHandle) {
      const uint WM_MOUSEMOVE = 0x0200;
      Api.RECT rect;
      Api.User32.GetClientRect(windowHandle, out rect);
      // The client area is swept in 5-pixel steps. The lParam holds y in the high word and x in
      // the low word, so x 10 and y 5 give (5 << 16) + 10 = 327690. SendMessage waits for each
      // message to be handled.
      for (int x = 0; x < rect.Right; x += 5) {
        for (int y = 0; y < rect.Bottom; y += 5) {
          Api.User32.SendMessage(windowHandle, WM_MOUSEMOVE, IntPtr.Zero, (IntPtr)((y << 16) + x));
        }
      }
    }
  }
}

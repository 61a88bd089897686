/*
 * Installs a WH_MOUSE hook limited to the thread that owns a form's window, and raises
 * MouseRightButtonDown on each right-button press. Handlers can cancel the press, and the click is
 * then kept from the window. InstallMouseHook does nothing while a hook handle is held.
 * UninstallMouseHook releases it.
 */
using ManagedWin32;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace IxdaTor.WinForms {
  public class MouseHook {
    IntPtr MouseHookHandle;
    /// <summary>
    /// The delegate is kept in a field so it stays reachable while native code holds a pointer to
    /// it. A local delegate could be collected.
    /// </summary>
    Api.HookProc MouseHookProcedure;
    public event EventHandler<CancelEventArgs> MouseRightButtonDown;
    public bool InstallMouseHook(Form form) {
      if (MouseHookHandle == IntPtr.Zero) {
        MouseHookProcedure = new Api.HookProc(MouseHookProc);
        // GetWindowThreadProcessId returns the id of the thread that created the form's window,
        // which limits the hook to that thread.
        IntPtr threadId = Api.User32.GetWindowThreadProcessId(new ApplicationContext(form).MainForm.Handle, IntPtr.Zero);
        MouseHookHandle = Api.User32.SetWindowsHookEx(Api.WH_MOUSE, MouseHookProcedure, IntPtr.Zero, (uint)(int)threadId);
      }
      return MouseHookHandle != IntPtr.Zero;
    }
    public IntPtr MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam) {
      const int WM_RBUTTONUP = 0x0205;
      CancelEventArgs e = null;
      // A negative nCode has to be passed on without processing, as the hook contract requires.
      if (nCode < 0) {
        return Api.User32.CallNextHookEx(MouseHookHandle, nCode, wParam, lParam);
      }
      // Only button down raises the event, so handlers run once per right click.
      if (wParam == (IntPtr)Api.WM_RBUTTONDOWN) {
        e = new CancelEventArgs();
        MouseRightButtonDown?.Invoke(this, e);
      }
      if (e == null || !e.Cancel) {
        return Api.User32.CallNextHookEx(MouseHookHandle, nCode, wParam, lParam);
      }
      // A non-zero return from a mouse hook stops the message from reaching the target window
      // procedure.
      return (IntPtr)int.MaxValue;
    }
    public bool UninstallMouseHook() {
      bool bResult = Api.User32.UnhookWindowsHookEx(MouseHookHandle);
      if (bResult) {
        // The handle is cleared only when unhooking succeeds. After a failure, InstallMouseHook
        // keeps reporting the hook as installed.
        MouseHookHandle = IntPtr.Zero;
      }
      return bResult;
    }
  }
}

/*
 * Helpers for walking a control tree and pausing painting. GetAllControls flattens every
 * descendant depth-first, GetControls returns only direct children, and the generic forms keep
 * only items of the requested type. SuspendDrawing and ResumeDrawing send WM_SETREDRAW to the
 * default window procedure and work as a pair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
  public static class WinForms
  {
    internal const int WM_SETREDRAW = 0x000B;

    public static IEnumerable<Control> GetAllControls(Control me)
      => getAllControls(me).AsEnumerable();

    public static IEnumerable<TResult> GetAllControls<TResult>(Control me)
      => getAllControls(me).OfType<TResult>();

    public static IEnumerable<Control> GetControls(Control me)
      => me.Controls.Cast<Control>();

    public static IEnumerable<TResult> GetControls<TResult>(Control me)
      => me.Controls.Cast<Control>().OfType<TResult>();

    public static void ResumeDrawing(Control me)
    {
      const int ON = 1;

      IntPtr ptrON = new IntPtr(ON);
      // A wParam of 1 turns redrawing back on without repainting, hence the Refresh call that
      // follows.
      Message message = Message.Create(me.Handle, WM_SETREDRAW, ptrON, IntPtr.Zero);
      NativeWindow window = NativeWindow.FromHandle(me.Handle);

      window.DefWndProc(ref message);

      me.Refresh();
    }

    public static void SuspendDrawing(Control me)
    {
      const int OFF = 0;

      IntPtr ptrOFF = new IntPtr(OFF);
      Message message = Message.Create(me.Handle, WM_SETREDRAW, ptrOFF, IntPtr.Zero);
      NativeWindow window = NativeWindow.FromHandle(me.Handle);

      window.DefWndProc(ref message);
    }

    static List<Control> getAllControls(Control me)
    {
      List<Control> all = new List<Control>();

      foreach (Control ctrl in me.Controls)
      {
        all.Add(ctrl);

        // Each child is added before its own children; the descent is skipped for all children
        // when me's type carries AtomControlAttribute.
        if (ctrl.HasChildren && !me.GetType().IsAttributeDefined(typeof(AtomControlAttribute)))
          all.AddRange(getAllControls(ctrl));
      }

      return all;
    }
  }
}

/*
 * Extension helpers for WinForms controls: running code on the control's UI thread, focusing a
 * control after first selecting the DevExpress tab page that holds it, walking the control tree up
 * and down, drawing one-pixel flat borders with pens taken from DrawingCache, and turning redraw
 * off and on with WM_SETREDRAW. FocusEx depends on GetContainerTabPage to reach controls on tabs
 * that are not shown. GetAllControls<TResult> and ControlGroupHelper build on the recursive
 * GetAllControls. SuspendDrawing and ResumeDrawing work as a pair: drawing stays off until
 * ResumeDrawing sends the message with wparam 1 and refreshes the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using IxdaTor.Util;
namespace IxdaTor.WinForms {
  public static class ControlExtensions {
    public static void BeginInvokeEx(this Control me, Action action) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      // BeginInvoke queues the action on the control's UI thread and returns without waiting for
      // it to run.
      me.BeginInvoke(action);
    }
    public static void DrawFlatInnerBorder(this Control me, Graphics graphics, Color color) {
      if (graphics == null) {
        throw new ArgumentNullException("graphics");
      }
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      // The size is reduced by one because DrawRectangle with a one-pixel pen covers width + 1
      // pixels. For a 100x20 control the border runs from (0,0) to (99,19), which is the last
      // visible row and column.
      graphics.DrawRectangle(DrawingCache.GetPen(color), 0, 0, me.Width - 1, me.Height - 1);
    }
    public static void DrawFlatOuterBorder(this Control control, Graphics graphics, Color color) {
      if (graphics == null) {
        throw new ArgumentNullException("graphics");
      }
      if (control == null) {
        throw new ArgumentNullException("control");
      }
      // Bounds are in the parent's coordinates, so graphics must belong to the parent. The
      // rectangle starts one pixel left of and above the control and ends at X + Width, so the
      // line sits just outside the control on every side.
      graphics.DrawRectangle(DrawingCache.GetPen(color), new Rectangle(control.Bounds.X - 1, control.Bounds.Y - 1, control.Bounds.Width + 1, control.Bounds.Height + 1));
    }
    public static void FocusEx(this Control me) {
      if (me == null) {
        return;
      }
      // XtraTabPage
      XtraTabPage tabPage = me.GetContainerTabPage();
      // The enclosing page is selected first so that a control on a page that is not shown becomes
      // visible before it is focused.
      if (tabPage != null) {
        (tabPage.Parent as XtraTabControl).SelectedTabPage = tabPage;
      }
      // fixes focus when check style is radio and control is unchecked (DevEx specific)
      if (me is CheckEdit && (me as CheckEdit).Properties.CheckStyle == DevExpress.XtraEditors.Controls.CheckStyles.Radio && !(me as CheckEdit).Checked) {
        // For an unchecked radio-style CheckEdit, focus goes to its parent and the method stops,
        // so the radio item itself never receives focus.
        if (me.Parent != null) {
          me.Parent.Focus();
        }
        return;
      }
      // normal focus
      if (me.InvokeRequired) {
        // InvokeEx blocks until the steps have run on the UI thread. Setting ActiveControl records
        // the control on its form in the same way the non-marshalled branch below does.
        me.InvokeEx(
            delegate {
              me.Select();
              me.Focus();
              Form form = me.FindForm();
              if (form != null) {
                form.ActiveControl = me;
              }
            });
      } else {
        me.Select();
        me.Focus();
        Form form = me.FindForm();
        if (form != null) {
          form.ActiveControl = me;
        }
      }
    }
    public static IEnumerable<Control> GetAllControls(this Control me) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      // Controls whose type carries AtomControlAttribute are still yielded by their parent's loop,
      // but their children are not walked. The order is depth first: each child comes before all
      // of its descendants. Because this is an iterator, the null check runs when enumeration
      // starts, not at the call.
      if (!me.GetType().IsAttributeDefined<AtomControlAttribute>()) {  // childs of atoms are not relevant
        foreach (Control child in me.Controls) {
          yield return child;
          foreach (Control grandChild in GetAllControls(child)) {  // note: recursion
            yield return grandChild;
          }
        }
      }
    }
    public static void ShowAndBringToFront(this Control me) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      me.Show();
      me.BringToFront();
    }
    public static IEnumerable<TResult> GetAllControls<TResult>(this Control me) {
      return me.GetAllControls().OfType<TResult>();  // no need for null check
    }
    public static XtraTabPage GetContainerTabPage(this Control me, int maxLevelsUp) {
      XtraTabPage tabPage = null;
      // Each pass looks for the next tab page above the one found before, so the loop runs at most
      // maxLevelsUp + 1 times. With 0 it returns the nearest page. With 1 it returns the page that
      // holds the nearest page's tab control, or the nearest page if there is none. It returns
      // null when no page is found at all.
      for (int n = 0; n <= maxLevelsUp; n++) {
        XtraTabPage nextTabPage = (tabPage ?? me).GetContainerTabPage();
        if (nextTabPage == null) {
          break;
        }
        tabPage = nextTabPage;
      }
      return tabPage;
    }
    /// <summary>
    /// The method recurses up the Parent chain. It stops with null at a Form parent, or at the top
    /// of the chain, where the null parent is passed back in and hits this check.
    /// </summary>
    public static XtraTabPage GetContainerTabPage(this Control me) {
      if (me == null) {
        return null;
      }
      if (me.Parent is Form) {
        return null;
      }
      if (me.Parent is XtraTabPage) {
        return me.Parent as XtraTabPage;
      }
      return me.Parent.GetContainerTabPage();
    }
    public static IEnumerable<Control> GetControls(this Control me) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      // Only direct children are returned, not descendants.
      return me.Controls.Cast<Control>();
    }
    public static IEnumerable<TResult> GetControls<TResult>(this Control me) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      return me.Controls.Cast<Control>().OfType<TResult>();
    }
    public static Control GetUltimateParentOrSelf(this Control me) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      // The method climbs recursively to the root. A control on a form that has no parent returns
      // that form, and a control with no parent returns itself.
      if (me.Parent != null) {
        return me.Parent.GetUltimateParentOrSelf();
      }
      return me;
    }
    public static void InvokeEx(this Control me, Action action) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      if (action == null) {
        throw new ArgumentNullException("action");
      }
      // Already on the UI thread the action runs inline, which avoids marshalling a call to the
      // current thread.
      if (me.InvokeRequired) {
        me.Invoke(action);
      } else {
        action();
      }
    }
    public static void ResumeDrawing(this Control me) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      // see http://stackoverflow.com/q/487661
      IntPtr wparam = new IntPtr(1);
      // Reading Handle creates the window handle if it does not exist yet. The message goes
      // straight to the default window procedure through NativeWindow.DefWndProc, not through the
      // control's own WndProc.
      Message message = Message.Create(me.Handle, WinForms.WM_SETREDRAW, wparam, IntPtr.Zero);
      NativeWindow window = NativeWindow.FromHandle(me.Handle);
      window.DefWndProc(ref message);
      me.Refresh();
    }
    public static void SetDefaultTabOrder(this Control control) {
      new TabOrderManager(control).SetTabOrder(TabScheme.AcrossFirst);
    }
    public static void SetEnabled(this Control me, bool enabled) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      // Controls that implement IEnabledEx get EnabledEx set instead of Enabled, so they can apply
      // the state themselves.
      if (me is IEnabledEx) {
        (me as IEnabledEx).EnabledEx = enabled;
      } else {
        me.Enabled = enabled;
      }
    }
    public static void SuspendDrawing(this Control me) {
      if (me == null) {
        throw new ArgumentNullException("me");
      }
      // see http://stackoverflow.com/q/487661
      IntPtr wparam = IntPtr.Zero;
      // A zero wparam turns redraw off. It stays off until ResumeDrawing sends 1.
      Message message = Message.Create(me.Handle, WinForms.WM_SETREDRAW, wparam, IntPtr.Zero);
      NativeWindow window = NativeWindow.FromHandle(me.Handle);
      window.DefWndProc(ref message);
    }
  }
}

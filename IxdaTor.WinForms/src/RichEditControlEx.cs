/*
 * Wraps the rich edit control as a viewer or editor whose vertical scroll bar, selection and
 * context menu follow a few extra properties. The constructor removes four shortcuts, makes the
 * simple view active and waits for the handle before subscribing to resize, selection and text
 * events. While VerticalScrollbarVisibility is Auto, resize and text changes recompute the scroll
 * bar by reading the view's scroll range through reflection. Selection changes collapse the
 * selection to the caret when DisplayOnly or AllowContentsSelection forbid it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using IxdaTor.WinForms;
using IxdaTor.Util;
using System.ComponentModel;

namespace IxdaTor.WinForms
{
  public class RichEditEx : RichEditControl
  {
    private RichEditScrollbarVisibility _VerticalScrollbarVisibility;

    /// <summary>
    /// Padding of the document inside the view.
    /// </summary>
    public Padding ActiveViewPadding
    {
      // Always reads and writes the simple view's padding, which matches the active view because
      // the constructor makes Simple active.
      get => this.Views.SimpleView.Padding;
      set => this.Views.SimpleView.Padding = value;
    }

    /// <summary>
    /// False keeps the selection collapsed to the caret, so no text can be selected or copied.
    /// </summary>
    [DefaultValue(true)]
    public bool AllowContentsSelection { get; set; }

    [DefaultValue(false)]
    public bool EnableToolTips { get; set; }

    /// <summary>
    /// Largest number of pixels (width × height) allowed for an image of the document.
    /// </summary>
    public ulong MaxAllowedImagesPixels { get; set; }


    public RichEditEx()
    {
      this.HandleCreated += new EventHandler(RichEditControlEx_HandleCreated);

      this.RemoveShortcutKey(Keys.F12, Keys.None);
      this.RemoveShortcutKey(Keys.O, Keys.Control);
      this.RemoveShortcutKey(Keys.S, Keys.Control);
      this.RemoveShortcutKey(Keys.N, Keys.Control);

      this.ActiveViewType = RichEditViewType.Simple;

      this.SetDefaultValueToProperties(MethodInfo.GetCurrentMethod().DeclaringType);
    }


    [DefaultValue(true)]
    public bool DisplayOnly
    {
      get
      {
        // True only when all three flags hold what the setter writes for true, so changing any one
        // of them by hand afterwards makes this read false.
        return ReadOnly && ShowCaretInReadOnly == false &TabStop == false;
      }

      set
      {
        ReadOnly = value;
        ShowCaretInReadOnly = !value;
        TabStop = !value;
      }
    }


    [DefaultValue(RichEditScrollbarVisibility.Auto)]
    public RichEditScrollbarVisibility VerticalScrollbarVisibility
    {
      get
      {
        return this._VerticalScrollbarVisibility;
      }

      set
      {
        // The field keeps Auto, but Options is given a computed Visible or Hidden instead, so the
        // choice can be recomputed later.
        this._VerticalScrollbarVisibility = value;

        if (value == RichEditScrollbarVisibility.Auto)
          this.SetVericalScrollBarVisibilityAutomatically();
        else
          this.Options.VerticalScrollbar.Visibility = value;
      }
    }


    protected override bool OnPopupMenu(Point point)
    {
      // The base implementation is not called, so the result depends on DisplayOnly alone.
      return DisplayOnly == false;
    }

    void RichEditControlEx_HandleCreated(object sender, EventArgs e)
    {
      // The handlers are attached only once a handle exists, so none of them runs on a control
      // without one.
      this.Resize += new EventHandler(RichEditControlEx_Resize);
      this.SelectionChanged += new EventHandler(RichEditControlEx_SelectionChanged);
      this.TextChanged += new EventHandler(RichEditControlEx_TextChanged);
    }

    void RichEditControlEx_Resize(Object sender, EventArgs e)
    {
      if (this.VerticalScrollbarVisibility == RichEditScrollbarVisibility.Auto)
        this.SetVericalScrollBarVisibilityAutomatically();
    }

    void RichEditControlEx_SelectionChanged(Object sender, EventArgs e)
    {
      // With DisplayOnly, a one-character selection that holds an image collapses to its start;
      // otherwise, when AllowContentsSelection is false, any selection collapses, e.g. start 5 and
      // length 4 become start 5 and length 0.
      if (this.DisplayOnly && this.Document.Selection.Length == 1 && this.Document.Images.Get(this.Document.Selection).Any())
        this.Document.Selection = this.Document.CreateRange(this.Document.Selection.Start, 0);
      else if (this.AllowContentsSelection == false && this.Document.Selection.Length > 0)
        this.Document.Selection = this.Document.CreateRange(this.Document.Selection.Start, 0);
    }

    void RichEditControlEx_TextChanged(Object sender, EventArgs e)
    {
      if (this.VerticalScrollbarVisibility == RichEditScrollbarVisibility.Auto)
        this.SetVericalScrollBarVisibilityAutomatically();
    }

    void SetVericalScrollBarVisibilityAutomatically()
    {
      // Without a handle nothing changes; the Resize and TextChanged handlers repeat the
      // calculation later.
      if (this.IsHandleCreated == false)
        return;

      const BindingFlags PRIVATE_INSTANCE_PROPERTY = (BindingFlags.NonPublic | BindingFlags.Instance);
      // The scroll bar is found by name as a non-public property of the active view's control; if
      // no such property exists, the visibility is left as it is.
      PropertyInfo pi = this.ActiveView.Control.GetType().GetProperty("VerticalScrollBar", PRIVATE_INSTANCE_PROPERTY);

      if (pi != null)
      {
        ScrollBarBase vScrollBar = (ScrollBarBase)pi.GetValue(this.ActiveView.Control, null);
        // Shows the bar only when the scroll range exceeds the control's height, e.g. Maximum 900
        // against Height 600 gives Visible, and Maximum 500 gives Hidden.
        this.Options.VerticalScrollbar.Visibility = vScrollBar.Maximum > this.Height ? RichEditScrollbarVisibility.Visible : RichEditScrollbarVisibility.Hidden;
      }
    }
  }
}

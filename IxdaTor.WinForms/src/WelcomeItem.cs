/*
 * A card showing an icon, a title and a subtitle, stacked top-down in that order because the icon
 * is added last and docks first. Clicks on any of these three parts are re-raised as this
 * control's Click, but only while Clickable is set. Disabling the card recolors the title and
 * subtitle with the skin's disabled text color. LeftBorder draws a gray line down the left edge.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IxdaTor.Util;
using Control = System.Windows.Forms.Control;
using Padding = System.Windows.Forms.Padding;

namespace IxdaTor.WinForms
{
public partial class WelcomeItem : UserControl
{
public WelcomeItem() : base()
{
InitializeComponent();
SetStyle(ControlStyles.ResizeRedraw, true);
SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
// Runs after InitializeComponent so it acts on the already built child controls.
this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
}
public WelcomeItem(System.Drawing.Image icon, string title, string subtitle) : this()
{
Icon = icon;
Title = title;
Subtitle = subtitle;
}
[System.ComponentModel.DefaultValue(true)]
public bool Clickable
{
get
{
// No field backs this value; it is read back from the icon's cursor, so setting that cursor
// elsewhere changes the result.
return pictureEditIcon.Cursor == Cursors.Hand;
}
set
{
var c = value ? Cursors.Hand : Cursors.Default;
pictureEditIcon.Cursor = c;
labelControlTitle.Cursor = c;
labelControlText.Cursor = c;
}
}
public int ContentsHeight
{
get
{
// A hidden icon adds nothing. With the designer sizes this is 60+38+16=114, or 54 without the
// icon. WelcomeViewer uses it to center cards vertically.
return (pictureEditIcon.Visible ? pictureEditIcon.Height : 0) + this.labelControlTitle.Height + this.labelControlText.Height;
}
}
public System.Drawing.Image Icon
{
get
{
return this.pictureEditIcon.Image;
}
set
{
this.pictureEditIcon.Image = value;
}
}
public bool IconVisible
{
get
{
return this.pictureEditIcon.Visible;
}
set
{
this.pictureEditIcon.Visible = value;
}
}
private bool _LeftBorder;
public bool LeftBorder
{
get
{
return this._LeftBorder;
}
set
{
this._LeftBorder = value;
// Repaint is needed because the border is drawn only in OnPaint.
this.Invalidate();
}
}
public string Subtitle
{
get
{
return this.labelControlText.Text;
}
set
{
this.labelControlText.Text = value;
}
}
public string Title
{
get
{
return this.labelControlTitle.Text;
}
set
{
this.labelControlTitle.Text = value;
}
}
protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
{
base.OnPaint(e);
if (LeftBorder)
e?.Graphics.DrawLine(DrawingCache.GetPen(System.Drawing.Color.FromArgb(222, 222, 222)), 0, 0, 0, Height);
}
private void Me_EnabledChanged(object sender, EventArgs e)
{
// The enabled title color is the same blue the designer sets.
this.labelControlTitle.ForeColor = this.Enabled ? System.Drawing.Color.FromArgb(0, 135, 194) : SkinHelper.DisabledTextColor;
this.labelControlText.ForeColor = this.Enabled ? SkinHelper.ControlTextColor : SkinHelper.DisabledTextColor;
}
private void Something_Click(object sender, EventArgs e)
{
// Keeps non-clickable cards from raising Click at all.
if (Clickable)
this.OnClick(e);
}
}
}

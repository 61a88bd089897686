/*
 * A container with a tip label docked at the top, whose Text is the label's text. The label draws
 * a one-pixel divider under itself and hides when the control is too small for its text. Whenever
 * a child is added, the label is moved to the end of the child order.
 */
using System;
using System.Windows.Forms;

namespace IxdaTor.WinForms
{
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
public partial class TippedContainer : UserControl
{
public TippedContainer() : base()
{
InitializeComponent();
this.Resize += Me_Resize;
this.labelControlTip.Paint += labelControlTip_Paint;
}

public override string Text
{
get
{
return this.labelControlTip.Text;
}
set
{
this.labelControlTip.Text = value;
}
}
private void labelControlTip_Paint(object sender, PaintEventArgs e)
{
// The divider is drawn on the label's last pixel row so it stays inside its bounds.
e.Graphics.DrawLine(DrawingCache.GetPen(SkinHelper.ControlDarkerColor), 0, this.labelControlTip.Height - 1, this.labelControlTip.Width, this.labelControlTip.Height - 1);
}
private void Me_Resize(object sender, EventArgs e)
{
// The label stays visible only while the area exceeds text length × char width² × 4. For example,
// 20 characters at width 8 need more than 5120 px², so a 100×50 control hides it.
this.labelControlTip.Visible = this.Width * this.Height > this.labelControlTip.Text.Length * SkinHelper.LargestCharWidthF * SkinHelper.LargestCharWidthF * 4;
}
private void TippedContainer_ControlAdded(object sender, ControlEventArgs e)
{
// The last control in the collection is docked first, so this keeps the tip on the top edge above
// newly added docked children.
this.Controls.SetChildIndex(this.labelControlTip, this.Controls.Count);
}
}
}

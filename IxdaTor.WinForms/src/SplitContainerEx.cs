/*
 * Wraps a bar-topped panel whose free split panel holds a nested SplitContainer, and swaps which
 * half of that container is shown: one Instructor instance in the first half, or the other content
 * in the second. ShowInstructor moves the instructor in and collapses the second half.
 * HideInstructor only flips the collapse back. Instructor button clicks are re-raised as
 * InstructorButtonClick with this control as sender.
 */
using System;
using DevExpress.XtraEditors;

namespace IxdaTor.WinForms
{
public partial class SplitContainerEx : PanelWithBars
{
private readonly Instructor _Instructor;
public SplitContainerEx() : base()
{
InitializeComponent();
_Instructor = new Instructor { Dock = System.Windows.Forms.DockStyle.Fill };
_Instructor.ButtonClick += Instructor_ButtonClick;
}
protected Instructor Instructor
{
get
{
return _Instructor;
}
}
private void Instructor_ButtonClick(object sender, EventArgs e)
{
OnInstructorButtonClick(System.EventArgs.Empty);
}
public event System.EventHandler InstructorButtonClick;
public void HideInstructor()
{
((System.Windows.Forms.SplitContainer)FreePanel.Controls[0]).Panel1Collapsed = true;
((System.Windows.Forms.SplitContainer)FreePanel.Controls[0]).Panel2Collapsed = false;
}
public void ShowInstructor()
{
// A control can have only one parent, so the instructor is detached from wherever it was before
// being added again.
if (_Instructor.Parent != null) {
_Instructor.Parent.Controls.Remove(_Instructor);
}
// Assumes the free panel's first child is the nested SplitContainer built by the designer.
var spc = (System.Windows.Forms.SplitContainer)FreePanel.Controls[0];
spc.Panel1.Controls.Add(_Instructor);
spc.Panel1Collapsed = false;
spc.Panel2Collapsed = true;
}
protected virtual void OnInstructorButtonClick(System.EventArgs e)
{
if (InstructorButtonClick != null)
InstructorButtonClick(this, e);
}
/// <summary>
/// With both panels visible, this is the panel that is not fixed. The designer fixes Panel2, so
/// this is Panel1 holding splitContainerFirst. If only one panel is visible, that panel is used.
/// </summary>
private SplitGroupPanel FreePanel
{
get
{
if (splitContainerControlMain.PanelVisibility == SplitPanelVisibility.Both)
return splitContainerControlMain.FixedPanel == SplitFixedPanel.Panel1 ? splitContainerControlMain.Panel2 : splitContainerControlMain.Panel1;
else if (splitContainerControlMain.PanelVisibility == SplitPanelVisibility.Panel1)
return splitContainerControlMain.Panel1;
else
return splitContainerControlMain.Panel2;
}
}
}
}

namespace IxdaTor.WinForms
{
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

partial class TippedContainer
{
#region Component Designer generated code
/// <summary> 
/// Required designer variable.
/// </summary>
private System.ComponentModel.IContainer components = null;
/// <summary> 
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
{
components.Dispose();
}
base.Dispose(disposing);
}

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TippedContainer));
this.labelControlTip = new DevExpress.XtraEditors.LabelControl();
this.SuspendLayout();
// 
// labelControlTip
// 
this.labelControlTip.Appearance.Image = (Image)resources.GetObject("lblIntervalTip.Appearance.Image");
this.labelControlTip.AutoSizeMode = LabelAutoSizeMode.Vertical;
this.labelControlTip.Dock = DockStyle.Top;
this.labelControlTip.ImageAlignToText = ImageAlignToText.LeftCenter;
this.labelControlTip.Location = new System.Drawing.Point(0, 0);
this.labelControlTip.Name = "labelControlTip";
this.labelControlTip.Padding = new Padding(5);
this.labelControlTip.Size = new Size(320, 30);
this.labelControlTip.TabIndex = 16;
this.labelControlTip.Text = "#Tip";
// 
// TippedContainer
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
this.AutoScaleMode = AutoScaleMode.Font;
this.Controls.Add(this.labelControlTip);
this.Name = "TippedContainer";
this.Size = new Size(320, 240);
this.ControlAdded += this.TippedContainer_ControlAdded;
this.ResumeLayout(false);
}

/// <summary>
/// Internal and docked to the top. TippedContainer_ControlAdded keeps it last in Controls, so later
/// children dock below it.
/// </summary>
internal LabelControl labelControlTip;
#endregion
}
}

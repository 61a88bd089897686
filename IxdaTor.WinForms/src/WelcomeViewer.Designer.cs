namespace IxdaTor.WinForms
{
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using IxdaTor.Util;
using Control = System.Windows.Forms.Control;

partial class WelcomeViewer
{
#region Windows Form Designer generated code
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
this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
this.labelControlBottom = new DevExpress.XtraEditors.LabelControl();
this.SuspendLayout();
// 
// tableLayoutPanelMain
// 
this.tableLayoutPanelMain.ColumnCount = 1;
this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 640f));
this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
this.tableLayoutPanelMain.RowCount = 1;
this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
this.tableLayoutPanelMain.Size = new System.Drawing.Size(640, 470);
this.tableLayoutPanelMain.TabIndex = 9;
// 
// labelControlBottom
// 
this.labelControlBottom.AllowHtmlString = true;
this.labelControlBottom.Appearance.BackColor = System.Drawing.Color.White;
this.labelControlBottom.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
this.labelControlBottom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
this.labelControlBottom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
this.labelControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
this.labelControlBottom.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
this.labelControlBottom.Location = new System.Drawing.Point(0, 470);
this.labelControlBottom.Name = "labelControlBottom";
this.labelControlBottom.Padding = new System.Windows.Forms.Padding(5);
this.labelControlBottom.Size = new System.Drawing.Size(640, 10);
this.labelControlBottom.TabIndex = 0;
this.labelControlBottom.HyperlinkClick += this.LabelControlBottom_HyperlinkClick;
// 
// WelcomeViewer
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.White;
this.Controls.Add(this.tableLayoutPanelMain);
this.Controls.Add(this.labelControlBottom);
this.Name = "WelcomeViewer";
this.Size = new System.Drawing.Size(640, 480);
this.ResumeLayout(false);
}
/// <summary>
/// Starts as one absolute 640-pixel column. AddItem adds a column per further tile and makes every
/// column a percentage.
/// </summary>
internal System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
/// <summary>
/// It is added after the table, so it docks to the bottom first and the table fills the rest.
/// </summary>
private LabelControl labelControlBottom;
#endregion
}
}

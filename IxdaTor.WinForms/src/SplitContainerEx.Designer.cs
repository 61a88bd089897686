namespace IxdaTor.WinForms
{
using System.ComponentModel;
using System.Windows.Forms;

partial class SplitContainerEx
{
#region Component Designer generated code
/// <summary>Required designer variable.</summary>
private System.ComponentModel.IContainer components = null;
/// <summary> 
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
{
if (disposing && (this.components != null)) {
this.components.Dispose();
}
base.Dispose(disposing);
}

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
this.splitContainerControlMain = new DevExpress.XtraEditors.SplitContainerControl();
this.splitContainerFirst = new System.Windows.Forms.SplitContainer();
this.splitContainerLast = new System.Windows.Forms.SplitContainer();
((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
this.panelMain.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).BeginInit();
this.splitContainerControlMain.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.splitContainerFirst)).BeginInit();
this.splitContainerFirst.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.splitContainerLast)).BeginInit();
this.splitContainerLast.SuspendLayout();
this.SuspendLayout();
// 
// barTop
// 
this.barTop.OptionsBar.AllowCollapse = true;
this.barTop.OptionsBar.AllowQuickCustomization = false;
this.barTop.OptionsBar.DisableCustomization = true;
this.barTop.OptionsBar.DrawBorder = false;
this.barTop.OptionsBar.UseWholeRow = true;
// 
// panelMain
// 
this.panelMain.Controls.Add(this.splitContainerControlMain);
// 
// splitContainerControlMain
// 
this.splitContainerControlMain.Dock = DockStyle.Fill;
this.splitContainerControlMain.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
this.splitContainerControlMain.IsSplitterFixed = true;
this.splitContainerControlMain.Location = new System.Drawing.Point(0, 0);
this.splitContainerControlMain.Name = "splitContainerControlMain";
// 
// splitContainerControlMain.Panel1
// 
this.splitContainerControlMain.Panel1.Controls.Add(this.splitContainerFirst);
this.splitContainerControlMain.Panel1.Text = "Panel1";
// 
// splitContainerControlMain.Panel2
// 
this.splitContainerControlMain.Panel2.Controls.Add(this.splitContainerLast);
this.splitContainerControlMain.Panel2.Text = "Panel2";
this.splitContainerControlMain.Size = new System.Drawing.Size(400, 373);
this.splitContainerControlMain.SplitterPosition = 113;
this.splitContainerControlMain.TabIndex = 11;
// 
// splitContainerFirst
// 
this.splitContainerFirst.Dock = DockStyle.Fill;
this.splitContainerFirst.Location = new System.Drawing.Point(0, 0);
this.splitContainerFirst.Name = "splitContainerFirst";
this.splitContainerFirst.Panel1Collapsed = true;
this.splitContainerFirst.Size = new System.Drawing.Size(282, 373);
this.splitContainerFirst.SplitterDistance = 37;
this.splitContainerFirst.TabIndex = 0;
// 
// splitContainerLast
// 
this.splitContainerLast.Dock = DockStyle.Fill;
this.splitContainerLast.Location = new System.Drawing.Point(0, 0);
this.splitContainerLast.Name = "splitContainerLast";
this.splitContainerLast.Panel1Collapsed = true;
this.splitContainerLast.Size = new System.Drawing.Size(113, 373);
this.splitContainerLast.SplitterDistance = 41;
this.splitContainerLast.TabIndex = 0;
// 
// SplitContainerEx
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
this.Name = "SplitContainerEx";
((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
this.panelMain.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).EndInit();
this.splitContainerControlMain.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.splitContainerFirst)).EndInit();
this.splitContainerFirst.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.splitContainerLast)).EndInit();
this.splitContainerLast.ResumeLayout(false);
this.ResumeLayout(false);
}

/// <summary>
/// Panel2 is fixed with a fixed splitter, so Panel1, holding splitContainerFirst, is the free panel
/// while both show.
/// </summary>
protected DevExpress.XtraEditors.SplitContainerControl splitContainerControlMain;
/// <summary>
/// Both inner split containers start with Panel1 collapsed, so only Panel2 shows.
/// </summary>
protected System.Windows.Forms.SplitContainer splitContainerFirst;
protected System.Windows.Forms.SplitContainer splitContainerLast;
#endregion
}
}

namespace IxdaTor.WinForms
{
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IxdaTor.Util;

partial class WelcomeItem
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
this.labelControlText = new DevExpress.XtraEditors.LabelControl();
this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
this.pictureEditIcon = new DevExpress.XtraEditors.PictureEdit();
((System.ComponentModel.ISupportInitialize)(this.pictureEditIcon.Properties)).BeginInit();
this.SuspendLayout();
// 
// labelControlText
// 
this.labelControlText.AllowHtmlString = true;
this.labelControlText.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.labelControlText.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
this.labelControlText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
this.labelControlText.Dock = System.Windows.Forms.DockStyle.Top;
this.labelControlText.Location = new System.Drawing.Point(30, 98);
this.labelControlText.Name = "labelControlText";
this.labelControlText.Size = new System.Drawing.Size(260, 16);
this.labelControlText.TabIndex = 5;
this.labelControlText.Text = "#Subtitle";
this.labelControlText.Click += this.Something_Click;
// 
// labelControlTitle
// 
this.labelControlTitle.Appearance.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.labelControlTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 135, 194);
this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
this.labelControlTitle.Location = new System.Drawing.Point(30, 60);
this.labelControlTitle.Name = "labelControlTitle";
this.labelControlTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
this.labelControlTitle.Size = new System.Drawing.Size(260, 38);
this.labelControlTitle.TabIndex = 4;
this.labelControlTitle.Text = "#Title";
this.labelControlTitle.Click += this.Something_Click;
// 
// pictureEditIcon
// 
this.pictureEditIcon.Dock = System.Windows.Forms.DockStyle.Top;
this.pictureEditIcon.Location = new System.Drawing.Point(30, 0);
this.pictureEditIcon.Name = "pictureEditIcon";
this.pictureEditIcon.Properties.AllowFocused = false;
this.pictureEditIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
this.pictureEditIcon.Properties.Appearance.Options.UseBackColor = true;
this.pictureEditIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
this.pictureEditIcon.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopCenter;
this.pictureEditIcon.Size = new System.Drawing.Size(260, 60);
this.pictureEditIcon.TabIndex = 6;
this.pictureEditIcon.Click += this.Something_Click;
// 
// WelcomeItem
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.White;
this.Controls.Add(this.labelControlText);
this.Controls.Add(this.labelControlTitle);
this.Controls.Add(this.pictureEditIcon);
this.Name = "WelcomeItem";
this.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
this.Size = new System.Drawing.Size(320, 240);
this.EnabledChanged += this.Me_EnabledChanged;
((System.ComponentModel.ISupportInitialize)(this.pictureEditIcon.Properties)).EndInit();
this.ResumeLayout(false);
}

/// <summary>
/// Internal so WelcomeViewer can set fonts. Added as text, title, icon; the last added docks first,
/// so the tile stacks icon, title, text from the top.
/// </summary>
internal LabelControl labelControlText;
internal LabelControl labelControlTitle;
internal PictureEdit pictureEditIcon;
#endregion
}
}

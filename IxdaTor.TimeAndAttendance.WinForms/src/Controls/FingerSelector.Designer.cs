using System.ComponentModel;

namespace IxdaTor.TimeAndAttendance.WinForms.Controls
{
  partial class FingerSelector
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
      this.pictureBoxRight = new System.Windows.Forms.PictureBox();
      this.labelControlFingerName = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBoxLeft
      // 
      this.pictureBoxLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.pictureBoxLeft.Location = new System.Drawing.Point(0, 0);
      this.pictureBoxLeft.Name = "pictureBoxLeft";
      this.pictureBoxLeft.Size = new System.Drawing.Size(100, 191);
      this.pictureBoxLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBoxLeft.TabIndex = 0;
      this.pictureBoxLeft.TabStop = false;
      this.pictureBoxLeft.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBoxLeft_MouseClick);
      this.pictureBoxLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBoxLeft_MouseMove);
      // 
      // pictureBoxRight
      // 
      this.pictureBoxRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.pictureBoxRight.Location = new System.Drawing.Point(397, 0);
      this.pictureBoxRight.Name = "pictureBoxRight";
      this.pictureBoxRight.Size = new System.Drawing.Size(100, 191);
      this.pictureBoxRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBoxRight.TabIndex = 1;
      this.pictureBoxRight.TabStop = false;
      this.pictureBoxRight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBoxRight_MouseClick);
      this.pictureBoxRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBoxRight_MouseMove);
      // 
      // labelControlFingerName
      // 
      this.labelControlFingerName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelControlFingerName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlFingerName.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelControlFingerName.Location = new System.Drawing.Point(100, 0);
      this.labelControlFingerName.Name = "labelControlFingerName";
      this.labelControlFingerName.Size = new System.Drawing.Size(297, 13);
      this.labelControlFingerName.TabIndex = 2;
      this.labelControlFingerName.Text = "￼";
      // 
      // FingerSelector
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelControlFingerName);
      this.Controls.Add(this.pictureBoxRight);
      this.Controls.Add(this.pictureBoxLeft);
      this.Name = "FingerSelector";
      this.Size = new System.Drawing.Size(497, 191);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private System.Windows.Forms.PictureBox pictureBoxLeft;
    private System.Windows.Forms.PictureBox pictureBoxRight;
    private DevExpress.XtraEditors.LabelControl labelControlFingerName;
  }
}

using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms.Controls
{
  partial class TimeZoneComboBox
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
      this.components = new System.ComponentModel.Container();
      this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
      this.labelControlLocalTime = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxExTimeZone = new IxdaTor.WinForms.ComboBoxEx();
      this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemTimeZone = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.timerSecondHand = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
      this.layoutControlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxExTimeZone.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeZone)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControlMain
      // 
      this.layoutControlMain.AutoSize = true;
      this.layoutControlMain.Controls.Add(this.labelControlLocalTime);
      this.layoutControlMain.Controls.Add(this.comboBoxExTimeZone);
      this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Top;
      this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
      this.layoutControlMain.Name = "layoutControlMain";
      this.layoutControlMain.Root = this.layoutControlGroupMain;
      this.layoutControlMain.Size = new System.Drawing.Size(457, 41);
      this.layoutControlMain.TabIndex = 0;
      this.layoutControlMain.Text = "layoutControl1";
      this.layoutControlMain.Resize += new System.EventHandler(this.LayoutControlMain_Resize);
      // 
      // labelControlLocalTime
      // 
      this.labelControlLocalTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlLocalTime.Location = new System.Drawing.Point(2, 26);
      this.labelControlLocalTime.Name = "labelControlLocalTime";
      this.labelControlLocalTime.Size = new System.Drawing.Size(453, 13);
      this.labelControlLocalTime.StyleController = this.layoutControlMain;
      this.labelControlLocalTime.TabIndex = 5;
      // 
      // comboBoxExTimeZone
      // 
      this.comboBoxExTimeZone.Location = new System.Drawing.Point(138, 2);
      this.comboBoxExTimeZone.Name = "comboBoxExTimeZone";
      this.comboBoxExTimeZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxExTimeZone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxExTimeZone.Size = new System.Drawing.Size(317, 20);
      this.comboBoxExTimeZone.StyleController = this.layoutControlMain;
      this.comboBoxExTimeZone.TabIndex = 4;
      this.comboBoxExTimeZone.SetValueError += new System.EventHandler<System.ComponentModel.HandledEventArgs>(this.ComboBoxExTimeZone_SetValueError);
      this.comboBoxExTimeZone.SelectedIndexChanged += new System.EventHandler(this.ComboBoxExTimeZone_SelectedIndexChanged);
      // 
      // layoutControlGroupMain
      // 
      this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroupMain.GroupBordersVisible = false;
      this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTimeZone,
            this.layoutControlItem2});
      this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroupMain.Name = "layoutControlGroupMain";
      this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroupMain.Size = new System.Drawing.Size(457, 41);
      this.layoutControlGroupMain.TextVisible = false;
      // 
      // layoutControlItemTimeZone
      // 
      this.layoutControlItemTimeZone.Control = this.comboBoxExTimeZone;
      this.layoutControlItemTimeZone.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemTimeZone.Name = "layoutControlItemTimeZone";
      this.layoutControlItemTimeZone.Size = new System.Drawing.Size(457, 24);
      this.layoutControlItemTimeZone.TextSize = new System.Drawing.Size(133, 13);
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.labelControlLocalTime;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(457, 17);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // timerSecondHand
      // 
      this.timerSecondHand.Enabled = true;
      this.timerSecondHand.Interval = 1000;
      this.timerSecondHand.Tick += new System.EventHandler(this.TimerClock_Tick);
      // 
      // TimeZoneComboBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.layoutControlMain);
      this.Name = "TimeZoneComboBox";
      this.Size = new System.Drawing.Size(457, 89);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
      this.layoutControlMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxExTimeZone.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeZone)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private LayoutControl layoutControlMain;
    private LayoutControlGroup layoutControlGroupMain;
    private IxdaTor.WinForms.ComboBoxEx comboBoxExTimeZone;
    private LayoutControlItem layoutControlItemTimeZone;
    private DevExpress.XtraEditors.LabelControl labelControlLocalTime;
    private LayoutControlItem layoutControlItem2;
    private System.Windows.Forms.Timer timerSecondHand;
  }
}

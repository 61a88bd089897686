namespace IxdaTor.TimeAndAttendance.WinForms
{
  partial class ScheduleDaysVariable
  {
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
        this.labelControlDayEnd0 = new DevExpress.XtraEditors.LabelControl();
        this.dayTimePickerDayEnd0 = new IxdaTor.WinForms.DayTimePicker();
        this.dayTimePickerDayEnd1 = new IxdaTor.WinForms.DayTimePicker();
        this.dayTimePickerDayEnd2 = new IxdaTor.WinForms.DayTimePicker();
        this.dayTimePickerDayEnd3 = new IxdaTor.WinForms.DayTimePicker();
        this.dayTimePickerDayEnd4 = new IxdaTor.WinForms.DayTimePicker();
        this.dayTimePickerDayEnd5 = new IxdaTor.WinForms.DayTimePicker();
        this.dayTimePickerDayEnd6 = new IxdaTor.WinForms.DayTimePicker();
        this.labelControlDayEnd1 = new DevExpress.XtraEditors.LabelControl();
        this.labelControlDayEnd2 = new DevExpress.XtraEditors.LabelControl();
        this.labelControlDayEnd3 = new DevExpress.XtraEditors.LabelControl();
        this.labelControlDayEnd4 = new DevExpress.XtraEditors.LabelControl();
        this.labelControlDayEnd5 = new DevExpress.XtraEditors.LabelControl();
        this.labelControlDayEnd6 = new DevExpress.XtraEditors.LabelControl();
        this.labelControlHeader = new DevExpress.XtraEditors.LabelControl();
        this.tableLayoutPanelMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanelMain
        // 
        this.tableLayoutPanelMain.ColumnCount = 2;
        this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
        this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanelMain.Controls.Add(this.labelControlDayEnd0, 0, 1);
        this.tableLayoutPanelMain.Controls.Add(this.dayTimePickerDayEnd0, 1, 1);
        this.tableLayoutPanelMain.Controls.Add(this.dayTimePickerDayEnd1, 1, 2);
        this.tableLayoutPanelMain.Controls.Add(this.dayTimePickerDayEnd2, 1, 3);
        this.tableLayoutPanelMain.Controls.Add(this.dayTimePickerDayEnd3, 1, 4);
        this.tableLayoutPanelMain.Controls.Add(this.dayTimePickerDayEnd4, 1, 5);
        this.tableLayoutPanelMain.Controls.Add(this.dayTimePickerDayEnd5, 1, 6);
        this.tableLayoutPanelMain.Controls.Add(this.dayTimePickerDayEnd6, 1, 7);
        this.tableLayoutPanelMain.Controls.Add(this.labelControlDayEnd1, 0, 2);
        this.tableLayoutPanelMain.Controls.Add(this.labelControlDayEnd2, 0, 3);
        this.tableLayoutPanelMain.Controls.Add(this.labelControlDayEnd3, 0, 4);
        this.tableLayoutPanelMain.Controls.Add(this.labelControlDayEnd4, 0, 5);
        this.tableLayoutPanelMain.Controls.Add(this.labelControlDayEnd5, 0, 6);
        this.tableLayoutPanelMain.Controls.Add(this.labelControlDayEnd6, 0, 7);
        this.tableLayoutPanelMain.Controls.Add(this.labelControlHeader, 1, 0);
        this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
        this.tableLayoutPanelMain.RowCount = 8;
        this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanelMain.Size = new System.Drawing.Size(233, 200);
        this.tableLayoutPanelMain.TabIndex = 1;
        // 
        // labelControlDayEnd0
        // 
        this.labelControlDayEnd0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlDayEnd0.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControlDayEnd0.Location = new System.Drawing.Point(3, 28);
        this.labelControlDayEnd0.Name = "labelControlDayEnd0";
        this.labelControlDayEnd0.Size = new System.Drawing.Size(84, 19);
        this.labelControlDayEnd0.TabIndex = 1;
        this.labelControlDayEnd0.Text = "#Monday";
        // 
        // dayTimePickerDayEnd0
        // 
        this.dayTimePickerDayEnd0.BackColor = System.Drawing.Color.White;
        this.dayTimePickerDayEnd0.DayOfWeekVisible = true;
        this.dayTimePickerDayEnd0.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dayTimePickerDayEnd0.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.dayTimePickerDayEnd0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
        this.dayTimePickerDayEnd0.Location = new System.Drawing.Point(93, 28);
        this.dayTimePickerDayEnd0.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
        this.dayTimePickerDayEnd0.MinValue = new System.DateTime(0L);
        this.dayTimePickerDayEnd0.Name = "dayTimePickerDayEnd0";
        this.dayTimePickerDayEnd0.Size = new System.Drawing.Size(137, 19);
        this.dayTimePickerDayEnd0.TabIndex = 1;
        this.dayTimePickerDayEnd0.Value = new System.DateTime(0L);
        // 
        // dayTimePickerDayEnd1
        // 
        this.dayTimePickerDayEnd1.BackColor = System.Drawing.Color.White;
        this.dayTimePickerDayEnd1.DayOfWeekVisible = true;
        this.dayTimePickerDayEnd1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dayTimePickerDayEnd1.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.dayTimePickerDayEnd1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
        this.dayTimePickerDayEnd1.Location = new System.Drawing.Point(93, 53);
        this.dayTimePickerDayEnd1.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
        this.dayTimePickerDayEnd1.MinValue = new System.DateTime(0L);
        this.dayTimePickerDayEnd1.Name = "dayTimePickerDayEnd1";
        this.dayTimePickerDayEnd1.Size = new System.Drawing.Size(137, 19);
        this.dayTimePickerDayEnd1.TabIndex = 2;
        this.dayTimePickerDayEnd1.Value = new System.DateTime(0L);
        // 
        // dayTimePickerDayEnd2
        // 
        this.dayTimePickerDayEnd2.BackColor = System.Drawing.Color.White;
        this.dayTimePickerDayEnd2.DayOfWeekVisible = true;
        this.dayTimePickerDayEnd2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dayTimePickerDayEnd2.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.dayTimePickerDayEnd2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
        this.dayTimePickerDayEnd2.Location = new System.Drawing.Point(93, 78);
        this.dayTimePickerDayEnd2.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
        this.dayTimePickerDayEnd2.MinValue = new System.DateTime(0L);
        this.dayTimePickerDayEnd2.Name = "dayTimePickerDayEnd2";
        this.dayTimePickerDayEnd2.Size = new System.Drawing.Size(137, 19);
        this.dayTimePickerDayEnd2.TabIndex = 3;
        this.dayTimePickerDayEnd2.Value = new System.DateTime(0L);
        // 
        // dayTimePickerDayEnd3
        // 
        this.dayTimePickerDayEnd3.BackColor = System.Drawing.Color.White;
        this.dayTimePickerDayEnd3.DayOfWeekVisible = true;
        this.dayTimePickerDayEnd3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dayTimePickerDayEnd3.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.dayTimePickerDayEnd3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
        this.dayTimePickerDayEnd3.Location = new System.Drawing.Point(93, 103);
        this.dayTimePickerDayEnd3.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
        this.dayTimePickerDayEnd3.MinValue = new System.DateTime(0L);
        this.dayTimePickerDayEnd3.Name = "dayTimePickerDayEnd3";
        this.dayTimePickerDayEnd3.Size = new System.Drawing.Size(137, 19);
        this.dayTimePickerDayEnd3.TabIndex = 4;
        this.dayTimePickerDayEnd3.Value = new System.DateTime(0L);
        // 
        // dayTimePickerDayEnd4
        // 
        this.dayTimePickerDayEnd4.BackColor = System.Drawing.Color.White;
        this.dayTimePickerDayEnd4.DayOfWeekVisible = true;
        this.dayTimePickerDayEnd4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dayTimePickerDayEnd4.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.dayTimePickerDayEnd4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
        this.dayTimePickerDayEnd4.Location = new System.Drawing.Point(93, 128);
        this.dayTimePickerDayEnd4.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
        this.dayTimePickerDayEnd4.MinValue = new System.DateTime(0L);
        this.dayTimePickerDayEnd4.Name = "dayTimePickerDayEnd4";
        this.dayTimePickerDayEnd4.Size = new System.Drawing.Size(137, 19);
        this.dayTimePickerDayEnd4.TabIndex = 5;
        this.dayTimePickerDayEnd4.Value = new System.DateTime(0L);
        // 
        // dayTimePickerDayEnd5
        // 
        this.dayTimePickerDayEnd5.BackColor = System.Drawing.Color.White;
        this.dayTimePickerDayEnd5.DayOfWeekVisible = true;
        this.dayTimePickerDayEnd5.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dayTimePickerDayEnd5.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.dayTimePickerDayEnd5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
        this.dayTimePickerDayEnd5.Location = new System.Drawing.Point(93, 153);
        this.dayTimePickerDayEnd5.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
        this.dayTimePickerDayEnd5.MinValue = new System.DateTime(0L);
        this.dayTimePickerDayEnd5.Name = "dayTimePickerDayEnd5";
        this.dayTimePickerDayEnd5.Size = new System.Drawing.Size(137, 19);
        this.dayTimePickerDayEnd5.TabIndex = 0;
        this.dayTimePickerDayEnd5.Value = new System.DateTime(0L);
        // 
        // dayTimePickerDayEnd6
        // 
        this.dayTimePickerDayEnd6.BackColor = System.Drawing.Color.White;
        this.dayTimePickerDayEnd6.DayOfWeekVisible = true;
        this.dayTimePickerDayEnd6.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dayTimePickerDayEnd6.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.dayTimePickerDayEnd6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
        this.dayTimePickerDayEnd6.Location = new System.Drawing.Point(93, 178);
        this.dayTimePickerDayEnd6.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
        this.dayTimePickerDayEnd6.MinValue = new System.DateTime(0L);
        this.dayTimePickerDayEnd6.Name = "dayTimePickerDayEnd6";
        this.dayTimePickerDayEnd6.Size = new System.Drawing.Size(137, 19);
        this.dayTimePickerDayEnd6.TabIndex = 6;
        this.dayTimePickerDayEnd6.Value = new System.DateTime(0L);
        // 
        // labelControlDayEnd1
        // 
        this.labelControlDayEnd1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlDayEnd1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControlDayEnd1.Location = new System.Drawing.Point(3, 53);
        this.labelControlDayEnd1.Name = "labelControlDayEnd1";
        this.labelControlDayEnd1.Size = new System.Drawing.Size(84, 19);
        this.labelControlDayEnd1.TabIndex = 7;
        this.labelControlDayEnd1.Text = "#Tuesday";
        // 
        // labelControlDayEnd2
        // 
        this.labelControlDayEnd2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlDayEnd2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControlDayEnd2.Location = new System.Drawing.Point(3, 78);
        this.labelControlDayEnd2.Name = "labelControlDayEnd2";
        this.labelControlDayEnd2.Size = new System.Drawing.Size(84, 19);
        this.labelControlDayEnd2.TabIndex = 8;
        this.labelControlDayEnd2.Text = "#Wednesday";
        // 
        // labelControlDayEnd3
        // 
        this.labelControlDayEnd3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlDayEnd3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControlDayEnd3.Location = new System.Drawing.Point(3, 103);
        this.labelControlDayEnd3.Name = "labelControlDayEnd3";
        this.labelControlDayEnd3.Size = new System.Drawing.Size(84, 19);
        this.labelControlDayEnd3.TabIndex = 9;
        this.labelControlDayEnd3.Text = "#Thursday";
        // 
        // labelControlDayEnd4
        // 
        this.labelControlDayEnd4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlDayEnd4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControlDayEnd4.Location = new System.Drawing.Point(3, 128);
        this.labelControlDayEnd4.Name = "labelControlDayEnd4";
        this.labelControlDayEnd4.Size = new System.Drawing.Size(84, 19);
        this.labelControlDayEnd4.TabIndex = 10;
        this.labelControlDayEnd4.Text = "#Friday";
        // 
        // labelControlDayEnd5
        // 
        this.labelControlDayEnd5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlDayEnd5.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControlDayEnd5.Location = new System.Drawing.Point(3, 153);
        this.labelControlDayEnd5.Name = "labelControlDayEnd5";
        this.labelControlDayEnd5.Size = new System.Drawing.Size(84, 19);
        this.labelControlDayEnd5.TabIndex = 11;
        this.labelControlDayEnd5.Text = "#Saturday";
        // 
        // labelControlDayEnd6
        // 
        this.labelControlDayEnd6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlDayEnd6.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControlDayEnd6.Location = new System.Drawing.Point(3, 178);
        this.labelControlDayEnd6.Name = "labelControlDayEnd6";
        this.labelControlDayEnd6.Size = new System.Drawing.Size(84, 19);
        this.labelControlDayEnd6.TabIndex = 12;
        this.labelControlDayEnd6.Text = "#Sunday";
        // 
        // labelControlHeader
        // 
        this.labelControlHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControlHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControlHeader.Location = new System.Drawing.Point(93, 3);
        this.labelControlHeader.Name = "labelControlHeader";
        this.labelControlHeader.Size = new System.Drawing.Size(137, 19);
        this.labelControlHeader.TabIndex = 13;
        this.labelControlHeader.Text = "#DayEnd";
        // 
        // CtrlScheduleDaysVariable
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanelMain);
        this.Name = "CtrlScheduleDaysVariable";
        this.Size = new System.Drawing.Size(320, 240);
        this.tableLayoutPanelMain.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    internal System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    internal DevExpress.XtraEditors.LabelControl labelControlDayEnd0;
    internal IxdaTor.WinForms.DayTimePicker dayTimePickerDayEnd0;
    internal IxdaTor.WinForms.DayTimePicker dayTimePickerDayEnd1;
    internal IxdaTor.WinForms.DayTimePicker dayTimePickerDayEnd2;
    internal IxdaTor.WinForms.DayTimePicker dayTimePickerDayEnd3;
    internal IxdaTor.WinForms.DayTimePicker dayTimePickerDayEnd4;
    internal IxdaTor.WinForms.DayTimePicker dayTimePickerDayEnd5;
    internal IxdaTor.WinForms.DayTimePicker dayTimePickerDayEnd6;
    internal DevExpress.XtraEditors.LabelControl labelControlDayEnd1;
    internal DevExpress.XtraEditors.LabelControl labelControlDayEnd2;
    internal DevExpress.XtraEditors.LabelControl labelControlDayEnd3;
    internal DevExpress.XtraEditors.LabelControl labelControlDayEnd4;
    internal DevExpress.XtraEditors.LabelControl labelControlDayEnd5;
    internal DevExpress.XtraEditors.LabelControl labelControlDayEnd6;
    internal DevExpress.XtraEditors.LabelControl labelControlHeader;
  }
}

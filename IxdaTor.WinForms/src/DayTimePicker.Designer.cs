namespace IxdaTor.WinForms
{
    partial class DayTimePicker
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.textBoxExTT = new IxdaTor.WinForms.TextBoxEx();
            this.textBoxExMinute = new IxdaTor.WinForms.TwoDigitTextBox();
            this.textBoxExHour = new IxdaTor.WinForms.TwoDigitTextBox();
            this.textBoxExDayOfWeek = new IxdaTor.WinForms.TextBoxEx();
            this.SuspendLayout();
            // 
            // textBoxExTT
            // 
            this.textBoxExTT.BackColor = System.Drawing.Color.White;
            this.textBoxExTT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxExTT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.textBoxExTT.Location = new System.Drawing.Point(125, 68);
            this.textBoxExTT.Name = "textBoxExTT";
            this.textBoxExTT.ReadOnly = true;
            this.textBoxExTT.ShortcutsEnabled = false;
            this.textBoxExTT.Size = new System.Drawing.Size(30, 13);
            this.textBoxExTT.TabIndex = 12;
            this.textBoxExTT.TabStop = false;
            this.textBoxExTT.DoubleClick += new System.EventHandler(this.TextBoxExTT_DoubleClick);
            this.textBoxExTT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxExTT_KeyDown);
            // 
            // textBoxExMinute
            // 
            this.textBoxExMinute.BackColor = System.Drawing.Color.White;
            this.textBoxExMinute.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxExMinute.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxExMinute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.textBoxExMinute.Location = new System.Drawing.Point(91, 68);
            this.textBoxExMinute.MaxLength = 2;
            this.textBoxExMinute.MaxSpinValue = 59;
            this.textBoxExMinute.MaxValue = 59;
            this.textBoxExMinute.MinSpinValue = 0;
            this.textBoxExMinute.MinValue = 0;
            this.textBoxExMinute.Name = "textBoxExMinute";
            this.textBoxExMinute.ReadOnly = true;
            this.textBoxExMinute.ShortcutsEnabled = false;
            this.textBoxExMinute.Size = new System.Drawing.Size(30, 14);
            this.textBoxExMinute.TabIndex = 11;
            this.textBoxExMinute.TabStop = false;
            this.textBoxExMinute.Text = "00";
            this.textBoxExMinute.Value = 0;
            this.textBoxExMinute.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HourMinute_KeyDown);
            // 
            // textBoxExHour
            // 
            this.textBoxExHour.BackColor = System.Drawing.Color.White;
            this.textBoxExHour.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxExHour.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxExHour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.textBoxExHour.Location = new System.Drawing.Point(55, 68);
            this.textBoxExHour.MaxLength = 2;
            this.textBoxExHour.MaxSpinValue = 12;
            this.textBoxExHour.MaxValue = 23;
            this.textBoxExHour.MinSpinValue = 1;
            this.textBoxExHour.MinValue = 0;
            this.textBoxExHour.Name = "textBoxExHour";
            this.textBoxExHour.ReadOnly = true;
            this.textBoxExHour.ShortcutsEnabled = false;
            this.textBoxExHour.Size = new System.Drawing.Size(30, 14);
            this.textBoxExHour.TabIndex = 10;
            this.textBoxExHour.Text = "12";
            this.textBoxExHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxExHour.Value = 12;
            this.textBoxExHour.ValueConstrained += new System.EventHandler(this.TextBoxExHour_ValueConstrained);
            this.textBoxExHour.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HourMinute_KeyDown);
            // 
            // textBoxExDayOfWeek
            // 
            this.textBoxExDayOfWeek.BackColor = System.Drawing.Color.White;
            this.textBoxExDayOfWeek.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxExDayOfWeek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.textBoxExDayOfWeek.Location = new System.Drawing.Point(-4, 68);
            this.textBoxExDayOfWeek.Name = "textBoxExDayOfWeek";
            this.textBoxExDayOfWeek.ReadOnly = true;
            this.textBoxExDayOfWeek.ShortcutsEnabled = false;
            this.textBoxExDayOfWeek.Size = new System.Drawing.Size(53, 13);
            this.textBoxExDayOfWeek.TabIndex = 9;
            this.textBoxExDayOfWeek.TabStop = false;
            this.textBoxExDayOfWeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxExDayOfWeek.DoubleClick += new System.EventHandler(this.TextBoxExDayOfWeek_DoubleClick);
            this.textBoxExDayOfWeek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxExDayOfWeek_KeyDown);
            // 
            // DayTimePicker
            // 
            this.Controls.Add(this.textBoxExTT);
            this.Controls.Add(this.textBoxExMinute);
            this.Controls.Add(this.textBoxExHour);
            this.Controls.Add(this.textBoxExDayOfWeek);
            this.Name = "DateTimePicker";
            this.TextModified += new System.EventHandler(this.Me_TextModified);
            this.Load += new System.EventHandler(this.Me_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Me_Paint);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Me_Layout);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.Me_Validating);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal TextBoxEx textBoxExTT;
        internal TwoDigitTextBox textBoxExMinute;
        internal TwoDigitTextBox textBoxExHour;
        internal TextBoxEx textBoxExDayOfWeek;
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using IxdaTor.Util;


namespace IxdaTor.WinForms
{
	public class TimeSpanSelector : DateTimePickerBase, IValuable, IValuable<TimeSpan>
	{
		public static TimeSpan DefaultMaxValue { get; } = new TimeSpan(99, 59, 0);

		private TimeSpan _MaxValue;
		private TimeSpan _MinValue;

		public TimeSpanSelector()
		{
			this.InitializeComponent();
			this.MinValue = DefaultMinValue;
			this.MaxValue = DefaultMaxValue;
		}

		public static TimeSpan DefaultMinValue => TimeSpan.Zero;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSpan MaxValue
		{
			get => this._MaxValue;
			set
			{
				if (!value.IsBetween(DefaultMinValue, DefaultMaxValue))
					throw new OverflowException();
				this.twoDigitTextBoxHours.MaxSpinValue = (int)Math.Floor(value.TotalHours);
				this.twoDigitTextBoxHours.MaxValue = (int)Math.Floor(value.TotalHours);
				this._MaxValue = value;
				this.FixValue();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSpan MinValue
		{
			get => this._MinValue;
			set
			{
				if (!value.IsBetween(DefaultMinValue, DefaultMaxValue))
					throw new OverflowException();
				this.twoDigitTextBoxHours.MinSpinValue = (int)Math.Floor(value.TotalHours);
				this.twoDigitTextBoxHours.MinValue = (int)Math.Floor(value.TotalHours);
				this._MinValue = value;
				this.FixValue();
			}
		}

		public TimeSpan Value
		{
			get => TimeSpan.FromMinutes(this.twoDigitTextBoxHours.Value * 60 + this.twoDigitTextBoxMinutes.Value);
			set
			{
				if (value < this.MinValue) value = this.MinValue;
				if (value > this.MaxValue) value = this.MaxValue;
				this.twoDigitTextBoxHours.Value = (int)value.TotalMinutes / 60;
				this.twoDigitTextBoxMinutes.Value = (int)value.TotalMinutes % 60;
			}
		}

		public object GetValue() => this.Value;
		public void SetValue(object value) => this.Value = (TimeSpan)value;

		private void FixValue() => this.Value = this.Value;

		private void HoursMinutes_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back)
				((TwoDigitTextBox)sender).Value = 0;
		}

		private void Me_Layout(object sender, LayoutEventArgs e)
		{
			this.twoDigitTextBoxHours.Top = (this.Height - this.twoDigitTextBoxHours.Height) / 2;
			this.twoDigitTextBoxMinutes.Top = (this.Height - this.twoDigitTextBoxMinutes.Height) / 2;
			this.twoDigitTextBoxMinutes.Left = this.Width / 2 + (int)Math.Round(3.5);
			this.twoDigitTextBoxMinutes.Width = this.Width - this.twoDigitTextBoxMinutes.Left - 1;
			this.twoDigitTextBoxHours.Left = 1;
			this.twoDigitTextBoxHours.Width = this.Width / 2 - (int)Math.Round(3.5);
		}

		private void Me_Load(object sender, EventArgs e)
		{
			this.SetDefaultTabOrder();
		}

		private void Me_Paint(object sender, PaintEventArgs e)
		{
			this.DrawColon(e.Graphics, this.twoDigitTextBoxHours.Left + this.twoDigitTextBoxHours.Width + (this.twoDigitTextBoxMinutes.Left - this.twoDigitTextBoxHours.Left - this.twoDigitTextBoxHours.Width) / 2);
		}

		private void Me_Validating(object sender, CancelEventArgs e)
		{
			this.FixValue();
		}

		#region Designer code

		private IContainer components = null;
		internal TwoDigitTextBox twoDigitTextBoxMinutes;
		internal TwoDigitTextBox twoDigitTextBoxHours;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.twoDigitTextBoxMinutes = new TwoDigitTextBox();
			this.twoDigitTextBoxHours = new TwoDigitTextBox();
			this.SuspendLayout();
			//
			//twoDigitTextBoxMinutes
			//
			this.twoDigitTextBoxMinutes.BackColor = Color.White;
			this.twoDigitTextBoxMinutes.BorderStyle = BorderStyle.None;
			this.twoDigitTextBoxMinutes.Font = new Font("Tahoma", 8.25F);
			this.twoDigitTextBoxMinutes.ForeColor = Color.FromArgb(32, 31, 53);
			this.twoDigitTextBoxMinutes.Location = new Point(80, 68);
			this.twoDigitTextBoxMinutes.MaxLength = 2;
			this.twoDigitTextBoxMinutes.MaxSpinValue = 59;
			this.twoDigitTextBoxMinutes.MaxValue = 59;
			this.twoDigitTextBoxMinutes.MinSpinValue = 0;
			this.twoDigitTextBoxMinutes.MinValue = 0;
			this.twoDigitTextBoxMinutes.Name = "twoDigitTextBoxMinutes";
			this.twoDigitTextBoxMinutes.ReadOnly = true;
			this.twoDigitTextBoxMinutes.ShortcutsEnabled = false;
			this.twoDigitTextBoxMinutes.Size = new Size(30, 14);
			this.twoDigitTextBoxMinutes.TabIndex = 7;
			this.twoDigitTextBoxMinutes.TabStop = false;
			this.twoDigitTextBoxMinutes.Text = "00";
			this.twoDigitTextBoxMinutes.Value = 0;
			this.twoDigitTextBoxMinutes.KeyDown += new KeyEventHandler(this.HoursMinutes_KeyDown);
			//
			//twoDigitTextBoxHours
			//
			this.twoDigitTextBoxHours.BackColor = Color.White;
			this.twoDigitTextBoxHours.BorderStyle = BorderStyle.None;
			this.twoDigitTextBoxHours.Font = new Font("Tahoma", 8.25F);
			this.twoDigitTextBoxHours.ForeColor = Color.FromArgb(32, 31, 53);
			this.twoDigitTextBoxHours.Location = new Point(41, 68);
			this.twoDigitTextBoxHours.MaxLength = 2;
			this.twoDigitTextBoxHours.MinSpinValue = 0;
			this.twoDigitTextBoxHours.MinValue = 0;
			this.twoDigitTextBoxHours.Name = "twoDigitTextBoxHours";
			this.twoDigitTextBoxHours.ReadOnly = true;
			this.twoDigitTextBoxHours.ShortcutsEnabled = false;
			this.twoDigitTextBoxHours.Size = new Size(30, 14);
			this.twoDigitTextBoxHours.TabIndex = 6;
			this.twoDigitTextBoxHours.Text = "00";
			this.twoDigitTextBoxHours.TextAlign = HorizontalAlignment.Right;
			this.twoDigitTextBoxHours.Value = 0;
			this.twoDigitTextBoxHours.KeyDown += new KeyEventHandler(this.HoursMinutes_KeyDown);
			//
			//CtrlTimeSpan
			//
			this.Controls.Add(this.twoDigitTextBoxMinutes);
			this.Controls.Add(this.twoDigitTextBoxHours);
			this.Name = "CtrlTimeSpan";
			this.Load += new EventHandler(this.Me_Load);
			this.Paint += new PaintEventHandler(this.Me_Paint);
			this.Layout += new LayoutEventHandler(this.Me_Layout);
			this.Validating += new CancelEventHandler(this.Me_Validating);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}

/*
 * Shows a day-and-time value as four boxes: day-of-week name, 12-hour hour, minute and the AM/PM
 * designator. The Value setter splits a DateTime into the stored Day and the box contents, and the
 * getter rebuilds it from them, so the boxes plus Day are the whole state. Key and double-click
 * handlers change the day with wrap-around or flip the designator. Every set, text change and
 * validation goes through OnValueChanged, which raises ValueChanged only when the rebuilt value
 * differs from PreviousValue.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    public partial class DayTimePicker : DateTimePickerBase, IValuable, IValuable<DateTime>
    {
        public DayTimePicker()
        {
            InitializeComponent();

            // The bounds are still their default DateTime.MinValue here; PreviousValue is too, so
            // this first assignment raises no ValueChanged.
            Value = DateTime.MinValue;
            MinValue = DateTime.MinValue;
            MaxValue = DateTime.MaxValue;

            Font = SkinHelper.StandardTextEdit.Font;
            BackColor = SkinHelper.StandardTextEdit.BackColor;
            ForeColor = SkinHelper.StandardTextEdit.ForeColor;
        }

        #region Fields

        private DateTime _MaxValue;
        private DateTime _MinValue;
        /// <summary>
        /// Holds only the date; the time of day lives in the hour, minute and designator boxes.
        /// </summary>
        private DateTime Day;
        private DateTime PreviousValue;

        #endregion Fields

        #region Events

        public event EventHandler ValueChanged;

        #endregion Events

        #region Properties

        public DateTime DatePart
        {
            get
            {
                return Value.Date;
            }
        }

        public bool DayOfWeekVisible
        {
            set
            {
                textBoxExDayOfWeek.Visible = value;
            }
            get
            {
                return textBoxExDayOfWeek.Visible;
            }
        }

        public DateTime MaxValue
        {
            set
            {
                _MaxValue = value;
                // Validate runs after the bound is stored; if it leads to Validating,
                // Me_Validating reassigns Value so it passes through Delimit again with the new
                // bound.
                Validate();
            }
            get
            {
                return _MaxValue;
            }
        }

        public DateTime MinValue
        {
            set
            {
                _MinValue = value;
                Validate();
            }
            get
            {
                return _MinValue;
            }
        }

        public new DateTime Value
        {
            set
            {
                value = value.Delimit(MinValue, MaxValue);

                Day = value.Date;

                textBoxExDayOfWeek.Text = value.DayOfWeekName();
                // The "hh" format gives the 12-hour hour, so 00:30 shows as 12 and 15:30 as 03.
                textBoxExHour.Value = int.Parse(string.Format(CultureInfo.CurrentCulture, "{0:hh}", value), CultureInfo.CurrentCulture);
                textBoxExMinute.Value = value.Minute;
                textBoxExTT.Text = string.Format(CultureInfo.CurrentCulture, "{0:tt}", value);

                OnValueChanged();
            }
            get
            {
                int hour;

                // Converts back to 24 hours: 12 with AM gives 0, 12 with PM gives 12, and 3 with
                // PM gives 15. Seconds are always returned as 0.
                if (textBoxExHour.Value == 12)
                {
                    hour = IsAM ? 0 : 12;
                }
                else
                {
                    hour = textBoxExHour.Value + (IsAM ? 0 : 12);
                }
                int minute = textBoxExMinute.Value;

                return new DateTime(Day.Year, Day.Month, Day.Day, hour, minute, 0);
            }
        }

        private bool IsAM
        {
            get
            {
                // DateTime.MinValue is midnight, so its "tt" text is the current culture's AM
                // designator.
                return textBoxExTT.Text == string.Format(CultureInfo.CurrentCulture, "{0:tt}", DateTime.MinValue);
            }
        }

        #endregion Properties

        #region Methods

        public object GetValue()
        {
            return Value;
        }

        public void SetValue(object value)
        {
            // Throws on a value that is not a boxed DateTime.
            Value = (DateTime)value;
        }

        private void AddOneDay(bool negative)
        {
            // Wraps around the bounds: with MaxValue on 5 March, stepping up from 5 March gives
            // MinValue's date, and stepping down below MinValue gives MaxValue's date. The time of
            // day is kept.
            DateTime day = Value.AddDays(negative ? -1 : 1).Date;

            if (day > MaxValue.Date)
            {
                day = MinValue.Date;
            }
            if (day < MinValue.Date)
            {
                day = MaxValue.Date;
            }

            Value = day.Add(Value.TimeOfDay);
        }

        private void ChangeTT()
        {
            // Toggles: when AM is shown, formats 12:00 to get the PM designator, otherwise formats
            // midnight to get AM.
            textBoxExTT.Text = string.Format(CultureInfo.CurrentCulture, "{0:tt}", DateTime.MinValue.AddHours(IsAM ? 12 : 0));
        }

        private void HourMinute_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace resets the box to its starting value rather than deleting a digit.
            if (e.KeyCode == Keys.Back)
            {
                if (sender.Equals(textBoxExHour))
                {
                    textBoxExHour.Value = 12;
                }
                else if (sender.Equals(textBoxExMinute))
                {
                    textBoxExMinute.Value = 0;
                }
            }
        }

        private void Me_Layout(object sender, LayoutEventArgs e)
        {
            textBoxExDayOfWeek.Top = (Height - textBoxExDayOfWeek.Height) / 2;
            textBoxExHour.Top = (Height - textBoxExHour.Height) / 2;
            textBoxExMinute.Top = (Height - textBoxExMinute.Height) / 2;
            textBoxExTT.Top = (Height - textBoxExTT.Height) / 2;

            // The boxes are placed right to left: designator at the right edge, minute before it,
            // hour before that with a 7-pixel gap left for the painted colon; the day name takes
            // what remains.
            textBoxExTT.Width = (int)(SkinHelper.LargestCharWidthF * 2);
            textBoxExTT.Left = Width - textBoxExTT.Width - 1;

            textBoxExMinute.Width = (int)(SkinHelper.LargestCharWidthF * 2);
            textBoxExMinute.Left = textBoxExTT.Left - textBoxExMinute.Width;

            textBoxExHour.Width = (int)(SkinHelper.LargestCharWidthF * 2);
            textBoxExHour.Left = textBoxExMinute.Left - textBoxExHour.Width - 7;

            textBoxExDayOfWeek.Left = 1;
            textBoxExDayOfWeek.Width = textBoxExHour.Left - 1;
        }

        private void Me_Load(object sender, EventArgs e)
        {
            this.SetDefaultTabOrder();
        }

        private void Me_Paint(object sender, PaintEventArgs e)
        {
            // Centres the colon in the gap between the hour and minute boxes.
            DrawColon(e.Graphics, textBoxExHour.Left + textBoxExHour.Width + ((textBoxExMinute.Left - textBoxExHour.Left - textBoxExHour.Width) / 2));
        }

        private void Me_TextModified(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        private void Me_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reassigning pushes the value through Delimit and refreshes every box.
            Value = Value;
        }

        private void OnValueChanged()
        {
            // Comparing the rebuilt Value keeps repeated sets of the same value from raising the
            // event twice.
            if (PreviousValue != Value)
            {
                ValueChanged?.Invoke(this, EventArgs.Empty);
                PreviousValue = Value;
            }
        }

        private void TextBoxExDayOfWeek_DoubleClick(object sender, EventArgs e)
        {
            AddOneDay(false);
        }

        private void TextBoxExDayOfWeek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                AddOneDay(false);
            }
            else if (e.KeyCode == Keys.Down)
            {
                AddOneDay(true);
            }
            // All keys are swallowed, so the read-only day name changes only through Up and Down.
            e.Handled = true;
        }

        private void TextBoxExHour_ValueConstrained(object sender, EventArgs e)
        {
            // An hour other than 12 while AM is shown is switched to PM.
            if (textBoxExHour.Value != 12 && IsAM)
            {
                ChangeTT();
            }
        }

        private void TextBoxExTT_DoubleClick(object sender, EventArgs e)
        {
            ChangeTT();
        }

        private void TextBoxExTT_KeyDown(object sender, KeyEventArgs e)
        {
            string am = DateTime.MinValue.ToString("tt", CultureInfo.CurrentCulture);
            string pm = DateTime.MinValue.AddHours(12).ToString("tt", CultureInfo.CurrentCulture);

            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                ChangeTT();
            }
            else
            {
                // Typing the first letter of the other designator, in either case, switches to it;
                // typing the one already shown does nothing.
                if (!IsAM && (e.KeyValue == am.ToUpperInvariant()[0] || e.KeyValue == am.ToLower(CultureInfo.CurrentCulture)[0]))
                {
                    ChangeTT();
                }
                else if (IsAM && (e.KeyValue == pm.ToUpperInvariant()[0] || e.KeyValue == pm.ToLower(CultureInfo.CurrentCulture)[0]))
                {
                    ChangeTT();
                }
            }
            e.Handled = true;
        }

        #endregion Methods
    }
}

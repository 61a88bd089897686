using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.Administrator
{
    /// <summary>
    /// A list of hours of the day, kept in ascending order without repeats. The time edit on top
    /// takes a new hour, added with Return or the Add button; Delete or the Remove button takes
    /// the selected hour out. Only the time of day of each value counts. The inner editors are plain
    /// WinForms controls, so the data form maps only the list itself.
    /// </summary>
    public class TimeList : PanelWithBars, IValuable, IValuable<IList<DateTime>>
    {
        private readonly BarButtonItem BarButtonItemAdd;
        private readonly BarButtonItem BarButtonItemRemove;
        private readonly TimePicker DateTimePickerNew;
        private readonly ListBoxControl ListBoxControlTimes;
        private List<DateTime> Times = new List<DateTime>();

        public TimeList()
        {
            DateTimePickerNew = new TimePicker { Dock = DockStyle.Top, Format = DateTimePickerFormat.Custom, CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern, ShowUpDown = true, Value = DateTime.Today };
            DateTimePickerNew.KeyDown += DateTimePickerNew_KeyDown;
            ListBoxControlTimes = new ListBoxControl { Dock = DockStyle.Fill };
            ListBoxControlTimes.KeyDown += ListBoxControlTimes_KeyDown;
            ListBoxControlTimes.SelectedIndexChanged += (sender, e) => RefreshEnableds();
            AddControl(ListBoxControlTimes);
            AddControl(DateTimePickerNew);

            BarButtonItemAdd = AddBarButtonItem(Bitmap16x16.Add, (sender, e) => AddTime());
            BarButtonItemRemove = AddBarButtonItem(Bitmap16x16.Remove, (sender, e) => RemoveTime());
            RefreshEnableds();
        }

        /// <summary>
        /// Added hours are rounded down to a multiple of this many minutes, e.g. 10:07 becomes 10:05
        /// with 5.
        /// </summary>
        [DefaultValue(1)]
        public int MinuteResolution { get; set; } = 1;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<DateTime> Value
        {
            get => Times.ToList();
            set
            {
                Times = (value ?? new DateTime[0]).Select(o => DateTime.MinValue.Add(o.TimeOfDay)).Distinct().OrderBy(o => o).ToList();
                RefreshItems();
            }
        }

        public object GetValue() => Value;

        public void SetValue(object value) => Value = (IList<DateTime>)value;

        protected override void OnLocalize(EventArgs e)
        {
            base.OnLocalize(e);

            BarButtonItemAdd.Caption = Local.GetString("Agregar");
            BarButtonItemRemove.Caption = Local.GetString("Remover");
        }

        private void AddTime()
        {
            DateTimePickerNew.Commit();
            var timeOfDay = DateTimePickerNew.Value.TimeOfDay;
            var resolution = Math.Max(1, MinuteResolution);
            var time = DateTime.MinValue.Add(TimeSpan.FromMinutes((int)timeOfDay.TotalMinutes / resolution * resolution));
            Value = Times.Concat(new[] { time }).ToList();
            ListBoxControlTimes.SelectedIndex = Times.IndexOf(time);
        }

        private void RefreshEnableds()
        {
            BarButtonItemRemove.Enabled = ListBoxControlTimes.SelectedIndex >= 0;
        }

        private void RefreshItems()
        {
            ListBoxControlTimes.Items.Clear();
            ListBoxControlTimes.Items.AddRange(Times.Select(o => (object)o.ToString("t", CultureInfo.CurrentCulture)).ToArray());
            RefreshEnableds();
        }

        private void RemoveTime()
        {
            var index = ListBoxControlTimes.SelectedIndex;
            if (index < 0)
                return;

            Times.RemoveAt(index);
            RefreshItems();
            ListBoxControlTimes.SelectedIndex = Math.Min(index, Times.Count - 1);
        }

        private void ListBoxControlTimes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                RemoveTime();
        }

        private void DateTimePickerNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddTime();
                e.Handled = true;
            }
        }

        /// <summary>Typed characters stay in the picker; they do not reach the form as button mnemonics.</summary>
        private sealed class TimePicker : DateTimePicker
        {
            protected override bool IsInputChar(char charCode) => true;

            /// <summary>Takes in a typed hour or minute, which Mono's picker keeps pending until it loses the focus.</summary>
            internal void Commit()
            {
                if (Focused)
                    OnLostFocus(EventArgs.Empty);
            }
        }
    }
}

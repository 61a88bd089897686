/*
 * A time-zone picker with a caption that shows the approximate local time in the selected zone.
 * The combo box's value is exposed through GetValue and SetValue. The time refreshes when the
 * selection changes and on every timer tick.
 */
using System;
using System.ComponentModel;
using System.Linq;

using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using TZ = IxdaTor.TimeAndAttendance.Core.TimeZone;

namespace IxdaTor.TimeAndAttendance.WinForms.Controls
{
  [AtomControl]
  public partial class TimeZoneComboBox : UserControlEx, IValuable
  {
    public TimeZoneComboBox()
    {
      InitializeComponent();
      Populate();
    }

    public object GetValue() => comboBoxExTimeZone.Value;

    public void SetValue(object value) => comboBoxExTimeZone.Value = value;

    protected override void Localize()
    {
      base.Localize();
      layoutControlItemTimeZone.Text = "Zona horaria".GetString();
    }

    private void ComboBoxExTimeZone_SelectedIndexChanged(object sender, EventArgs e)
    {
      RefreshLocalTime();
    }

    private void ComboBoxExTimeZone_SetValueError(object sender, HandledEventArgs e)
    {
      if (e == null)
        throw new ArgumentNullException(nameof(e));
      comboBoxExTimeZone.Value = null;
      e.Handled = true;
    }

    private void LayoutControlMain_Resize(object sender, EventArgs e)
    {
      Size = layoutControlMain.Size;
    }

    private void Populate()
    {
      // The empty first item stands for no selection (a null value).
      comboBoxExTimeZone.AddItem(null, 0, string.Empty);

      // America and Europe zones without Info are dropped. Zones with an offset in the −7 h to +1
      // h band come first, then the list is sorted by offset and then by display name.
      foreach (var item in TZ.GetSupportedTimeZones("(^America\\/|^Europe\\/)").Where(o => o.Info != null).
        OrderBy(o => o.Info.BaseUtcOffset.IsBetween(TimeSpan.FromHours(-7), TimeSpan.FromHours(1)) ? 0 : 1).ThenBy(o => o.Info.BaseUtcOffset).
        ThenBy(o => o.Info.DisplayName))
      {
        comboBoxExTimeZone.AddItem(item);
      }
    }

    private void RefreshLocalTime()
    {
      // With no selection, the machine's local time is shown. A value that is not a TZ makes the
      // cast throw.
      var time = ((TZ)GetValue())?.LocalTime ?? DateTime.Now;
      labelControlLocalTime.Text = "Tiempo local aproximado".GetString();
      labelControlLocalTime.Text += ": " + time.ToLongDateString() + ", " + time.ToLongTimeString();
    }

    private void TimerClock_Tick(object sender, EventArgs e)
    {
      RefreshLocalTime();
    }
  }
}

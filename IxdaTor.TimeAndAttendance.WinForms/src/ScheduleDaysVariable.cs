/*
 * Shows one end-of-day picker per weekday, from WeekDay 0 through Saturday, and turns them into a
 * week of ScheduleDay values. Each day starts one minute after the previous day's picker value, so
 * only the end times are edited. Pickers and labels are found by name in the table layout. The
 * constructor sets defaults and bounds, OnLoad localizes the labels, and validation errors move
 * focus to the failing day's picker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Ls = IxdaTor.TimeAndAttendance.Core.Local;

namespace IxdaTor.TimeAndAttendance.WinForms
{
  [FocusableChildren]
  public partial class ScheduleDaysVariable : DevExpress.XtraEditors.XtraUserControl, IValidationErrorAware<ScheduleValidationErrorReason>
  {
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IEnumerable<ScheduleDay> Value
    {
      get
      {
        var outValue = new List<ScheduleDay>();
        for (WeekDay wd = 0; wd <= WeekDay.Saturday; wd++)
        {
          var sd = new ScheduleDay() { WeekDay = wd, Workable = false };

          // Day 0 has no earlier day in the week, so Saturday's end shifted back seven days is
          // used, which closes the week into a continuous loop.
          var prevDayEnd = sd.WeekDay > 0 ?
            DayTimePickerDayEnd(sd.WeekDay - 1).Value :
            DayTimePickerDayEnd(WeekDay.Saturday).Value.AddDays(-7);

          // A previous end at 23:59 gives a start of 00:00 the next day.
          sd.DayStart = prevDayEnd.AddMinutes(1);
          sd.DayEnd = DayTimePickerDayEnd(wd).Value;

          outValue.Add(sd);
        }
        return outValue.AsEnumerable();
      }
      set
      {
        // Only DayEnd is written, and only for the days listed; DayStart is always derived by the
        // getter.
        foreach (var scheduleDay in value)
        {
          DayTimePickerDayEnd(scheduleDay.WeekDay).Value = scheduleDay.DayEnd;
        }
      }
    }

    public ScheduleDaysVariable()
    {
      InitializeComponent();
      for (WeekDay wd = 0; wd <= WeekDay.Saturday; wd++)
      {
        DayTimePickerDayEnd(wd).Value = DbSchedule.BaseDate.AddDays((int)wd).LastMinuteOfDay();
        DayTimePickerDayEnd(wd).MinValue = DayTimePickerDayEnd(wd).Value;
        // For wd 0 the upper bound is BaseDate plus two days, less two minutes, which is 23:58 on
        // the following day.
        DayTimePickerDayEnd(wd).MaxValue = DbSchedule.BaseDate.AddDays((int)wd + 2).AddMinutes(-2);
      }
      this.BackColor = SkinHelper.WindowColor;
    }

    private IxdaTor.WinForms.DayTimePicker DayTimePickerDayEnd(WeekDay index)
    {
      // Appends the weekday number to the first picker's name with its trailing digits trimmed, so
      // the designer names must keep this numbering.
      return (IxdaTor.WinForms.DayTimePicker)tableLayoutPanelMain.Controls[dayTimePickerDayEnd0.Name.TrimEndDigits() + (int)index];
    }

    private DevExpress.XtraEditors.LabelControl LabelControlDayEnd(WeekDay index)
    {
      return (DevExpress.XtraEditors.LabelControl)tableLayoutPanelMain.Controls[labelControlDayEnd0.Name.TrimEndDigits() + (int)index];
    }

    private void Localize()
    {
      for (WeekDay wd = 0; wd <= WeekDay.Saturday; wd++)
      {
        LabelControlDayEnd(wd).Text = DbSchedule.BaseDate.AddDays((int)wd).DayOfWeekName().FirstLetterToUpper();
      }
      labelControlHeader.Text = Ls.GetString("Fin del día");
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      Localize();
      this.SetDefaultTabOrder();
    }

    public void ValidationErrorOccurred(ValidationError validationError)
    {
      // If Tag is not a ScheduleDay, the as cast gives null and the next line throws.
      Debug.Assert(validationError.Tag is ScheduleDay);

      DayTimePickerDayEnd((validationError.Tag as ScheduleDay).WeekDay).Focus();
      MsgBox.Alert(this.FindForm(), Ls.GetString("Error."));
    }
  }
}

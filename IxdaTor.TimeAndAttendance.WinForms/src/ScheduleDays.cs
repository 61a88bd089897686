using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Days of a schedule for the Schedule form: the week grid for regular and rotary schedules,
	/// the day ends for variable ones. Mapped as a whole to DbSchedule.Days; its inner controls are
	/// not mapped.
	/// </summary>
	[AtomControl]
	[FocusableChildren]
	public class ScheduleDays : DevExpress.XtraEditors.XtraUserControl, IValuable, IValidationErrorAware<ScheduleValidationErrorReason>
	{
		private readonly ScheduleDaysRegularOrRotary scheduleDaysRegularOrRotaryDays;
		private readonly ScheduleDaysVariable scheduleDaysVariableDays;
		private ScheduleTypes _ScheduleType;

		public ScheduleDays()
		{
			scheduleDaysRegularOrRotaryDays = new ScheduleDaysRegularOrRotary { Dock = DockStyle.Fill };
			scheduleDaysVariableDays = new ScheduleDaysVariable { Dock = DockStyle.Fill, Visible = false };
			Controls.Add(scheduleDaysVariableDays);
			Controls.Add(scheduleDaysRegularOrRotaryDays);
			ScheduleType = ScheduleTypes.Regular;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int RegularOrRotaryWeekCount
		{
			get { return scheduleDaysRegularOrRotaryDays.WeekCount; }
			set { scheduleDaysRegularOrRotaryDays.WeekCount = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ScheduleMealType RegularOrRotaryMealType
		{
			get { return scheduleDaysRegularOrRotaryDays.MealType; }
			set { scheduleDaysRegularOrRotaryDays.MealType = value; }
		}

		/// <summary>
		/// Shows the week grid for Regular and Rotary, the day ends for Variable.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ScheduleTypes ScheduleType
		{
			get { return _ScheduleType; }
			set
			{
				_ScheduleType = value;
				scheduleDaysRegularOrRotaryDays.Visible = IsRegularOrRotary;
				scheduleDaysVariableDays.Visible = !IsRegularOrRotary;
			}
		}

		private bool IsRegularOrRotary => (ScheduleTypes.RegularOrRotary & ScheduleType) != 0;

		public object GetValue()
		{
			return (IsRegularOrRotary ? scheduleDaysRegularOrRotaryDays.Value : scheduleDaysVariableDays.Value).ToList();
		}

		public void SetValue(object value)
		{
			// A new schedule has no days yet; the controls keep their defaults.
			if (value == null)
			{
				return;
			}

			if (IsRegularOrRotary)
			{
				scheduleDaysRegularOrRotaryDays.Value = (IEnumerable<ScheduleDay>)value;
			}
			else
			{
				scheduleDaysVariableDays.Value = (IEnumerable<ScheduleDay>)value;
			}
		}

		public void ValidationErrorOccurred(ValidationError validationError)
		{
			if (IsRegularOrRotary)
			{
				scheduleDaysRegularOrRotaryDays.ValidationErrorOccurred(validationError);
			}
			else
			{
				scheduleDaysVariableDays.ValidationErrorOccurred(validationError);
			}
		}
	}
}

/*
 * Builds a scrollable grid editor for a weekly or multi-week rotating work schedule. Each week is
 * a block of 11 rows, and each day row holds editors for workable, work start and end, meal, meal
 * start, meal end, meal duration and day end. No control is kept in a field: every accessor
 * recomputes its table cell from the week and day, so the rows that AppendWeek builds must stay in
 * step with the column indices in the accessors. Value reads the grid into ScheduleDay objects and
 * writes them back, holding an assignment until the control has been shown. WeekCount adds or
 * removes whole week blocks, MealType switches between meal time ranges, durations and no meal,
 * and ValidationErrorOccurred focuses the editor that failed and shows a localized message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using SchedulesDb = IxdaTor.TimeAndAttendance.Core.DbSchedule;

namespace IxdaTor.TimeAndAttendance.WinForms
{

	/// <summary>
	/// Grid editor for ScheduleDay values; lays its editors out through the table helpers it calls
	/// (AppendRow, AddControl, GetControlFromPosition, GetRow) and reacts to validation errors
	/// reported against its days.
	/// </summary>
	[FocusableChildren]
	public class ScheduleDaysRegularOrRotary : ScrollableTableLayoutPanel, IValidationErrorAware<ScheduleValidationErrorReason>
	{

		/// <summary>
		/// Each week uses 11 consecutive rows: one week title row, two header rows, seven day rows
		/// from Sunday to Saturday and one blank separator row. WeekCount, GetWeek and every
		/// accessor multiply or divide by this value, so it must match what AppendWeek adds.
		/// </summary>
		public const int RowsPerWeek = 11;
		/// <summary>
		/// Pixel margin at the outer left of column 0 and the outer right of column 7, also used as
		/// the week title's left padding.
		/// </summary>
		private const int BORDER_SPACE = 5;

		/// <summary>
		/// One scroll step equals one row height, and the ShownIdle handler applies any Value that
		/// was assigned before the control was shown.
		/// </summary>
		public ScheduleDaysRegularOrRotary()
		{
			this.SetDefaultValueToProperties(System.Reflection.MethodBase.GetCurrentMethod());
			LoadingMessage = Local.GetString("Inicializando, por favor espere...");
			this.ScrollBarSmallChange = this.DefaultRowHeight;
			BackgroundColor = SkinHelper.WindowColor;
			ShownIdle += Me_ShownIdle;
		}
		public event EventHandler ValueSet;

		/// <summary>
		/// Expects the error's Tag to be the failing ScheduleDay. A Reason that is not a
		/// ScheduleValidationErrorReason becomes null, so no editor is focused and the message
		/// falls back to the generic text.
		/// </summary>
		public void ValidationErrorOccurred(ValidationError validationError)
		{

			if (validationError == null)
				throw new ArgumentNullException(nameof(validationError));

			var day = (ScheduleDay)validationError.Tag;
			var errorReason = validationError.Reason as ScheduleValidationErrorReason?;

			// A week-level error focuses the workable button of weekday 0 (Sunday) in that week; a
			// day-level error focuses the editor of the failing field in that day's row.
			if (errorReason == ScheduleValidationErrorReason.WeekDoesNotContainWorkableDays)
				FocusControl(CheckButtonWorkable(day.Week, 0));
			else if (errorReason == ScheduleValidationErrorReason.InvalidWorkStart || errorReason == ScheduleValidationErrorReason.WorkStartOffLimits)
				FocusControl(DayTimePickerWorkStart(day.Week, day.WeekDay));
			else if (errorReason == ScheduleValidationErrorReason.InvalidWorkEnd || errorReason == ScheduleValidationErrorReason.WorkEndOffLimits || errorReason == ScheduleValidationErrorReason.WorkEndIsNotAfterWorkStart)
				FocusControl(DayTimePickerWorkEnd(day.Week, day.WeekDay));
			else if (errorReason == ScheduleValidationErrorReason.InvalidMeal)
				FocusControl(CheckEditMeal(day.Week, day.WeekDay));
			else if (errorReason == ScheduleValidationErrorReason.InvalidMealStart || errorReason == ScheduleValidationErrorReason.MealStartOffLimits)
				FocusControl(DayTimePickerMealStart(day.Week, day.WeekDay));
			else if (errorReason == ScheduleValidationErrorReason.InvalidMealEnd || errorReason == ScheduleValidationErrorReason.MealEndOffLimits || errorReason == ScheduleValidationErrorReason.MealEndIsNotAfterMealStart)
				FocusControl(DayTimePickerMealEnd(day.Week, day.WeekDay));
			else if (errorReason == ScheduleValidationErrorReason.DayStartOutOfRange)
				FocusControl(CheckButtonWorkable(day.Week, day.WeekDay));
			else if (errorReason == ScheduleValidationErrorReason.DayEndOutOfRange)
				FocusControl(DayTimePickerDayEnd(day.Week, day.WeekDay));
			else if (errorReason == ScheduleValidationErrorReason.MealDurationOffLimits)
				FocusControl(TimeSpanSelectorMealDuration(day.Week, day.WeekDay));

			// The line breaks become part of the localization keys and separate the location
			// prefix from the reason text in the alert.
			const string WEEK_SUFFIX = "\n\n";
			const string WEEKDAY_WEEK_SUFFIX = "\n\n";

			var weekSuffix = Local.GetString("Error en la semana {0}." + WEEK_SUFFIX);
			var weekDayWeekSuffix = Local.GetString("Error en el día {0} de la semana {1}." + WEEKDAY_WEEK_SUFFIX);
			var weekDaySuffix = Local.GetString("Error en el día {0}." + WEEKDAY_WEEK_SUFFIX);

			string reason;
			if (errorReason == ScheduleValidationErrorReason.WeekDoesNotContainWorkableDays)
				reason = Local.GetString("La semana debe contener al menos 1 día laborable.");
			else if (errorReason == ScheduleValidationErrorReason.DayStartOutOfRange)
				reason = Local.GetString("El día no puede configurarse como laborable porque forma parte del día laborable anterior.");
			else if (errorReason == ScheduleValidationErrorReason.DayEndOutOfRange)
				reason = Local.GetString("La hora de fin del día está fuera del rango permitido.");
			else if (errorReason == ScheduleValidationErrorReason.WorkStartOffLimits)
				reason = string.Format(CultureInfo.CurrentCulture, Local.GetString("La hora de entrada de trabajo debe estar entre {0} y {1}."), day.DayStart.ToString("dddd hh:mm tt", CultureInfo.CurrentCulture), day.DayEnd.ToString("dddd hh:mm tt", CultureInfo.CurrentCulture));
			else if (errorReason == ScheduleValidationErrorReason.WorkEndOffLimits)
				reason = string.Format(CultureInfo.CurrentCulture, Local.GetString("La hora de salida de trabajo debe estar entre {0} y {1}."), day.DayStart.ToString("dddd hh:mm tt", CultureInfo.CurrentCulture), day.DayEnd.ToString("dddd hh:mm tt", CultureInfo.CurrentCulture));
			else if (errorReason == ScheduleValidationErrorReason.WorkEndIsNotAfterWorkStart)
				reason = Local.GetString("La hora de salida de trabajo debe ser posterior a la hora de entrada.");
			else if (errorReason == ScheduleValidationErrorReason.MealStartOffLimits)
				reason = Local.GetString("La hora de salida a comer debe estar dentro del tiempo de trabajo.");
			else if (errorReason == ScheduleValidationErrorReason.MealEndOffLimits)
				reason = Local.GetString("La hora de regreso de comida debe estar dentro del tiempo de trabajo.");
			else if (errorReason == ScheduleValidationErrorReason.MealEndIsNotAfterMealStart)
				reason = Local.GetString("La hora de regreso de comida debe ser posterior a la hora de salida.");
			else if (errorReason == ScheduleValidationErrorReason.MealDurationOffLimits)
				reason = Local.GetString("La duración de la comida debe ser de al menos 1 minuto y estar dentro del tiempo de trabajo.");
			else
				reason = Local.GetString("Error.");

			// Location prefixes use 1-based week numbers, so week index 1 shows as week 2. With a
			// single week the week is left out, and a week-level error then gets no prefix at all.
			if (WeekCount > 1)
				if (errorReason == ScheduleValidationErrorReason.WeekDoesNotContainWorkableDays)
					reason = string.Format(CultureInfo.CurrentCulture, weekSuffix, day.Week + 1) + reason;
				else
					reason = string.Format(CultureInfo.CurrentCulture, weekDayWeekSuffix, day.Date.DayOfWeekName(), day.Week + 1) + reason;
			else if (errorReason != ScheduleValidationErrorReason.WeekDoesNotContainWorkableDays)
				reason = string.Format(CultureInfo.CurrentCulture, weekDaySuffix, day.Date.DayOfWeekName()) + reason;

			MsgBox.Alert(FindForm(), reason);
		}
		/// <summary>
		/// Meal checkbox states saved when a meal type other than None is left, keyed as week index
		/// and day name, such as "1,Monday"; restored when switching from None back to a meal type.
		/// </summary>
		private Dictionary<string, bool> LastMealCheckEdits;
		/// <summary>
		/// Value assigned before the control was shown; Me_ShownIdle applies it.
		/// </summary>
		IEnumerable<ScheduleDay> ValueHold;
		/// <summary>
		/// Reads and writes the whole schedule as 7 ScheduleDay entries per week, ordered by week
		/// and then from Sunday to Saturday.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEnumerable<ScheduleDay> Value
		{
			get
			{
				var result = new List<ScheduleDay>();
				for (int w = 0; w <= WeekCount - 1; w++)
				{
					for (var d = WeekDay.Sunday; d <= WeekDay.Saturday; d++)
					{
						var day = new ScheduleDay() { Week = w, WeekDay = d, Workable = CheckButtonWorkable(w, d).Checked };
						// Editor values are read only for workable days; a non-workable day gets
						// just a DayEnd at the last second of its date.
						if (day.Workable)
						{
							day.WorkStart = DayTimePickerWorkStart(w, d).Value;
							day.WorkEnd = DayTimePickerWorkEnd(w, d).Value;
							day.Meal = CheckEditMeal(w, d).Checked;
							// Meal start and end are read only in Time mode, and Duration mode
							// reads only the duration. With None, only the Meal flag is set.
							if (day.Meal)
								if (MealType == ScheduleMealType.Time)
								{
									day.MealStart = DayTimePickerMealStart(w, d).Value;
									day.MealEnd = DayTimePickerMealEnd(w, d).Value;
									day.MealDuration = TimeSpanSelectorMealDuration(w, d).Value;
								}
								else if (MealType == ScheduleMealType.Duration)
									day.MealDuration = TimeSpanSelectorMealDuration(w, d).Value;
							// DayEnd is moved to the last second of the chosen minute, so an end
							// of 23:59 covers up to 23:59:59.
							day.DayEnd = DayTimePickerDayEnd(w, d).Value.LastSecondOfMinute();
						}
						else
							day.DayEnd = day.Date.LastSecondOfDay();
						result.Add(day);
					}
				}
				// DayStart is filled in a second pass because GetRequiredStart receives the
				// complete list, which exists only after every day has been built.
				foreach (var day in result)
					day.DayStart = day.GetRequiredStart(result);
				return result.AsEnumerable();
			}
			set
			{
				// Before the control is shown the value is only held, null included, and applied
				// later from ShownIdle; the null check runs only once the control is shown.
				if (Shown)
				{
					if (value == null)
						throw new ArgumentNullException(nameof(value));
					BeginUpdate();
					// The week count follows the item count, so 14 days give 2 weeks; the
					// WeekCount setter clamps the result to the range 1 through 9.
					WeekCount = value.Count() / 7;
					// Assigning the current meal type again reapplies header enablement, duration
					// recalculation and meal checkbox setup to any weeks just added.
					MealType = MealType;
					foreach (var day in value)
					{
						// Workable is set first, and its CheckedChanged handler shows or hides the
						// row's other editors. Every editor is assigned, even on non-workable
						// days.
						CheckButtonWorkable(day.Week, day.WeekDay).Checked = day.Workable;
						DayTimePickerWorkStart(day.Week, day.WeekDay).Value = day.WorkStart;
						DayTimePickerWorkEnd(day.Week, day.WeekDay).Value = day.WorkEnd;
						CheckEditMeal(day.Week, day.WeekDay).Checked = day.Meal;
						DayTimePickerMealStart(day.Week, day.WeekDay).Value = day.MealStart;
						DayTimePickerMealEnd(day.Week, day.WeekDay).Value = day.MealEnd;
						TimeSpanSelectorMealDuration(day.Week, day.WeekDay).Value = day.MealDuration;
						DayTimePickerDayEnd(day.Week, day.WeekDay).Value = day.DayEnd;
					}
					EndUpdate();
					// Raised after EndUpdate, and only when the value was actually written to the
					// editors.
					ValueSet?.Invoke(this, EventArgs.Empty);
				}
				else
					ValueHold = value;
			}
		}
		/// <summary>
		/// Derived from the row count, so it is correct only while rows come in whole 11-row
		/// blocks.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int WeekCount
		{
			get
			{
				return RowCount / RowsPerWeek;
			}
			set
			{
				var weekAppended = false;
				// The comparison uses the requested value before clamping, so a request outside 1
				// through 9 still reruns naming and layout even when the clamped count does not
				// change.
				if (WeekCount != value)
				{
					BeginUpdate();
					value = Math.Min(Math.Max(value, 1), 9);
					while (WeekCount < value)
					{
						AppendWeek();
						weekAppended = true;
					}
					while (WeekCount > value)
						RemoveLastWeek();
					// Names and tab order are redone for all weeks. Margins and texts are redone
					// only when weeks were added, because removing weeks leaves the remaining
					// controls untouched.
					SetNames();
					if (weekAppended)
					{
						SetSpacesBetweenControls();
						Localize();
					}
					// The week title shows only when there is more than one week; it appears, for
					// example, when the count goes from 1 to 2.
					LabelControlWeek(0).Visible = WeekCount > 1;
					AutoSizeHeight(DefaultRowHeight * -1);
					EndUpdate();
					SetTabIndexes();
				}
			}
		}
		/// <summary>
		/// Adds the seven day rows of the newest week, filling columns 0 through 7 in the order the
		/// accessors expect. Each day's date is BaseDate plus week*7 plus the weekday index, so
		/// week 1 Tuesday is BaseDate + 9 days. Work start stays within that day, while the other
		/// pickers reach up to two days past its last minute.
		/// </summary>
		private void AppendDayRows()
		{
			int week = 0;
			for (var d = WeekDay.Sunday; d <= WeekDay.Saturday; d++)
			{
				// The week index is taken from the row just appended.
				week = GetWeek(AppendRow());
				var date = SchedulesDb.BaseDate.AddDays(week * 7 + (int)d);
				AddControl(CreateCheckButton(IxdaTor.Util.StringExtensions.FirstLetterToUpper(DateTimeExtensions.DayOfWeekName(date))));
				AddControl(CreateDayTimePicker(date, false, date, date.LastMinuteOfDay()));
				AddControl(CreateDayTimePicker(date, true, date, date.LastMinuteOfDay().AddDays(2)));
				AddControl(CreateCheckEdit());
				AddControl(CreateDayTimePicker(date, true, date, date.LastMinuteOfDay().AddDays(2)));
				AddControl(CreateDayTimePicker(date, true, date, date.LastMinuteOfDay().AddDays(2)));
				// The duration maximum is three days minus one minute, which is 2 days 23:59.
				AddControl(CreateTimeSpanSelector(TimeSpan.FromDays(3).Add(TimeSpan.FromMinutes(-1))));
				// The day-end picker starts at the day's last minute and cannot go earlier.
				AddControl(CreateDayTimePicker(Convert.ToDateTime(date.LastMinuteOfDay()), true, date.LastMinuteOfDay(), date.LastMinuteOfDay().AddDays(2)));
				DayTimePickerMealStart(week, d).TextChanged += DayTimePickerMeal_TextChanged;
				DayTimePickerMealEnd(week, d).TextChanged += DayTimePickerMeal_TextChanged;

				// New days default to workable with a meal. The handlers are attached afterwards,
				// so these assignments do not trigger them.
				CheckButtonWorkable(week, d).Checked = true;
				CheckEditMeal(week, d).Checked = true;
				TimeSpanSelectorMealDuration(week, d).EnabledEx = false;
				CheckButtonWorkable(week, d).CheckedChanged += CheckButtonWorkable_CheckedChanged;
				CheckEditMeal(week, d).CheckedChanged += CheckEditMeal_CheckedChanged;
			}
			LabelControlTitleMealDuration(week).Enabled = false;
			// Friday and Saturday are then cleared with the handlers attached, which hides their
			// editors and refreshes their meal enablement.
			for (var d = WeekDay.Friday; d <= WeekDay.Saturday; d++)
			{
				CheckButtonWorkable(week, d).Checked = false;
				CheckEditMeal(week, d).Checked = false;
			}
		}
		/// <summary>
		/// Blank separator row that closes the week, with one label spanning all eight columns.
		/// </summary>
		private void AppendEmptyRow()
		{
			AppendRow();
			AddControl(CreateLabel(), 1, 8);
		}
		/// <summary>
		/// Two header rows. The first holds the group titles Work (columns 1-2), Meal (3-6) and Day
		/// end (7). The second holds the field titles, where Work end spans columns 2-3 so that no
		/// header sits over the meal checkbox.
		/// </summary>
		private void AppendTitleRows()
		{
			AppendRow();
			AppendRow();
			AddControl(CreateLabel(true));
			AddControl(CreateLabel(true), 1, 2);
			AddControl(CreateLabel(true), 1, 4);
			AddControl(CreateLabel(true));
			AddControl(CreateLabel());
			AddControl(CreateLabel());
			AddControl(CreateLabel(), 1, 2);
			AddControl(CreateLabel());
			AddControl(CreateLabel());
			AddControl(CreateLabel());
			AddControl(CreateLabel());
		}
		/// <summary>
		/// Adds exactly RowsPerWeek rows in order (1 + 2 + 7 + 1). The eight column widths, which
		/// sum to 100, are set only when the first week is created. The final call applies the
		/// current meal type to every week, the new one included.
		/// </summary>
		private void AppendWeek()
		{
			if (WeekCount == 0)
				InitializeColumns(new float[] { 10, 10.8f, 16.5f, 4.2f, 16.5f, 16.5f, 9, 16.5f });
			AppendWeekTitleRow();
			AppendTitleRows();
			AppendDayRows();
			AppendEmptyRow();
			ConfigureMealCheckEdits(MealType);
		}
		/// <summary>
		/// The week label spans columns 0-6 and the copy button sits in column 7. The new title row
		/// already counts, so WeekCount equals the new week's index here, e.g. 12 rows / 11 = 1
		/// when the second week is added.
		/// </summary>
		private void AppendWeekTitleRow()
		{
			GetWeek(AppendRow());
			var _LabelControlWeek = CreateLabel(true);
			_LabelControlWeek.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
			_LabelControlWeek.Padding = _LabelControlWeek.Padding.SetLeft(BORDER_SPACE);
			AddControl(_LabelControlWeek, 1, ColumnCount - 1);
			var _ButtonExCopyFirstWorkableDay = new ButtonEx()
			{
				AllowFocus = false
			};
			_ButtonExCopyFirstWorkableDay.Margin = _ButtonExCopyFirstWorkableDay.Margin.Set(null, BORDER_SPACE, null, 0);
			AddControl(_ButtonExCopyFirstWorkableDay);
			ButtonExCopyFirstWorkableDay(WeekCount).Click += ButtonExCopyFirstWorkableDay_Click;
		}
		/// <summary>
		/// Copies the first checked day's settings onto each later checked day of the same week. If
		/// no day is checked, Sunday is taken as the source and the loop then finds no target.
		/// </summary>
		private void ButtonExCopyFirstWorkableDay_Click(object sender, EventArgs e)
		{
			var firstWorkableWeekDay = default(WeekDay);
			int week = GetWeek((Control)sender);
			for (var d = WeekDay.Sunday; d <= WeekDay.Saturday; d++)
			{
				if (CheckButtonWorkable(week, d).Checked)
				{
					firstWorkableWeekDay = d;
					break;
				}
			}
			// Targets start after the source day; days before it can only be unchecked, so nothing
			// is lost.
			for (var weekDay = (int)firstWorkableWeekDay + 1; (WeekDay)weekDay <= WeekDay.Saturday; weekDay++)
			{
				if (CheckButtonWorkable(week, (WeekDay)weekDay).Checked)
				{
					// Each time keeps its day offset from the source's work start date. A source
					// working Monday 22:00 to Tuesday 06:00 gives a Wednesday target 22:00 to
					// Thursday 06:00.
					var sourceDate = DayTimePickerWorkStart(week, (WeekDay)weekDay).DatePart;
					var firstWorkableDate = DayTimePickerWorkStart(week, firstWorkableWeekDay).DatePart;
					DayTimePickerWorkStart(week, (WeekDay)weekDay).Value = Time.CreateDate(sourceDate, DayTimePickerWorkStart(week, firstWorkableWeekDay).Value);
					var days = (int) (DayTimePickerWorkEnd(week, firstWorkableWeekDay).DatePart - firstWorkableDate).TotalDays;
					DayTimePickerWorkEnd(week, (WeekDay)weekDay).Value = Time.CreateDate(sourceDate.AddDays(days), DayTimePickerWorkEnd(week, firstWorkableWeekDay).Value);
					CheckEditMeal(week, (WeekDay)weekDay).Checked = CheckEditMeal(week, firstWorkableWeekDay).Checked;
					days = (int)(DayTimePickerMealStart(week, firstWorkableWeekDay).DatePart - firstWorkableDate).TotalDays;
					DayTimePickerMealStart(week, (WeekDay)weekDay).Value = Time.CreateDate(sourceDate.AddDays(days), DayTimePickerMealStart(week, firstWorkableWeekDay).Value);
					days = (int)(DayTimePickerMealEnd(week, firstWorkableWeekDay).DatePart - firstWorkableDate).TotalDays;
					DayTimePickerMealEnd(week, (WeekDay)weekDay).Value = Time.CreateDate(sourceDate.AddDays(days), DayTimePickerMealEnd(week, firstWorkableWeekDay).Value);
					TimeSpanSelectorMealDuration(week, (WeekDay)weekDay).Value = TimeSpanSelectorMealDuration(week, firstWorkableWeekDay).Value;
					days = (int)(DayTimePickerDayEnd(week, firstWorkableWeekDay).DatePart - firstWorkableDate).TotalDays;
					DayTimePickerDayEnd(week, (WeekDay)weekDay).Value = Time.CreateDate(sourceDate.AddDays(days), DayTimePickerDayEnd(week, firstWorkableWeekDay).Value);
				}
			}
		}
		/// <summary>
		/// Shows or hides the seven editors in the toggled day's row; hidden editors keep their
		/// values.
		/// </summary>
		private void CheckButtonWorkable_CheckedChanged(object sender, EventArgs e)
		{
			int week = GetWeek((Control)sender);
			var day = GetDayOfWeek((Control)sender);
			var visible = ((CheckButton)sender).Checked;
			BeginUpdate();
			DayTimePickerWorkStart(week, day).Visible = visible;
			DayTimePickerWorkEnd(week, day).Visible = visible;
			CheckEditMeal(week, day).Visible = visible;
			DayTimePickerMealStart(week, day).Visible = visible;
			DayTimePickerMealEnd(week, day).Visible = visible;
			TimeSpanSelectorMealDuration(week, day).Visible = visible;
			DayTimePickerDayEnd(week, day).Visible = visible;
			EndUpdate();
		}
		private void CheckEditMeal_CheckedChanged(object sender, EventArgs e)
		{
			int week = GetWeek((Control)sender);
			var day = GetDayOfWeek((Control)sender);
			RefreshMealEnableds(week, day);
		}
		/// <summary>
		/// Applies a meal type to every day's meal checkbox. Leaving a type other than None takes a
		/// snapshot of the current checks, switching to None disables and clears them, and coming
		/// back from None restores the snapshot.
		/// </summary>
		private void ConfigureMealCheckEdits(ScheduleMealType mealType)
		{
			Dictionary<string, bool> tempMealChecks = null;
			// No snapshot is taken while already under None, so repeated calls under None keep the
			// checks that were saved before entering None.
			if (LastMealType != ScheduleMealType.None)
			{
				tempMealChecks = new Dictionary<string, bool>();
				for (int week = 0; week <= WeekCount - 1; week++)
				{
					for (var d = WeekDay.Sunday; d <= WeekDay.Saturday; d++)
					{
						string key = week.ToString(CultureInfo.InvariantCulture) + "," + d;
						tempMealChecks.Add(key, CheckEditMeal(week, d).Checked);
					}
				}
			}

			for (int week = 0; week <= WeekCount - 1; week++)
			{
				for (var d = WeekDay.Sunday; d <= WeekDay.Saturday; d++)
				{
					CheckEditMeal(week, d).Enabled = !(mealType == ScheduleMealType.None);

					if (mealType == ScheduleMealType.None)
					{
						CheckEditMeal(week, d).Checked = false;
					}
					else if (LastMealType == ScheduleMealType.None && LastMealCheckEdits.Any())
					{
						string key = week.ToString(CultureInfo.InvariantCulture) + "," + d;
						// Days missing from the snapshot, such as weeks added while None was
						// active, default to a meal on Sunday through Thursday.
						if (LastMealCheckEdits.ContainsKey(key))
							CheckEditMeal(week, d).Checked = LastMealCheckEdits[key];
						else
							CheckEditMeal(week, d).Checked = !(d == WeekDay.Friday) && !(d == WeekDay.Saturday);
					}

					RefreshMealEnableds(week, d);
				}
			}
			if (tempMealChecks != null)
				LastMealCheckEdits = new Dictionary<string, bool>(tempMealChecks);
			LastMealType = mealType;
		}

		/// <summary>
		/// Meal type from the previous ConfigureMealCheckEdits call. It starts at None, so the
		/// first call takes no snapshot.
		/// </summary>
		private ScheduleMealType LastMealType = ScheduleMealType.None;
		private ScheduleMealType _MealType;
		/// <summary>
		/// A change updates the header labels of every week, recalculates durations in Time mode
		/// and reconfigures the meal checkboxes; assigning the same value again reapplies all of
		/// this.
		/// </summary>
		[DefaultValue(ScheduleMealType.Time)]
		public ScheduleMealType MealType
		{
			get
			{
				return _MealType;
			}
			set
			{
				_MealType = value;
				for (int w = 0; w <= WeekCount - 1; w++)
				{
					LabelControlTitleMeal(w).Enabled = !(value == ScheduleMealType.None);
					LabelControlTitleMealStart(w).Enabled = value == ScheduleMealType.Time;
					LabelControlTitleMealEnd(w).Enabled = value == ScheduleMealType.Time;
					LabelControlTitleMealDuration(w).Enabled = value == ScheduleMealType.Duration;
				}
				// In Time mode the duration is derived from meal end minus meal start, so it is
				// recalculated for every day.
				if (value == ScheduleMealType.Time)
				{
					for (int w = 0; w <= WeekCount - 1; w++)
						for (var d = WeekDay.Sunday; d <= WeekDay.Saturday; d++)
							SetMealDuration(w, d);
				}
				ConfigureMealCheckEdits(value);
			}
		}
		private static CheckButton CreateCheckButton(string text)
		{
			var CheckButtonWorkable = new CheckButton() { Text = text };
			CheckButtonWorkable.ShowFocusRectangle = DefaultBoolean.False;
			CheckButtonWorkable.LookAndFeel.UseDefaultLookAndFeel = false;
			CheckButtonWorkable.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			CheckButtonWorkable.LookAndFeel.SkinName = "Office 2013 Light Gray";
			return CheckButtonWorkable;
		}
		/// <summary>
		/// The checkbox has no text and zero left and right margins.
		/// </summary>
		private CheckEdit CreateCheckEdit()
		{
			var CheckEditMeal = new CheckEdit() {Text = string.Empty };
			CheckEditMeal.Margin = CheckEditMeal.Margin.Set(0, null, 0, null);
			return CheckEditMeal;
		}
		/// <summary>
		/// Object initializer members are set in the order written, so Value is assigned after
		/// MinValue and MaxValue.
		/// </summary>
		private static DayTimePicker CreateDayTimePicker(DateTime initialDate, bool dayOfWeekVisible, DateTime minDate, DateTime maxDate)
		{
			return new DayTimePicker() { DayOfWeekVisible = dayOfWeekVisible, MaxValue = maxDate, MinValue = minDate, Size = new System.Drawing.Size(0, 0), Value = initialDate};
		}
		private LabelControl CreateLabel()
		{
			return CreateLabel(false);
		}
		/// <summary>
		/// Clicking any label moves focus to the panel itself.
		/// </summary>
		private LabelControl CreateLabel(bool bold)
		{
			var lc = new LabelControl();
			lc.Font = new System.Drawing.Font(lc.Font, (bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular));
			lc.MouseClick += Label_MouseClick;
			return lc;
		}
		private static TimeSpanSelector CreateTimeSpanSelector(TimeSpan maxValue)
		{
			return new TimeSpanSelector() { MaxValue = maxValue, Size = new System.Drawing.Size(0, 0) };
		}
		/// <summary>
		/// Editing meal start or end in Time mode recalculates the duration; 13:00 to 14:30 gives
		/// 1:30.
		/// </summary>
		private void DayTimePickerMeal_TextChanged(object sender, EventArgs e)
		{
			if (MealType == ScheduleMealType.Time)
				SetMealDuration(GetWeek((Control)sender), GetDayOfWeek((Control)sender));
		}
		/// <summary>
		/// Scrolls so the control's week block starts at the top, assuming every row has the
		/// default height; for week 2 that is 22 rows down.
		/// </summary>
		private void FocusControl(Control control)
		{
			var week = GetWeek(control);
			AutoScrollPosition = new System.Drawing.Point(AutoScrollPosition.X, week * RowsPerWeek * DefaultRowHeight);
			control.Focus();
		}
		/// <summary>
		/// Devuelve el día de la semana a partir del control recibido. Sólo sirve para un control de la misma semana.
		/// </summary>
		private WeekDay GetDayOfWeek(Control control)
		{
			// Day rows start at offset 3 in every week, the row of week 0's Sunday. Row 27
			// therefore gives 27 % 11 - 3 = 2, weekday index 2.
			var firstDayOfWeekRow = GetRow(CheckButtonWorkable(0, 0));
			return (WeekDay)((GetRow(control) % RowsPerWeek ) - firstDayOfWeekRow);
		}
		/// <summary>
		/// Devuelve la fila correspondiente al día de la semana de la semana recibida.
		/// </summary>
		private static int GetRowFromWeekAndDay(int week, WeekDay weekDay)
		{
			// Offset 3 skips the week title row and the two header rows, so week 1 with weekday
			// index 3 is row 11 + 3 + 3 = 17.
			return week * RowsPerWeek + (int)weekDay + 3;
		}
		/// <summary>
		/// Devuelve la semana a partir de la fila.
		/// </summary>
		private static int GetWeek(int row)
		{
			// Integer division: rows 0-10 belong to week 0 and rows 11-21 to week 1.
			return row / RowsPerWeek;
		}
		/// <summary>
		/// Devuelve la semana del control recibido.
		/// </summary>
		private int GetWeek(Control control)
		{
			return GetWeek(GetRow(control));
		}
		private void Label_MouseClick(object sender, MouseEventArgs e)
		{
			Focus();
		}
		/// <summary>
		/// Sets the texts of every week's titles, headers and copy button; the week label shows a
		/// 1-based number.
		/// </summary>
		private void Localize()
		{
			var weekText = Local.GetString("Semana {0}");
			for (int w = 0; w <= WeekCount - 1; w++)
			{
				ButtonExCopyFirstWorkableDay(w).Text = Local.GetString("Replicar primer día");
				LabelControlTitleDayEnd(w).Text = Local.GetString("Fin del día");
				LabelControlTitleMeal(w).Text = Local.GetString("Comida");
				LabelControlTitleMealDuration(w).Text = Local.GetString("Duración");
				LabelControlTitleMealEnd(w).Text = Local.GetString("Regreso");
				LabelControlTitleMealStart(w).Text = Local.GetString("Salida");
				LabelControlTitleWork(w).Text = Local.GetString("Trabajo");
				LabelControlTitleWorkEnd(w).Text = Local.GetString("Salida");
				LabelControlTitleWorkStart(w).Text = Local.GetString("Entrada");
				LabelControlWeek(w).Text = string.Format(CultureInfo.CurrentCulture, weekText, w + 1);
			}
		}
		/// <summary>
		/// Day editors sit in fixed columns of the day's row: 0 workable, 1 work start, 2 work end,
		/// 3 meal, 4 meal start, 5 meal end, 6 duration, 7 day end.
		/// </summary>
		public CheckButton CheckButtonWorkable(int week, WeekDay weekDay)
		{
			return GetControlFromPosition<CheckButton>(0, GetRowFromWeekAndDay(week, weekDay));
		}
		public CheckEdit CheckEditMeal(int week, WeekDay weekDay)
		{
			return GetControlFromPosition<CheckEdit>(3, GetRowFromWeekAndDay(week, weekDay));
		}
		public DayTimePicker DayTimePickerDayEnd(int week, WeekDay weekDay)
		{
			return GetControlFromPosition<DayTimePicker>(7, GetRowFromWeekAndDay(week, weekDay));
		}
		public DayTimePicker DayTimePickerMealEnd(int week, WeekDay weekDay)
		{
			return GetControlFromPosition<DayTimePicker>(5, GetRowFromWeekAndDay(week, weekDay));
		}
		public DayTimePicker DayTimePickerMealStart(int week, WeekDay weekDay)
		{
			return GetControlFromPosition<DayTimePicker>(4, GetRowFromWeekAndDay(week, weekDay));
		}
		public DayTimePicker DayTimePickerWorkEnd(int week, WeekDay weekDay)
		{
			return GetControlFromPosition<DayTimePicker>(2, GetRowFromWeekAndDay(week, weekDay));
		}
		public DayTimePicker DayTimePickerWorkStart(int week, WeekDay weekDay)
		{
			return GetControlFromPosition<DayTimePicker>(1, GetRowFromWeekAndDay(week, weekDay));
		}
		public TimeSpanSelector TimeSpanSelectorMealDuration(int week, WeekDay weekDay)
		{
			return GetControlFromPosition<TimeSpanSelector>(6, GetRowFromWeekAndDay(week, weekDay));
		}
		/// <summary>
		/// Title and header controls are found at row offsets 0, 1 and 2 within the week block.
		/// </summary>
		private ButtonEx ButtonExCopyFirstWorkableDay(int week)
		{
			return GetControlFromPosition<ButtonEx>(7, week * RowsPerWeek);
		}
		private LabelControl LabelControlTitleDayEnd(int week)
		{
			return GetControlFromPosition<LabelControl>(7, week * RowsPerWeek + 1);
		}
		private LabelControl LabelControlTitleMeal(int week)
		{
			return GetControlFromPosition<LabelControl>(3, week * RowsPerWeek + 1);
		}
		private LabelControl LabelControlTitleMealDuration(int week)
		{
			return GetControlFromPosition<LabelControl>(6, week * RowsPerWeek + 2);
		}
		private LabelControl LabelControlTitleMealEnd(int week)
		{
			return GetControlFromPosition<LabelControl>(5, week * RowsPerWeek + 2);
		}
		private LabelControl LabelControlTitleMealStart(int week)
		{
			return GetControlFromPosition<LabelControl>(4, week * RowsPerWeek + 2);
		}
		private LabelControl LabelControlTitleWork(int week)
		{
			return GetControlFromPosition<LabelControl>(1, week * RowsPerWeek + 1);
		}
		private LabelControl LabelControlTitleWorkEnd(int week)
		{
			return GetControlFromPosition<LabelControl>(2, week * RowsPerWeek + 2);
		}
		private LabelControl LabelControlTitleWorkStart(int week)
		{
			return GetControlFromPosition<LabelControl>(1, week * RowsPerWeek + 2);
		}
		private LabelControl LabelControlWeek(int week)
		{
			return GetControlFromPosition<LabelControl>(0, week * RowsPerWeek);
		}
		/// <summary>
		/// Applies a value that was assigned before the control was shown; ValueHold stays set
		/// afterwards.
		/// </summary>
		private void Me_ShownIdle(object sender, EventArgs e)
		{
			if (ValueHold != null)
				Value = ValueHold;
		}
		/// <summary>
		/// In Time mode meal start and end are editable; otherwise the duration is. Either one is
		/// editable only while the day's meal box is checked.
		/// </summary>
		private void RefreshMealEnableds(int week, WeekDay weekDay)
		{
			var rango = MealType == ScheduleMealType.Time;
			DayTimePickerMealStart(week, weekDay).EnabledEx = rango && CheckEditMeal(week, weekDay).Checked;
			DayTimePickerMealEnd(week, weekDay).EnabledEx = rango && CheckEditMeal(week, weekDay).Checked;
			TimeSpanSelectorMealDuration(week, weekDay).EnabledEx = !rango && CheckEditMeal(week, weekDay).Checked;
		}
		/// <summary>
		/// The controls are copied to an array before removal so the collection does not change
		/// while it is being enumerated. They are then disposed, and the week's 11 rows are
		/// removed.
		/// </summary>
		private void RemoveLastWeek()
		{
			var week = WeekCount - 1;
			foreach (Control control in InnerControls.Cast<Control>().Where(o => GetWeek(o) == week).ToArray())
			{
				InnerControls.Remove(control);
				control.Dispose();
			}
			for (int i = 0; i <= RowsPerWeek - 1; i++)
				RemoveRow();
		}
		/// <summary>
		/// The pickers carry full dates, so a meal that crosses midnight still gives a positive
		/// span.
		/// </summary>
		private void SetMealDuration(int week, WeekDay weekDay)
		{
			TimeSpanSelectorMealDuration(week, weekDay).Value = DayTimePickerMealEnd(week, weekDay).Value.Subtract(DayTimePickerMealStart(week, weekDay).Value);
		}
		/// <summary>
		/// The names repeat in every row, so they identify the field and not the day.
		/// </summary>
		private void SetNames()
		{
			for (int w = 0; w <= WeekCount - 1; w++)
			{
				for (var d = WeekDay.Sunday; d <= WeekDay.Saturday; d++)
				{
					CheckButtonWorkable(w, d).Name = "Workable";
					DayTimePickerWorkStart(w, d).Name = "WorkStart";
					DayTimePickerWorkEnd(w, d).Name = "WorkEnd";
					CheckEditMeal(w, d).Name = "Meal";
					DayTimePickerMealStart(w, d).Name = "MealStart";
					DayTimePickerMealEnd(w, d).Name = "MealEnd";
					TimeSpanSelectorMealDuration(w, d).Name = "MealDuration";
					DayTimePickerDayEnd(w, d).Name = "DayEnd";
				}
			}
		}
		/// <summary>
		/// Sets margins by column: outer edges get BORDER_SPACE, and 15 pixels separate the groups
		/// on the left of columns 1 and 3 and the right of column 6. This applies to every inner
		/// control, headers included.
		/// </summary>
		private void SetSpacesBetweenControls()
		{
			foreach (Control control in InnerControls)
			{
				switch (GetColumn(control))
				{
					case 0:
						control.Margin = control.Margin.SetLeft(BORDER_SPACE);
						break;
					case 1:
					case 3:
						control.Margin = control.Margin.SetLeft(15);
						break;
					case 6:
						control.Margin = control.Margin.SetRight(15);
						break;

					case 7:
						control.Margin = control.Margin.SetRight(BORDER_SPACE);
						break;
				}
			}
		}
	}
}

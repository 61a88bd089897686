/*
 * Shows which schedule covers the period of a selected report and lets a user put a temporary
 * schedule on that period or remove it. LoadData must run first: it stores the report that
 * Employee, StartDate and EndDate read from, and sets the label's text, font, icon and tooltip and
 * which buttons are enabled. Change builds a template from the most repeated week of the period,
 * gets a new temporary schedule from it and assigns it. The new schedule is deleted again if
 * assignment fails or the employee is gone. Remove asks for confirmation and then removes the
 * assignment for the period.
 */
using ConceptCave.WaitCursor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;
using System.Data;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms {
	public class TemporaryScheduleAssigner : TemporaryAssigner {
		/// <summary>
		/// Set only by LoadData; Employee, StartDate and EndDate dereference it, so reading them
		/// while it is null throws NullReferenceException.
		/// </summary>
		private Report Report;
		/// <summary>
		/// The employee always comes from the loaded report, so the setter throws instead of
		/// storing a value.
		/// </summary>
		protected override DbEmployee Employee { get => Report.Employee; set => throw new Exception("Employee property is read-only"); }
		private DateTime EndDate { get => Report.RequestedEndDate; }
		private DateTime StartDate { get => Report.RequestedStartDate; }

		public void LoadData(Report report) {
			Report = report;
			// Keeps the first Schedule instance per distinct ID, e.g. days with schedule IDs 5, 5,
			// 7 give two schedules; a null report makes the whole chain null.
			var schedules = Report?.Days.GroupBy(d => d.Schedule.ID).Select(s => s.First().Schedule).ToArray();

			bool moreThanOneScheduleButOnlyTemporaryOnes = false;
			var fontStyle = FontStyle.Italic;

			if (schedules == null) {
				labelControlSelected.Text = string.Empty;

			} else if (schedules.Length > 1) {
				// Several schedules that are all temporary and equal apart from Name are shown as
				// a single temporary schedule; adjacent pairs are compared and the first mismatch
				// stops the check.
				if (schedules.All(o => o.Temporary)) {
					moreThanOneScheduleButOnlyTemporaryOnes = true;
					for (int i = 0; i < schedules.Length - 1; i++) {
						if (!schedules[i].MemberwiseEquals(schedules[i + 1], new[] { "Name" })) {
							moreThanOneScheduleButOnlyTemporaryOnes = false;
							break;
						}
					}
				}

				if (moreThanOneScheduleButOnlyTemporaryOnes) {
					labelControlSelected.Text = Local.GetString("Horario temporal");
				} else {
					labelControlSelected.Text = Local.GetString("El periodo seleccionado tiene más de un horario");
				}
			} else {
				if (schedules.Single().Temporary) {
					labelControlSelected.Text = Local.GetString("Horario temporal");
				} else {
					labelControlSelected.Text = schedules.Single().Name;
					fontStyle = FontStyle.Regular;
				}
			}
			// Italic stays for every case except a single non-temporary schedule, whose own name
			// is shown in regular style.
			labelControlSelected.Font = new Font(labelControlSelected.Font, fontStyle);


			if (schedules == null) {
				labelControlSelected.Appearance.Image = null;
			} else if (schedules.Length > 1 && !moreThanOneScheduleButOnlyTemporaryOnes) {
				labelControlSelected.Appearance.Image = Bitmap16x16.SwitchTimeScalesTos;
			} else if (schedules.Any(s => s.Temporary)) {
				labelControlSelected.Appearance.Image = Bitmap16x16.SwitchTimeScalesToGreen;
			} else {
				labelControlSelected.Appearance.Image = Bitmap16x16.SwitchTimeScalesTo;
			}

			buttonExChange.Enabled = schedules != null && Ws.CurrentUser.EventPermissions.HasFlag(UserPermissions.ExceptionalScheduleChanges);
			// Removal is only offered when at least one schedule in the period is temporary, on
			// top of the permission needed for changes.
			buttonExRemove.Enabled = schedules != null && schedules.Any(s => s.Temporary) && Ws.CurrentUser.EventPermissions.HasFlag(UserPermissions.ExceptionalScheduleChanges);

			SelectedLabelSuperTip.Title = null;
			SelectedLabelSuperTip.Contents = null;
			if (schedules != null) {
				var descriptions = schedules.Select(o => ScheduleDescriptor.GetDescriptionFormattedAsTable(o, SuperToolTipEx.MeasureWidth, 20)).Distinct();
				// The tooltip is filled only when all schedules give the same non-empty
				// description; otherwise both fields stay null.
				if (descriptions.Count() == 1 && !descriptions.Single().IsEmptyOrNull()) {
					SelectedLabelSuperTip.Title = labelControlSelected.Text;
					SelectedLabelSuperTip.Contents = descriptions.Single();
				}
			}
		}

		protected override void Localize() {
			base.Localize();

			// base.Localize runs first, then this control's texts are set.
			layoutControlGroupMain.Text = Local.GetString("Horario");
			ChangeButtonSuperTip.Title = Local.GetString("Cambiar horario");
			ChangeButtonSuperTip.Contents = Local.GetString("Asigna un horario temporal en el periodo seleccionado.\n\nUtilice esta función si desea hacer una <b>modificación excepcional</b> del horario del empleado en una fecha específica, por ejemplo: para extender el tiempo de comida de un día en particular.");
			RemoveButtonSuperTip.Title = Local.GetString("Restablecer horario");
			RemoveButtonSuperTip.Contents = Local.GetString("Remueve el horario temporal del periodo seleccionado y restaura el horario habitual del empleado.");
		}

		protected override void OnChangeButtonClick(object sender, EventArgs e) {
			base.OnChangeButtonClick(sender, e);


			bool scheduleWasAssigned = false;
			string errorMessage = null;

			if (!EnsureEmployeeExistence()) {
				return;
			}

			// The template is a clone, so later edits in the dialog don't touch the schedule
			// stored on the report days.
			var dayTemplateSchedule = (DbSchedule)GetMostRepeatedSchedule().Clone(false);

			var schedule = Schedule.GetNewTemporary(FindForm(), Employee, dayTemplateSchedule, StartDate, EndDate);

			// Employee existence is checked again after the new schedule is obtained; if the
			// employee is gone, that schedule is deleted instead of assigned.
			if (EnsureEmployeeExistence()) {
				if (schedule != null) {
					Tryer.Try(() => {
						scheduleWasAssigned = DbTemporaryScheduleAssignment.AssignTemporarySchedule(schedule, Employee, StartDate, EndDate);
					}, ex => {
						errorMessage = ex.Message;
					});

					// Covers both a false result and an exception, so a failed assignment never
					// leaves an orphaned temporary schedule.
					if (!scheduleWasAssigned) {
						Tryer.Try(() => schedule.Delete());
					}

					if (!errorMessage.IsEmptyOrNull()) {
						MsgBox.Alert(FindForm(), errorMessage);
					}
				}

				OnValueChanged(this, EventArgs.Empty);

			} else {
				Tryer.Try(() => schedule?.Delete(), ex => MsgBox.Alert(FindForm(), ex));
			}
		}

		protected override void OnRemoveButtonClick(object sender, EventArgs e) {
			base.OnRemoveButtonClick(sender, e);

			if (!EnsureEmployeeExistence()) {
				return;
			}

			var question = Local.GetString(
				"¿Confirma que desea remover el horario temporal asignado al empleado \"{0}\" para los días del {1:D} al {2:D}?",
				Employee.FullName,
				StartDate,
				EndDate
			);

			// The check runs only after a yes answer, so an employee removed while the question
			// was open is caught.
			if (MsgBox.AskNoOrYes(FindForm(), question) && EnsureEmployeeExistence()) {
				Tryer.Try(() => DbTemporaryScheduleAssignment.Remove(Employee, StartDate, EndDate), ex => MsgBox.Alert(FindForm(), ex));
				OnValueChanged(this, EventArgs.Empty);
			}
		}

		private DbSchedule GetMostRepeatedSchedule() {
			DbSchedule dayTemplateSchedule = null;

			// Days are grouped by their week description and ordered by count descending, then
			// non-temporary before temporary, then earliest date; e.g. five days sharing
			// description A and two with B try A first.
			var weekSchedules = Report.Days
				.Select(day => new { day, description = day.Schedule.WeekDescription(day.ScheduleWeek) })
				.GroupBy(a => a.description, a => a.day)
				.OrderByDescending(days => days.Count())
				.ThenBy(days => days.First().Schedule.Temporary ? 1 : 0)
				.ThenBy(days => days.First().Date)
				.Select(days => new { week = days.First().ScheduleWeek, schedule = days.First().Schedule });

			foreach (var weekSchedule in weekSchedules) {
				var schedule = (DbSchedule)weekSchedule.schedule.Clone(false);

				// Rotary schedules are reduced to a one-week regular schedule: only the days of
				// the chosen week survive and are moved to week 0.
				if (schedule.ScheduleType == ScheduleTypes.Rotary) {
					foreach (var day in schedule.Days.ToArray()) {
						if (day.Week == weekSchedule.week) {
							day.MoveToWeek0();
						} else {
							schedule.Days.Remove(day);
						}
					}
					// Days already in week 0 skip the move above, but any other non-zero week left
					// in the collection is reset so the regular schedule holds a single week.
					foreach (var day in schedule.Days.Where(d => d.Week != 0)) {
						day.Week = 0;
					}
					schedule.ScheduleType = ScheduleTypes.Regular;
					TryToFixSchedule(schedule);
				}

				// The first candidate whose days validate becomes the template; otherwise the
				// clone is reloaded and the next candidate is tried.
				if (schedule.ValidateDays()) {
					dayTemplateSchedule = schedule;
					break;
				} else {
					schedule.Reload();
				}
			}

			// If no candidate validates, an empty schedule on the current session is the template.
			return dayTemplateSchedule ?? new DbSchedule(Ws.Session);
		}

		private void TryToFixSchedule(DbSchedule schedule) {
			// ValidateDays must run first because it fills KnownValidationErrors, which the
			// condition below reads.
			schedule.ValidateDays();

			// Only one case is repaired: the sole error is a Sunday whose day end is out of range.
			if (schedule.KnownValidationErrors.Count == 1 && object.Equals(schedule.KnownValidationErrors.Single().Reason, ScheduleValidationErrorReason.DayEndOutOfRange) && ((ScheduleDay)schedule.KnownValidationErrors.Single().Tag).WeekDay == WeekDay.Sunday) {
				// Days[6] is made non-workable before Fix, then its end is set to the last minute
				// of its date, and Days[0]'s start is recomputed from the whole day collection.
				schedule.Days[6].Workable = false;
				schedule.Fix();
				schedule.Days[6].DayEnd = schedule.Days[6].Date.LastMinuteOfDay();
				schedule.Days[0].DayStart = schedule.Days[0].GetRequiredStart(schedule.Days);
			}
		}
	}
}

/*
 * Computes time totals for one day and for a whole report. The day overload starts from attended
 * time, derives a balance against the schedule, removes time that the policy ignores, moves
 * surplus into overtime buckets and finally rounds overtime down. The report overload sums the
 * balance and overtime values each ReportDay exposes and can then spend overtime to cover a
 * negative total balance. Every move between buckets goes through
 * TakeTimeFromOneAndGiveItToAnother, which subtracts an amount from one TimeSpan and adds the same
 * amount to another. Weekly categorization recalculates the earlier days of the same week.
 */
using System;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {
  public class TotalTime {
    public TimeSpan BalanceTime { get; private set; }
    public TimeSpan BalanceTimeToReduceAbsences { get; private set; }
    public TimeSpan DiscardedBalanceTime { get; private set; }
    public TimeSpan DiscardedOvertime { get; private set; }
    public TimeSpan LimitedOvertime { get; private set; }
    public TimeSpan Overtime { get; private set; }
    public TimeSpan Overtime2 { get; private set; }
    public TimeSpan Overtime3 { get; private set; }
    /// <summary>
    /// Only the report overload sets this: the part of a negative balance that overtime covered.
    /// </summary>
    public TimeSpan OvertimeToReduceAbsences { get; private set; }
    public TimeSpan WorkedTime { get; private set; }

    /// <summary>
    /// Calculates the total time of a single <see cref="ReportDay"/> object.
    /// </summary>
    /// <param name="day">A <see cref="ReportDay"/> object to calculate the total time with.</param>
    /// <returns>An object that has properties relative to the time definitions present in the 'day' object, like balance time and overtime.</returns>
    /// <exception cref="ArgumentNullException">'day' is <see langword="null"/>. </exception>
    public static TotalTime Calculate(ReportDay day) {
      if (day == null)
        throw new ArgumentNullException(nameof(day));

      var balanceTime = TimeSpan.Zero;
      var balanceTimeDiscarded = TimeSpan.Zero;
      var overtimetimeDiscarded = TimeSpan.Zero;
      var limitedOvertime = TimeSpan.Zero;
      var overtime = TimeSpan.Zero;
      var overtime2 = TimeSpan.Zero;
      var overtime3 = TimeSpan.Zero;
      var workedTime = TimeSpan.Zero;
      // Worked time is the sum of the relevant event pairs' durations, or zero when attendance on
      // a non-workable day is ignored; for example, pairs of 4h and 3h30m give 7h30m.
      var workableTime = day.IsIgnoredAttendanceInNonWorkableDay ? TimeSpan.Zero : TimeSpan.FromTicks(day.RelevantEventsPairs.Sum(o => o.Duration.Ticks));
      workedTime = workableTime;

      bool balanceTimeWasDiscarded = false;
      bool overtimeWasDiscarded = false;

      #region Calculate initial balance time
      // The branches are tested in order, so a negative-balance absence wins over ignored and
      // plain absences. A schedule that is neither regular/rotary nor variable leaves the balance
      // at zero.
      if (day.Schedule.IsRegularOrRotary) {
        if (day.IsNegativeBalanceTimeAccordingToAbsencePolicy && !day.IsIgnoredAbsenceAccordingToAbsencePermission)
          // Removes day's worked time from balance time. (missing day in company's calendar as well)
          balanceTime = day.ScheduleForTheDay.WorkDuration.Negate();
        else if (day.IsIgnoredAbsence)
          balanceTime = TimeSpan.Zero;
        else if (day.IsAbsence)
          balanceTime = TimeSpan.Zero;
        else if (day.IsPositiveBalanceTimeBecauseAttendanceInDayShouldNotWork)
          balanceTime = workableTime;
        else
          // Removes scheduled worked time from day's overall worked time.
          balanceTime = workableTime.Subtract(day.WorkableTime);
      } else if (day.Schedule.IsVariable) {
        // On variable schedules, attendance yields balance only when the day should not be worked.
        if (day.IsPositiveBalanceTimeBecauseAttendanceInDayShouldNotWork)
          balanceTime = workableTime;
        else if (day.IsOvertimeBecauseAttendanceInDayShouldNotWork)
          balanceTime = workableTime;
        else
          balanceTime = TimeSpan.Zero;
      }
      // Kept so the final step can tell whether the day started with a positive balance.
      var originalBalanceTime = balanceTime;
      #endregion

      #region Calculate new balance time after processing balance time sources that need discarding
      // Early enter time
      if (day.Policy.EarlyEnterTimePolicy == PositiveBalanceTimePolicy.Ignore) {
        // Ignored time comes off both balance and worked time, so it counts for neither; for
        // example, a 1h balance with 20m of ignored early entry leaves 40m.
        balanceTime -= day.EarlyEnterAttendedTime;
        workedTime -= day.EarlyEnterAttendedTime;
      }
      // Meal time
      if (day.Policy.AttendedMealTimePolicy == PositiveBalanceTimePolicy.Ignore) {
        balanceTime -= day.SurplusMealBalanceTime;
        workedTime -= day.SurplusMealBalanceTime;
      }
      // Late leave time
      if (day.Policy.LateLeaveTimePolicy == PositiveBalanceTimePolicy.Ignore) {
        balanceTime -= day.LateLeaveAttendedTime;
        workedTime -= day.LateLeaveAttendedTime;
      }
      // Discard little positive balance time.
      if (day.Policy.DiscardPositiveBalanceTimeIfLittle && balanceTime > TimeSpan.Zero && balanceTime < day.Policy.DiscardPositiveBalanceTimeIfLittlePreserveTime) {
        // Moves the whole balance into the discarded bucket and leaves the balance at zero; for
        // example, 4m under a 5m preserve time is discarded.
        TakeTimeFromOneAndGiveItToAnother(balanceTime, ref balanceTime, ref balanceTimeDiscarded);
        // Worked time loses the discarded amount as well.
        workedTime -= balanceTimeDiscarded;
        balanceTimeWasDiscarded = true;
      }
      #endregion

      bool overtimeCanNotReduceBalanceTime = !day.Policy.AllowDayOvertimeToReduceNegativeDayBalanceTime;
      // Overtime is worked out only when the balance is positive or when policy forbids overtime
      // from offsetting a negative day balance; otherwise the day gets no overtime. With that flag
      // set, the transfers use allowOverflow, so the full source amount becomes overtime even if
      // this drives the balance negative.
      if (balanceTime > TimeSpan.Zero || overtimeCanNotReduceBalanceTime) {
        #region Calculate overtime
        // Overtime because of shouldn't work
        if (day.IsOvertimeBecauseAttendanceInDayShouldNotWork)
          TakeTimeFromOneAndGiveItToAnother(balanceTime, ref balanceTime, ref overtime, overtimeCanNotReduceBalanceTime);

        // Overtime because of early enter
        if (day.IsOvertimeBecauseEarlyEnter)
          TakeTimeFromOneAndGiveItToAnother(day.EarlyEnterAttendedTime, ref balanceTime, ref overtime, overtimeCanNotReduceBalanceTime);

        // Overtime because of attended meal
        if (day.IsOvertimeBecauseAttendedMeal)
          TakeTimeFromOneAndGiveItToAnother(day.MealBalanceTime, ref balanceTime, ref overtime, overtimeCanNotReduceBalanceTime);

        // Overtime because of late leave
        if (day.IsOvertimeBecauseLateLeave)
          TakeTimeFromOneAndGiveItToAnother(day.LateLeaveAttendedTime, ref balanceTime, ref overtime, overtimeCanNotReduceBalanceTime);

        // Discard little overtime.
        if (day.Policy.DiscardOvertimeIfLittle && overtime > TimeSpan.Zero && overtime < day.Policy.DiscardOvertimeIfLittlePreserveTime) {
          // Small overtime moves wholly to the discarded bucket; unlike discarded balance, it is
          // not taken off worked time.
          TakeTimeFromOneAndGiveItToAnother(overtime, ref overtime, ref overtimetimeDiscarded);
          overtimeWasDiscarded = true;
        }

        // Limit daily overtime
        if (day.Policy.LimitDailyOvertime && overtime > day.Policy.LimitDailyOvertimeMaxTime)
          TakeTimeFromOneAndGiveItToAnother(overtime - day.Policy.LimitDailyOvertimeMaxTime, ref overtime, ref limitedOvertime);

        // This runs after the daily limit, so only overtime up to LimitDailyOvertimeMaxTime is
        // categorized. The first DailyOvertimeCategoryThreeStartTime goes to category two and the
        // rest to category three; for example, with a 2h threshold, 3h30m splits into 2h and
        // 1h30m, leaving Overtime at zero.
        if (day.Policy.OvertimeCategorization == OvertimeCategorization.TwoAndThreeDaily) {
          TakeTimeFromOneAndGiveItToAnother(day.Policy.DailyOvertimeCategoryThreeStartTime, ref overtime, ref overtime2);
          TakeTimeFromOneAndGiveItToAnother(overtime, ref overtime, ref overtime3);
        } else if (day.Policy.OvertimeCategorization == OvertimeCategorization.TwoAndThreeWeekly) {
          var twoAndThreeWeeklyOvertimeCategorizationWeekInterval = GetTwoAndThreeWeeklyOvertimeCategorizationWeekInterval(day);
          // Only earlier days inside the week window whose policy also uses weekly categorization
          // count toward the threshold.
          var previousCycleDays = day.Report.Days.Where(o => o.Policy.OvertimeCategorization == OvertimeCategorization.TwoAndThreeWeekly && o.Date < day.Date && o.Date.IsBetween(twoAndThreeWeeklyOvertimeCategorizationWeekInterval)).OrderBy(o => o.Date);
          var to3WeeklyTimeLeft = day.Policy.WeeklyOvertimeCategoryThreeStartTime;
          // Recomputes each earlier day through Calculate, which may recurse for those days too,
          // to total the category two and three overtime already earned this week.
          var to3AccumulatedTime = new TimeSpan(previousCycleDays.Select(o => Calculate(o)).Sum(o => o.Overtime2.Ticks + o.Overtime3.Ticks));
          var to3Diff = Time.Min(to3AccumulatedTime, to3WeeklyTimeLeft);
          // Category two gets only what is left of the weekly threshold; for example, a 10h
          // threshold with 8h already earned leaves 2h, so 3h of overtime today splits into 2h of
          // category two and 1h of category three.
          TakeTimeFromOneAndGiveItToAnother(Time.Min(overtime, Time.Max(to3WeeklyTimeLeft - to3Diff, TimeSpan.Zero)), ref overtime, ref overtime2);
          TakeTimeFromOneAndGiveItToAnother(overtime, ref overtime, ref overtime3);
        }
        #endregion
      } else
        overtime = TimeSpan.Zero;

      #region Revert amount of discarded balance and overtime back to balance time
      // When both a small balance and small overtime were discarded, a day that began with a
      // positive balance but ended negative has its balance reset to zero.
      if (balanceTimeWasDiscarded && overtimeWasDiscarded && originalBalanceTime > TimeSpan.Zero && balanceTime < TimeSpan.Zero)
        balanceTime = TimeSpan.Zero;
      #endregion

      #region Process ConfigIni.DailyOvertimeWholeMinutes
      // Each overtime bucket is floored to a multiple of DailyOvertimeWholeMinutes, and the part
      // cut off goes back into the balance.
      if (ConfigIni.DailyOvertimeWholeMinutes > 0) {
        RoundOvertimeToWholeMinutes(ref balanceTime, ref overtime);
        RoundOvertimeToWholeMinutes(ref balanceTime, ref overtime2);
        RoundOvertimeToWholeMinutes(ref balanceTime, ref overtime3);
      }
      #endregion

      // OvertimeToReduceAbsences is not set for a single day, so it stays zero.
      return new TotalTime {
        BalanceTime = balanceTime,
        DiscardedBalanceTime = balanceTimeDiscarded,
        DiscardedOvertime = overtimetimeDiscarded,
        LimitedOvertime = limitedOvertime,
        Overtime = overtime,
        Overtime2 = overtime2,
        Overtime3 = overtime3,
        WorkedTime = workedTime
      };
    }

    /// <summary>
    /// Calculates the total time of a <see cref="Report"/> object.
    /// </summary>
    /// <param name="report">An <see cref="Report"/> object to calculate the total time with.</param>
    /// <returns>An object that has properties relative to the time definitions present in the 'report' object, like balance time and overtime.</returns>
    /// <exception cref="ArgumentNullException">'report' is <see langword="null"/>. </exception>
    public static TotalTime Calculate(Report report) {
      if (report == null)
        throw new ArgumentNullException(nameof(report));

      var t = new TotalTime();
      var overtimeThatCanReduceAbsences = TimeSpan.Zero;
      foreach (var day in report.Days) {
        t.BalanceTime += day.BalanceTime;

        // We calculate t.Overtime and the other overtimes without negative overtimes because negative overtime, the possibility of being discarded, will always imply that balance time was discarded.
        // This means we don't need to worry about recovering discarded overtime, if it ended up being discarded, since the recovering of discarded balanceTime will also recover discarded overtime.
        if (day.Policy.OvertimeCategorization == OvertimeCategorization.None)
          t.Overtime += day.Overtime;
        else if (day.Policy.OvertimeCategorization == OvertimeCategorization.TwoAndThreeDaily || day.Policy.OvertimeCategorization == OvertimeCategorization.TwoAndThreeWeekly) {
          t.Overtime2 += day.Overtime2;
          t.Overtime3 += day.Overtime3;
        }

        // Counts all three overtime kinds for any day whose policy allows it, regardless of which
        // categorization that day used.
        if (day.Policy.AllowOvertimeToReduceNegativeBalanceTime)
          overtimeThatCanReduceAbsences += day.Overtime + day.Overtime2 + day.Overtime3;
      }

      #region Process OvertimeToReduceAbsences
      // Spends overtime against a negative total, up to the smaller of the deficit and the allowed
      // overtime, taking category three first, then two, then plain Overtime. For example, a
      // balance of -5h with 2h of category three, 1h of category two and 4h of Overtime uses all
      // of the first two and 2h of Overtime, ending at a zero balance.
      if (t.BalanceTime < TimeSpan.Zero && overtimeThatCanReduceAbsences > TimeSpan.Zero) {
        // overtimeToReduceAbsences starts as the negative balance and receives the moved overtime,
        // while newBalanceTime holds plain Overtime.
        var overtimeToReduceAbsences = t.BalanceTime;
        var newBalanceTime = t.Overtime;
        var newOvertime2 = t.Overtime2;
        var newOvertime3 = t.Overtime3;
        TakeTimeFromOneAndGiveItToAnother(Time.Min(overtimeThatCanReduceAbsences, t.BalanceTime.Negate()), ref newOvertime3, ref newOvertime2, ref newBalanceTime, ref overtimeToReduceAbsences);
        // The amount covered is the rise in balance: in the example above, -5h to 0 gives 5h.
        t.OvertimeToReduceAbsences = overtimeToReduceAbsences - t.BalanceTime;
        t.BalanceTime = overtimeToReduceAbsences;
        t.Overtime = newBalanceTime;
        t.Overtime2 = newOvertime2;
        t.Overtime3 = newOvertime3;
      }
      #endregion

      return t;
    }

    /// <summary>
    /// The window starts on the latest date, on or before day.Date, that falls on
    /// WeeklyOvertimeCategoryThreeStartDayOfWeek, and ends seven days later. For example, with
    /// start weekday 1, a day on weekday 3 goes back 2 days, while a day on weekday 0 goes back 6.
    /// </summary>
    static Interval GetTwoAndThreeWeeklyOvertimeCategorizationWeekInterval(ReportDay day) {
      int diffToFirstDayOfWeek;
      if (day.Date.WeekDay() < day.Policy.WeeklyOvertimeCategoryThreeStartDayOfWeek)
        diffToFirstDayOfWeek = (7 + (int)day.Date.WeekDay() - (int)day.Policy.WeeklyOvertimeCategoryThreeStartDayOfWeek) * -1;
      else
        diffToFirstDayOfWeek = ((int)day.Date.WeekDay() - (int)day.Policy.WeeklyOvertimeCategoryThreeStartDayOfWeek) * -1;
      var dateToStart = day.Date.AddDays(diffToFirstDayOfWeek);
      var dateToEnd = dateToStart.Date.AddDays(7);
      return new Interval(dateToStart, dateToEnd);
    }

    /// <summary>
    /// Moves up to time into giveTo by draining takeFrom1, then takeFrom2, then takeFrom3, each
    /// only as far as it holds, so if all three run short, part of time is left unmoved.
    /// </summary>
    static void TakeTimeFromOneAndGiveItToAnother(TimeSpan time, ref TimeSpan takeFrom1, ref TimeSpan takeFrom2, ref TimeSpan takeFrom3, ref TimeSpan giveTo) {
      var toTakeFromBalanceTime = time;
      if (toTakeFromBalanceTime != TimeSpan.Zero) {
        var totalTimeBackup = giveTo;
        TakeTimeFromOneAndGiveItToAnother(toTakeFromBalanceTime, ref takeFrom1, ref giveTo);
        // Measuring what was taken from giveTo's change means the next source is asked only for
        // the remainder.
        var taken = giveTo - totalTimeBackup;
        toTakeFromBalanceTime = Time.Max(toTakeFromBalanceTime - taken, TimeSpan.Zero);
      }

      if (toTakeFromBalanceTime != TimeSpan.Zero) {
        var totalTimeBackup = giveTo;
        TakeTimeFromOneAndGiveItToAnother(toTakeFromBalanceTime, ref takeFrom2, ref giveTo);
        var taken = giveTo - totalTimeBackup;
        toTakeFromBalanceTime = Time.Max(toTakeFromBalanceTime - taken, TimeSpan.Zero);
      }

      if (toTakeFromBalanceTime != TimeSpan.Zero) {
        TakeTimeFromOneAndGiveItToAnother(toTakeFromBalanceTime, ref takeFrom3, ref giveTo);
      }
    }

    static void TakeTimeFromOneAndGiveItToAnother(TimeSpan time, ref TimeSpan takeFrom, ref TimeSpan giveTo) {
      TakeTimeFromOneAndGiveItToAnother(time, ref takeFrom, ref giveTo, false);
    }

    /// <summary>
    /// Without allowOverflow, at most takeFrom is moved: asking for 3h from 2h moves 2h and leaves
    /// zero. With allowOverflow, the full time moves and takeFrom can go negative.
    /// </summary>
    static void TakeTimeFromOneAndGiveItToAnother(TimeSpan time, ref TimeSpan takeFrom, ref TimeSpan giveTo, bool allowOverflow) {
      var toTake = allowOverflow ? time : Time.Min(time, takeFrom);
      giveTo += toTake;
      takeFrom -= toTake;
    }
    
    /// <summary>
    /// Floors overtime and puts the difference back into the balance; for example, with a 15-minute
    /// unit, 52 minutes of overtime becomes 45 and the balance gains 7 minutes. Calculate only
    /// calls this after checking that the unit is positive.
    /// </summary>
    internal static void RoundOvertimeToWholeMinutes(ref TimeSpan balanceTimeToModify, ref TimeSpan overtimeToModify) {
      var overtimeTime = overtimeToModify;
      overtimeToModify = TimeSpan.FromMinutes(Math.Floor(overtimeToModify.TotalMinutes / ConfigIni.DailyOvertimeWholeMinutes) * ConfigIni.DailyOvertimeWholeMinutes);
      var overtimeTimeDiff = overtimeTime - overtimeToModify;
      balanceTimeToModify += overtimeTimeDiff;
    }
  }
}

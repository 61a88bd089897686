using IxdaTor.Util;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Globalization;

namespace IxdaTor.TimeAndAttendance.Core
{
  /// <summary>
  /// Represents a generated report for the given employee. Can calculate percentages and totals.
  /// </summary>
  public class Report
  {
    /// <summary>
    /// Raised when the report progress changes during generation.
    /// </summary>
    public event ProgressChangedEventHandler ProgressChanged;
    /// <summary>
    /// Get the number of days allowed by policy that match the condition.
    /// </summary>
    public int AbsenceAccordingToConvertDelayOrDelaysInAbsencePolicyCount { get { return Days.Count(o => o.IsAbsenceAccordingToConvertDelayOrDelaysInAbsencePolicy); } }
    /// <summary>
    /// Get the number of absence days.
    /// </summary>
    public int AbsenceCount { get { return Days.Count(o => o.IsAbsence); } }
    /// <summary>
    /// Get the number of absence days without any applied permission.
    /// </summary>
    public int AbsenceNoPermissionCount { get { return Days.Count(o => o.IsAbsenceNoPermission); } }
    /// <summary>
    /// Get the ratio of absence days without any applied permission to the total of absence days. Must work days only are considered.
    /// </summary>
    public Rate AbsenceNoPermissionCountRate { get { return new Rate(AbsenceNoPermissionCount, MustWorkDayCount); } }
    /// <summary>
    /// Get the number of days allowed by policy that match the condition.
    /// </summary>
    public int AbsencePermissionAppliedCount { get { return Days.Count(o => o.IsAbsencePermissionApplied); } }
    /// <summary>
    /// Get the ratio of absence days to the total of workable days marked as must work. Must work days only are considered.
    /// </summary>
    public Rate AbsenceRate { get { return new Rate(AbsenceCount, MustWorkDayCount); } }
    /// <summary>
    /// Get the total absence time.
    /// </summary>
    public TimeSpan AbsenceTime
    {
      // Absence time is the workable time of the absence days, not measured time.
      get { return new TimeSpan(Days.Where(o => o.IsAbsence == true).Sum(o => o.WorkableTime.Ticks)); }
    }
    /// <summary>
    /// Get the total of all overtime 1st. 2nd and 3rd overtime.
    /// </summary>
    public TimeSpan AllOvertime
    {
      get
      {
        var totalTime = TotalTime.Calculate(this);
        // TotalTime.Calculate runs once here so that all three overtime categories come from the
        // same result.
        return totalTime.Overtime + totalTime.Overtime2 + totalTime.Overtime3;
      }
    }
    /// <summary>
    /// Gets a value indicating whether any of the days in range belongs to a regular or a rotary schedule type.
    /// </summary>
    public bool AnyRegularOrRotaryScheduleDays { get { return Days.Any(o => o.Schedule.IsRegularOrRotary); } }
    /// <summary>
    /// Gets a value indicating whether any of the days in range belongs to a variable schedule type.
    /// </summary>
    public bool AnyVariableScheduleDays { get { return Days.Any(o => o.Schedule.IsVariable); } }
    /// <summary>
    /// Helper property to get the policies differences and display them together in a single line.
    /// </summary>
    public int AttendanceAndPunctualityRewardPolicyCount
    {
      get
      {
        if (Days.Any(o => o.Policy.HandleAttendanceAndPunctualityRewardsAsOne) == false)
          return 0;

        // The key covers every policy setting that affects the combined reward. A threshold is
        // added only when its option is on, so policies that differ only in an unused limit still
        // fall into one group. This returns 0 when no day handles the two rewards as one.
        return Days.GroupBy(
          o => Join(o.Policy.HandleAttendanceAndPunctualityRewardsAsOne, o.Policy.GiveAttendanceReward, o.Policy.GiveAttendanceReward ? o.Policy.AttendanceRewardMaxAbsences.ToString(CultureInfo.InvariantCulture) : string.Empty, o.Policy.GivePunctualityReward, o.Policy.GivePunctualityRewardConsideringDelays, o.Policy.GivePunctualityRewardConsideringDelays ? o.Policy.PunctualityRewardMaxDelays.ToString(CultureInfo.InvariantCulture) : string.Empty, o.Policy.GivePunctualityRewardConsideringDelaysTime, o.Policy.GivePunctualityRewardConsideringDelaysTime ? o.Policy.PunctualityRewardMaxDelaysTime.Ticks.ToString(CultureInfo.InvariantCulture) : string.Empty)).Count();
      }
    }
    /// <summary>
    /// Get the number of days the employee attended according to the schedule.
    /// </summary>
    public int AttendanceCount { get { return Days.Count(o => o.IsAttended); } }
    /// <summary>
    /// Get the number of days the employee attended according to the schedule. Only days marked as must work are account for.
    /// </summary>
    public int AttendanceInMustWorkDayCount { get { return Days.Count(o => o.MustWork == true && o.IsAttended == true); } }
    /// <summary>
    /// Get the ratio of attended days to the total of workable days marked as must work. Must work days only are considered.
    /// </summary>
    public Rate AttendanceRate { get { return new Rate(AttendanceInMustWorkDayCount, MustWorkDayCount); } }
    /// <summary>
    /// Helper property to get the policies differences and display them together in a single line.
    /// </summary>
    public int AttendanceRewardPolicyCount
    {
      get
      {
        // This returns 0 when every day handles the rewards as one, because then only the combined
        // count applies.
        if (Days.Any(d => d.Policy.HandleAttendanceAndPunctualityRewardsAsOne == false) == false)
          return 0;

        // The key carries the flag, so separate-handling days and combined-handling days always
        // form distinct groups.
        return Days.GroupBy(o => Join(o.Policy.HandleAttendanceAndPunctualityRewardsAsOne.ToString(CultureInfo.InvariantCulture), o.Policy.GiveAttendanceReward, o.Policy.GiveAttendanceReward ? o.Policy.AttendanceRewardMaxAbsences.ToString(CultureInfo.InvariantCulture) : string.Empty)).Count();
      }
    }
    /// <summary>
    /// Get the total of worked and extra time respecting the negative balance and excluding unrelated overtimes.
    /// </summary>
    public TimeSpan BalanceTime
    {
      get { return TotalTime.Calculate(this).BalanceTime; }
    }
    /// <summary>
    /// Get the difference of policies in terms of allowed days to be substituted by an absence in case of atempt to mark a day of tolerated delay as workable.
    /// </summary>
    public int ConvertDelaysInAbsencePolicyCount { get { return Days.GroupBy(o => Join(o.Policy.ConvertDelaysInAbsence, o.Policy.ConvertDelaysInAbsenceMinDelays)).Count(); } }
    /// <summary>
    /// Get all the report days contained in this report.
    /// </summary>
    public Days Days { get; private set; }
    /// <summary>
    /// Get the number of days in the range where the employee delayed.
    /// </summary>
    public int DelayCount { get { return Days.Count(o => o.IsDelay); } }
    /// <summary>
    /// Get the number of days allowed by policy that match the condition.
    /// </summary>
    public int DelayIgnoredAccordingToAllowDelayTolerancePolicyCount { get { return Days.Count(o => o.IsDelayIgnoredAccordingToAllowDelayTolerancePolicy); } }
    /// <summary>
    /// Get the number of delay days without any applied permission that must work as per schedule.
    /// </summary>
    public int DelayNoPermissionAppliedCount { get { return Days.Count(o => o.IsDelayNoPermissionApplied); } }
    /// <summary>
    /// Get the ratio of days the employee delayed to the total of days in worked. Only regular or rotary days are accounted for.
    /// </summary>
    public Rate DelayNoPermissionAppliedRate { get { return new Rate(DelayNoPermissionAppliedCount, RegularOrRotaryMustWorkDayCount); } }
    /// <summary>
    /// Get the total delay time without any applied permission.
    /// </summary>
    public TimeSpan DelayNoPermissionTime
    {
      get { return new TimeSpan(Days.Sum(o => o.DelayNoPermissionTime.Ticks)); }
    }
    /// <summary>
    /// Get the number of delay days with any applied permission that must work as per schedule.
    /// </summary>
    public int DelayPermissionAppliedCount { get { return Days.Count(o => o.IsDelayPermissionApplied); } }
    /// <summary>
    /// Get the total delay time with permission.
    /// </summary>
    public TimeSpan DelayPermissionTime
    {
      get { return new TimeSpan(Days.Sum(o => o.DelayPermissionTime.Ticks)); }
    }
    /// <summary>
    /// Get the ratio of days the employee delayed including any payable time relative to the total of days in worked. Replacement time is not ignored.
    /// </summary>
    public Rate DelayRate { get { return new Rate(DelayCount, RegularOrRotaryMustWorkDayCount); } }
    /// <summary>
    /// Get the total delay time including any payable time.
    /// </summary>
    public TimeSpan DelayTime
    {
      get { return new TimeSpan(Days.Sum(o => o.DelayTime.Ticks)); }
    }
    /// <summary>
    /// Get the number of days with an applied disability leave permission.
    /// </summary>
    public int DisabilityLeavePermissionAppliedCount { get { return Days.Count(o => o.IsDisabilityLeavePermissionApplied); } }
    /// <summary>
    /// Get the total early enter attended time.
    /// </summary>
    public TimeSpan EarlyEnterAttendedTime
    {
      get { return new TimeSpan(Days.Sum(o => o.EarlyEnterAttendedTime.Ticks)); }
    }
    /// <summary>
    /// Get the number of days in the range where the employee performed an early leave.
    /// </summary>
    public int EarlyLeaveCount { get { return Days.Count(o => o.IsEarlyLeave); } }
    /// <summary>
    /// Get the number of days in the range where the employee performed an early leave which included an applied permission but it does not cover the whole painted area in schedule.
    /// </summary>
    public int EarlyLeaveNoPermissionAppliedCount { get { return Days.Count(o => o.IsEarlyLeaveNoPermissionApplied); } }
    /// <summary>
    /// Get the ratio of the number of days in the range where the employee performed an early leave which included an applied permission but it does not cover the whole painted area in schedule to the total of mark as must work. Replacement time is not ignored.
    /// </summary>
    public Rate EarlyLeaveNoPermissionAppliedRate { get { return new Rate(EarlyLeaveNoPermissionAppliedCount, RegularOrRotaryMustWorkDayCount); } }
    /// <summary>
    /// Get the total early leave time with applied permission which does not cover the whole painted area in schedule.
    /// </summary>
    public TimeSpan EarlyLeaveNoPermissionAppliedTime
    {
      get { return new TimeSpan(Days.Sum(o => o.EarlyLeaveNoPermissionAppliedTime.Ticks)); }
    }
    /// <summary>
    /// Get the number of days in the range where the employee performed an early leave which included an applied permission that covers the whole painted area in schedule.
    /// </summary>
    public int EarlyLeavePermissionAppliedCount { get { return Days.Count(o => o.IsEarlyLeavePermissionApplied); } }
    /// <summary>
    /// Get the total early leave time with applied permission.
    /// </summary>
    public TimeSpan EarlyLeavePermissionAppliedTime
    {
      get { return new TimeSpan(Days.Sum(o => o.EarlyLeavePermissionAppliedTime.Ticks)); }
    }
    /// <summary>
    /// Get the ratio the employee performed an early leave to the total of must work. Only regular or rotary days are accounted for.
    /// </summary>
    public Rate EarlyLeaveRate { get { return new Rate(EarlyLeaveCount, RegularOrRotaryMustWorkDayCount); } }
    /// <summary>
    /// Get the total early leave time including any payable time.
    /// </summary>
    public TimeSpan EarlyLeaveTime
    {
      get { return new TimeSpan(Days.Sum(o => o.EarlyLeaveTime.Ticks)); }
    }
    /// <summary>
    /// Get the number of days in the range where the employee started the meal earlier than expected.
    /// </summary>
    public int EarlyMealStartCount { get { return Days.Count(o => o.IsEarlyMealStart); } }
    /// <summary>
    /// Get the ratio of days the employee started the meal earlier than expected to the total of workable days. Must work and mark as must work days only are considered.
    /// </summary>
    public Rate EarlyMealStartRate { get { return new Rate(EarlyMealStartCount, MustWorkWithMealDayCount); } }
    /// <summary>
    /// Get the total early meal start time.
    /// </summary>
    public TimeSpan EarlyMealStartTime
    {
      get { return new TimeSpan(Days.Sum(o => o.EarlyMealStartTime.Ticks)); }
    }
    /// <summary>
    /// Get the employee for which the report is generated.
    /// </summary>
    public DbEmployee Employee { get; private set; }
    /// <summary>
    /// Get the end date of the schedules described in this report.
    /// </summary>
    public DateTime EndDate { get { return Days.Select(d => d.ScheduleForTheDay).Max(d => d.DayEnd); } }
    /// <summary>
    /// Gets a value indicating whether the report generation has ended.
    /// </summary>
    public bool GenerationEnded { get; private set; }
    /// <summary>
    /// Helper property used when handling schedules policies.
    /// </summary>
    public bool IsAttendanceAndPunctualityReward { get { return (GetIsAttendanceReward(true) && GetIsPunctualityReward(true)); } }
    /// <summary>
    /// Helper property used when handling schedules policies.
    /// </summary>
    public bool IsAttendanceReward { get { return GetIsAttendanceReward(false); } }
    /// <summary>
    /// Helper property used when handling schedules policies.
    /// </summary>
    public bool IsPunctualityReward { get { return GetIsPunctualityReward(false); } }
    /// <summary>
    /// Gets a value indicating whether this report was generated using valid parameters.
    /// </summary>
    public bool IsValid { get { return RequestedStartDate != default(DateTime) && RequestedEndDate != default(DateTime); } }
    /// <summary>
    /// Get the absolute value of the balance time when it is negative; otherwise zero.
    /// </summary>
    public TimeSpan LackingBalanceTime { get { return BalanceTime < TimeSpan.Zero ? BalanceTime.Duration() : TimeSpan.Zero; } }
    /// <summary>
    /// Get the total late leave time including any payable time.
    /// </summary>
    public TimeSpan LateLeaveTime
    {
      get { return new TimeSpan(Days.Sum(o => o.LateLeaveAttendedTime.Ticks)); }
    }
    /// <summary>
    /// Get the number of days in the range where the employee ended the meal later than expected.
    /// </summary>
    public int LateMealEndCount { get { return Days.Count(o => o.IsLateMealEnd); } }
    /// <summary>
    /// Get the ratio of days the employee ended the meal later than expected to the total of workable days. Must work and mark as must work days only are considered.
    /// </summary>
    public Rate LateMealEndRate { get { return new Rate(LateMealEndCount, MustWorkWithMealDayCount); } }
    /// <summary>
    /// Get the total late meal end time.
    /// </summary>
    public TimeSpan LateMealEndTime
    {
      get { return new TimeSpan(Days.Sum(o => o.LateMealEndTime.Ticks)); }
    }
    /// <summary>
    /// Get the number of days in the range where the leave was missing.
    /// </summary>
    public int LeaveMissingCount { get { return Days.Count(o => o.IsLeaveMissing); } }
    /// <summary>
    /// Get the total meal late enter plus early leave time.
    /// </summary>
    public TimeSpan MealBalanceTime
    {
      get { return new TimeSpan(Days.Sum(o => o.MealBalanceTime.Ticks)); }
    }
    /// <summary>
    /// Get the total meal duration.
    /// </summary>
    public TimeSpan MealDuration
    {
      get { return new TimeSpan(Days.Sum(o => o.MealDuration.Ticks)); }
    }
    /// <summary>
    /// Get the number of days in the range where the meal was missing.
    /// </summary>
    public int MissingMealCount { get { return Days.Count(o => o.IsMealMissing); } }
    /// <summary>
    /// Get the number of days where the employee must work the schedule.
    /// </summary>
    public int MustWorkDayCount { get { return Days.Count(o => o.MustWork); } }
    /// <summary>
    /// Get the number of days where the employee must work the schedule including meal time.
    /// </summary>
    public int MustWorkWithMealDayCount { get { return Days.Count(o => o.ScheduleForTheDay.Meal == true && o.MustWork == true); } }
    /// <summary>
    /// Get the total work time without the negative balance and excluding unrelated overtimes.
    /// </summary>
    public TimeSpan Overtime
    {
      get { return TotalTime.Calculate(this).Overtime; }
    }
    /// <summary>
    /// Get the total work 2nd overtime.
    /// </summary>
    public TimeSpan Overtime2
    {
      get { return TotalTime.Calculate(this).Overtime2; }
    }
    /// <summary>
    /// Get the total work 3rd overtime.
    /// </summary>
    public TimeSpan Overtime3
    {
      get { return TotalTime.Calculate(this).Overtime3; }
    }
    /// <summary>
    /// Get the difference of policies that may exist in terms of overtime categorization.
    /// </summary>
    public int OvertimeCategorizationPolicyCount
    {
      // Category-three start values are part of the key only for the categorization mode that uses
      // them, so settings that do not apply never split the groups.
      get { return Days.GroupBy(o => Join(o.Policy.OvertimeCategorization, o.Policy.OvertimeCategorization == Core.OvertimeCategorization.TwoAndThreeDaily ? o.Policy.DailyOvertimeCategoryThreeStartTime.TotalHours.ToString(CultureInfo.InvariantCulture) : string.Empty, o.Policy.OvertimeCategorization == Core.OvertimeCategorization.TwoAndThreeWeekly ? o.Policy.WeeklyOvertimeCategoryThreeStartDayOfWeek.ToString() : string.Empty, o.Policy.OvertimeCategorization == Core.OvertimeCategorization.TwoAndThreeWeekly ? o.Policy.WeeklyOvertimeCategoryThreeStartTime.ToString() : string.Empty)).Count(); }
    }
    /// <summary>
    /// Get the total of overtime that has been used to reduce the negative balance.
    /// </summary>
    public TimeSpan OvertimeUsedToReduceNegativeBalanceTime
    {
      // This is the overtime summed day by day minus the net overtime after the balance is
      // applied, clamped at zero. For example, 5h daily overtime with 3h net overtime gives 2h
      // used to reduce the negative balance.
      get { return Time.Max((new TimeSpan(Days.Sum(o => o.Overtime.Ticks)) - TotalTime.Calculate(this).Overtime), TimeSpan.Zero); }
    }
    /// <summary>
    /// Get the number of days allowed by policy that match the condition.
    /// </summary>
    public int PenaltyPermissionAppliedCount { get { return Days.Count(o => o.IsPenaltyPermissionApplied); } }
    /// <summary>
    /// Helper property to get the policies differences and display them together in a single line.
    /// </summary>
    public int PunctualityRewardPolicyCount
    {
      get
      {
        if (Days.Any(d => d.Policy.HandleAttendanceAndPunctualityRewardsAsOne == false) == false)
          return 0;

        // The key carries the flag, so separate-handling days and combined-handling days always
        // form distinct groups. Each threshold is added only when its option is on.
        return Days.GroupBy(day => Join(day.Policy.HandleAttendanceAndPunctualityRewardsAsOne.ToString(CultureInfo.InvariantCulture), day.Policy.GivePunctualityReward, day.Policy.GivePunctualityRewardConsideringDelays, day.Policy.GivePunctualityRewardConsideringDelays ? day.Policy.PunctualityRewardMaxDelays.ToString(CultureInfo.InvariantCulture) : string.Empty, day.Policy.GivePunctualityRewardConsideringDelaysTime, day.Policy.GivePunctualityRewardConsideringDelaysTime ? day.Policy.PunctualityRewardMaxDelaysTime.Ticks.ToString(CultureInfo.InvariantCulture) : string.Empty)).Count();
      }
    }
    /// <summary>
    /// Get the raw data for this report.
    /// </summary>
    public ReportRawData RawData { get; private set; }
    /// <summary>
    /// Get the number of days in the range where the meal was registered and within the limits.
    /// </summary>
    public int RegisteredMealCount { get { return Days.Count(o => o.IsMealRegistered == true); } }
    /// <summary>
    /// Get the number of regular or rotary days marked as must work.
    /// </summary>
    public int RegularOrRotaryMustWorkDayCount { get { return Days.Count(o => o.Schedule.IsRegularOrRotary && o.MustWork == true); } }
    /// <summary>
    /// Get the requested end date by took as input.
    /// </summary>
    public DateTime RequestedEndDate { get; private set; }
    /// <summary>
    /// Get the requested start date by took as input.
    /// </summary>
    public DateTime RequestedStartDate { get; private set; }
    /// <summary>
    /// Get the number of days in the range where the meal was required.
    /// </summary>
    public int RequiredMealCount { get { return Days.Count(o => o.IsMealRequired == true); } }
    /// <summary>
    /// Get the start date of the schedules described in this report.
    /// </summary>
    public DateTime StartDate { get { return Days.Select(o => o.ScheduleForTheDay).Min(o => o.DayStart); } }
    /// <summary>
    /// Get the balance time when it is positive; otherwise zero.
    /// </summary>
    public TimeSpan SurplusBalanceTime { get { return BalanceTime > TimeSpan.Zero ? BalanceTime : TimeSpan.Zero; } }
    /// <summary>
    /// Get the number of days in the range where the employee delayed due to teh tolerance.
    /// </summary>
    public int ToleratedDelayCount { get { return Days.Count(o => o.IsDelayTolerated); } }
    /// <summary>
    /// Get the total tolerated delay time.
    /// </summary>
    public TimeSpan ToleratedDelayTime
    {
      get { return new TimeSpan(Days.Sum(o => o.ToleratedDelayTime.Ticks)); }
    }
    /// <summary>
    /// Get the unique policies in the generated schedule. I.e. the schedules contained more than one policy and for the whole schedules, these represent all unique policies.
    /// </summary>
    public IEnumerable<DbPolicy> UniquePolicies
    {
      // The first day's policy instance represents each ID.
      get { return Days.GroupBy(o => o.Policy.ID).Select(o => o.First().Policy); }
    }
    /// <summary>
    /// Get the unique schedules in the generated schedule. I.e. for the whole schedules, these represent all unique schedules.
    /// </summary>
    public IEnumerable<DbSchedule> UniqueSchedules
    {
      get { return Days.GroupBy(o => o.Schedule.ID).Select(o => o.First().Schedule); }
    }
    /// <summary>
    /// Get the number of days allowed by policy that match the condition.
    /// </summary>
    public int VacationsPermissionAppliedCount { get { return Days.Count(o => o.IsVacationPermissionApplied == true); } }
    /// <summary>
    /// Get the total workable time.
    /// </summary>
    public TimeSpan WorkableTime
    {
      get { return new TimeSpan(Days.Sum(o => o.WorkableTime.Ticks)); }
    }
    /// <summary>
    /// Get the total worked time.
    /// </summary>
    public TimeSpan WorkedTime
    {
      get { return new TimeSpan(Days.Sum(o => o.WorkedTime.Ticks)); }
    }
    /// <summary>
    /// Get the total worked time in regular or rotary days.
    /// </summary>
    public TimeSpan WorkedTimeInRegularOrRotaryDays
    {
      get { return new TimeSpan(Days.Where(o => o.Schedule.IsRegularOrRotary).Sum(o => o.WorkedTime.Ticks)); }
    }
    /// <summary>
    /// Get the ratio of work time that occurred in regular or rotary days..
    /// </summary>
    public virtual Rate WorkedTimeInRegularOrRotaryDaysRate
    {
      // The denominator is workable time, not worked time, so this rate can exceed 1 when work
      // goes beyond the schedule.
      get { return new Rate(WorkedTimeInRegularOrRotaryDays.Ticks, WorkableTime.Ticks); }
    }
    /// <summary>
    /// Get the total worked time in variable days.
    /// </summary>
    public TimeSpan WorkedTimeInVariableDays
    {
      get { return new TimeSpan(Days.Where(o => o.Schedule.IsVariable).Sum(o => o.WorkedTime.Ticks)); }
    }

    /// <summary>
    /// Constructor for inheriting classes.
    /// </summary>
    protected Report()
    {
    }

    /// <summary>
    /// Create a proper report using the best implementation available, custom implementation, or good old default.
    /// </summary>
    /// <param name="synchronizationContext">The synchronization context on which the report should operate.</param>
    /// <param name="interval">Interval to load raw data for.</param>
    /// <param name="employee">Employee.</param>
    public static Report CreateReport(SynchronizationContext synchronizationContext, Interval interval, DbEmployee employee)
    {
      var reportsDbRawData = new ReportsDbRawData(synchronizationContext, new EmployeesIntervalCriteria(new[] { employee }, interval));
      return CreateReport(synchronizationContext, reportsDbRawData, employee);
    }
    /// <summary>
    /// Create a proper report using the best implementation available, custom implementation, or good old default.
    /// </summary>
    /// <param name="synchronizationContext">The synchronization context on which the report should operate.</param>
    /// <param name="reportsDbRawData">Raw data.</param>
    /// <param name="employee">Employee.</param>
    public static Report CreateReport(SynchronizationContext synchronizationContext, ReportsDbRawData reportsDbRawData, DbEmployee employee)
    {
      // A custom implementation takes priority when CustomReport.Create returns one. Days must be
      // created before RawData, because RawData receives the report.
      var report = CustomReport.Create() ?? new Report();

      report.Days = new Days(report);
      report.Employee = employee;
      report.RawData = new ReportRawData(synchronizationContext, reportsDbRawData, report);

      return report;
    }
    /// <summary>
    /// Create a proper report day to represent a single day.
    /// </summary>
    public virtual ReportDay CreateReportDay()
    {
      return new ReportDay(this);
    }
    /// <summary>
    /// Find a report event that corresponds to the given database event.
    /// </summary>
    /// <param name="dbEvent">The database event to search for.</param>
    public ReportEvent FindReportEvent(DbEvent dbEvent)
    {
      if (dbEvent == null)
        throw new ArgumentNullException("dbEvent");

      return FindReportEvent(dbEvent.ID);
    }
    /// <summary>
    /// Find a report event that corresponds to the given database event.
    /// </summary>
    /// <param name="idEvent">The database event id to search for.</param>
    public ReportEvent FindReportEvent(int idEvent)
    {
      foreach (var day in Days)
      {
        foreach (var reportEvent in day.Events)
        {
          // An event with no corresponding database event is skipped. The search returns the first
          // match in day order, or null when none is found.
          if (reportEvent.CorrespondingEventInDatabase?.ID == idEvent)
            return reportEvent;
        }
      }

      return null;
    }
    /// <summary>
    /// Generate the report in the given interval.
    /// </summary>
    /// <param name="interval">Interval.</param>
    /// <param name="enforceTimeClockStartDate">Whether to ignore time earlier than the employee's time clock start date.</param>
    public void Generate(Interval interval, bool enforceTimeClockStartDate)
    {
      if (interval == null)
        throw new ArgumentNullException("interval");

      Generate(interval.Start, interval.End, enforceTimeClockStartDate);
    }
    /// <summary>
    /// Generate the report in the given interval.
    /// </summary>
    /// <param name="startDate">The start date. Must be a date part only.</param>
    /// <param name="endDate">The end of the interval. Must be a date part only.</param>
    /// <param name="enforceTimeClockStartDate">Whether to ignore time earlier than the employee's time clock start date.</param>
    public void Generate(DateTime startDate, DateTime endDate, bool enforceTimeClockStartDate)
    {
      // Both dates must be at midnight; any time part is rejected.
      if (startDate.Date != startDate || endDate.Date != endDate)
        throw new ArgumentException("Time part not allowed");

      // dates dinamically switched if the end is before the start so that the user does not need to validate it everywhere
      if (startDate <= endDate)
      {
        RequestedStartDate = startDate;
        RequestedEndDate = endDate;
      }
      else
      {
        RequestedStartDate = endDate;
        RequestedEndDate = startDate;
      }

      // this limits the report to more recent dates when it is wanted
      if (enforceTimeClockStartDate)
      {
        // When the whole range falls before the time clock start date, both dates are reset to
        // default. That makes IsValid false, so nothing is loaded, but the generation still ends
        // and reports progress.
        if (RequestedEndDate < Employee.TimeClockStartDate)
        {
          RequestedStartDate = new DateTime();
          RequestedEndDate = new DateTime();
        }
        else if (RequestedStartDate < Employee.TimeClockStartDate)
        {
          RequestedStartDate = Employee.TimeClockStartDate;
        }
      }

      // only do it nonetheless because the start or the end may be invalid and in such cases there is no need to generate the report
      if (IsValid)
      {
        // These steps must run in this order. Schedules need the days, policies and permissions
        // are set per day, and the analysis depends on everything before it.
        RawData.Load();

        // create the days in range (Date)
        Days.CreateDays();

        // assign schedules to the days so that we know the behavior we should expect from it
        Days.SetupSchedules();

        // setup policies assigns a policy to each individual ReportDay in the report days
        Days.SetupPolicies();

        // this will get permissions for each days
        Days.SetupPermissions();

        // prepare the raw events so that they cover all cases and counts
        Days.SetupRawEvents();

        // analize everything in order to figure out every event and every relationship between days, schedules and events
        Days.Analize();
      }

      // This runs even when the report is invalid, so listeners always receive the final 100%
      // progress.
      GenerationEnded = true;
      // Progress is raised on the calling thread. The synchronization context passed in is not
      // used here.
      ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, 1.0));
    }
    /// <summary>
    /// Return the date (day) bound to the given event. Day start is considered inclusive while day end is considered exclusive. Main use for synchronization.
    /// </summary>
    /// <param name="eventDateTime">Event date and time.</param>
    public DateTime GetDateOfEvent(DateTime eventDateTime)
    {
      // Days covered by previous days are excluded so that an event maps to at most one day.
      // SingleOrDefault throws if two remaining days still overlap the event. When no day matches,
      // the default DateTime is returned.
      var reportDay = Days.Where(o => o.ScheduleForTheDay.IsCoveredByPreviousDays == false && eventDateTime.IsBetween(o.ScheduleForTheDay.DayStart, o.ScheduleForTheDay.DayEnd)).SingleOrDefault();

      return reportDay != null ? reportDay.Date : new DateTime();
    }

    private static string Join(params object [] values)
    {
      // Values are joined with tabs to build a composite grouping key. The values must not contain
      // tabs, or two different settings could produce the same key.
      return string.Join("\t", values);
    }

    private IDictionary<int, int> AbsencesByAttendanceRewardPolicy(bool handleAttendanceAndPunctualityRewardsAsOne)
    {
      // Days are grouped by their maximum allowed absences, and each key maps to the number of
      // absences on those days. Two policies that share the same maximum are therefore pooled into
      // one group and checked together.
      return Days.Where(day => day.Policy.GiveAttendanceReward && day.Policy.HandleAttendanceAndPunctualityRewardsAsOne == handleAttendanceAndPunctualityRewardsAsOne).GroupBy(day => day.Policy.AttendanceRewardMaxAbsences).Select(group => new { attendanceRewardMaxAbsences = group.Key, count = group.Count(o => o.IsAbsence) }).ToDictionary(o => o.attendanceRewardMaxAbsences, o => o.count);
    }
    private IDictionary<int, int> DelaysByPunctualityRewardPolicy(bool handleAttendanceAndPunctualityRewardsAsOne)
    {
      // This covers only days whose policy considers delay counts; the key is the maximum allowed
      // delays and the value is the number of delay days.
      return Days.Where(day => day.Policy.GivePunctualityReward && day.Policy.GivePunctualityRewardConsideringDelays && day.Policy.HandleAttendanceAndPunctualityRewardsAsOne == handleAttendanceAndPunctualityRewardsAsOne).GroupBy(day => day.Policy.PunctualityRewardMaxDelays).Select(group => new { group, all = group.ToArray() }).Select(a => new { punctualityRewardMaxDelays = a.group.Key, count = a.group.Count(o => o.IsDelay) }).ToDictionary(o => o.punctualityRewardMaxDelays, o => o.count);
    }
    private IDictionary<TimeSpan, TimeSpan> DelaysTimeByPunctualityRewardPolicy(bool handleAttendanceAndPunctualityRewardsAsOne)
    {
      // This counts delay time only on workable, attended days. Each group's summed delay time is
      // later compared against the maximum time that is used as its key.
      return Days.Where(day => day.Policy.GivePunctualityReward && day.Policy.GivePunctualityRewardConsideringDelaysTime && day.IsWorkable && day.IsAttended && day.Policy.HandleAttendanceAndPunctualityRewardsAsOne == handleAttendanceAndPunctualityRewardsAsOne).GroupBy(day => day.Policy.PunctualityRewardMaxDelaysTime).Select(group => new { punctualityRewardMaxDelaysTime = group.Key, sum = group.Sum(o => o.DelayTime.Ticks) }).ToDictionary(o => o.punctualityRewardMaxDelaysTime, o => new TimeSpan(o.sum));
    }
    private bool GetIsAttendanceReward(bool handleAttendanceAndPunctualityRewardsAsOne)
    {
      var absencesByAttendanceRewardPolicy = AbsencesByAttendanceRewardPolicy(handleAttendanceAndPunctualityRewardsAsOne);

      // A policy group fails when its absences exceed its maximum, so a group exactly at the limit
      // still qualifies. For example, a maximum of 2 with 2 absences keeps the reward, but 3
      // absences loses it.
      if (absencesByAttendanceRewardPolicy.Any())
        return absencesByAttendanceRewardPolicy.Any(o => o.Value > o.Key) == false;

      // The result is false when no day has a matching attendance reward policy, so having no
      // policy never counts as earning the reward.
      return false;
    }
    private bool GetIsPunctualityReward(bool handleAttendanceAndPunctualityRewardsAsOne)
    {
      var delaysByPunctualityRewardPolicy = DelaysByPunctualityRewardPolicy(handleAttendanceAndPunctualityRewardsAsOne);
      var delaysTimeByPunctualityRewardPolicy = DelaysTimeByPunctualityRewardPolicy(handleAttendanceAndPunctualityRewardsAsOne);

      // The reward needs at least one policy group that measures delays by count or by time. With
      // neither, the result is false even when there were no delays at all.
      if (delaysByPunctualityRewardPolicy.Any() || delaysTimeByPunctualityRewardPolicy.Any())
      {
        // Delay counts are checked first; only when no count limit is exceeded do the delay-time
        // limits decide. Any group over its limit, by count or by time, loses the reward.
        if (delaysByPunctualityRewardPolicy.Any(o => o.Value > o.Key) == false)
          return delaysTimeByPunctualityRewardPolicy.Any(o => o.Value > o.Key) == false;
      }

      return false;
    }
  }
}

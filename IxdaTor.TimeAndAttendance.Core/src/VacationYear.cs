/*
 * Builds an employee's vacation ledger. The constructor loads the employee's vacation permissions
 * ordered by start and splits the span from the earliest to the latest relevant date into
 * employment-anniversary years. It then fills each year with runs of consecutive vacation days and
 * running balances. The days counted for each run come from generating a Report over that run, so
 * construction queries the session and builds one report per run.
 */
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {

  #region EmployeeVacations
  public class EmployeeVacations {

    readonly SynchronizationContext SynchronizationContext;
    IEnumerable<DbPermission> RawVacations;

    public EmployeeVacations(SynchronizationContext synchronizationContext, DbEmployee employee, bool accumulate) {
      Accumulate = accumulate;
      Employee = employee ?? throw new ArgumentNullException(nameof(employee));
      SynchronizationContext = synchronizationContext;
      RawVacations = employee.Session.Where<DbPermission>(o => o.Employee.ID == Employee.ID && o.Type == PermissionTypes.Vacation).OrderBy(o => o.Start);
      // Order matters: GetYears needs RawVacations and sets NextYear, and PopulateVacationsTaken
      // needs the finished year list.
      VacationsYears = GetYears();
      PopulateVacationsTaken(VacationsYears);
    }

    public bool Accumulate { get; }
    public DbEmployee Employee { get; }

    public int TotalVacationAvailable {
      // Available days are the NetSum after the last vacation of the last year, or that year's own
      // NetSum if it has none; GetYears always supplies at least one year.
      get => VacationsYears.Last().VacationsTaken.Any() ? VacationsYears.Last().VacationsTaken.Last().NetSum : VacationsYears.Last().NetSum;
    }
    public int TotalVacationsEarned {
      get => VacationsYears.Sum(o => o.DaysEarned);
    }
    public int TotalVacationsTaken {
      get => VacationsYears.SelectMany(o => o.VacationsTaken).Sum(o => o.Days);
    }
    public IEnumerable<VacationsYear> VacationsYears { get; }
    
    /// <summary>
    /// The ledger spans from the earlier of the first vacation start and the employment begin date
    /// to the later of today and the end of the last-starting vacation.
    /// </summary>
    DateTime MaxDate => RawVacations.Any() ? Time.Max(RawVacations.Last().End, DateTime.Today) : DateTime.Today;
    DateTime MinDate => RawVacations.Any() ? Time.Min(RawVacations.First().Start, Employee.EmploymentBeginDate) : Employee.EmploymentBeginDate;

    public VacationsYear NextYear { get; private set; }

    /// <summary>
    /// Expands each permission into one date per day, counting Start and each whole day up to End,
    /// so Start to Start plus 2 days yields three dates; overlapping permissions yield repeated
    /// dates.
    /// </summary>
    IEnumerable<DateTime> VacationDays {
      get { foreach (var vacations in RawVacations.OrderBy(o => o.Start))
                          for (var i = 0; i <= vacations.End.Subtract(vacations.Start).TotalDays; i++)
                            yield return vacations.Start.AddDays(i); }
    }
    
    /// <summary>
    /// Uses the latest entitlement whose Year is at or below the index, so an entitlement carries
    /// forward until a later one replaces it, and 0 if none applies.
    /// </summary>
    int GetVacationsDaysEarned(int yearIndex)
      => Employee.Vacations.Where(v => v.Year <= yearIndex).OrderBy(v => v.Year).LastOrDefault()?.Days ?? 0;

    IEnumerable<VacationsYear> GetYears() {
      var years = new List<VacationsYear>();
      int firstYear, lastYear, nextYear;
      // Indexes count employment years from the begin date; the decrement handles a date before
      // that year's anniversary, so a MinDate earlier than the begin date gives a negative index.
      firstYear = MinDate.Year - Employee.EmploymentBeginDate.Year;
      if (Employee.EmploymentBeginDate.AddYears(firstYear) > MinDate)
        firstYear--;
      lastYear = MaxDate.Year - Employee.EmploymentBeginDate.Year;
      if (Employee.EmploymentBeginDate.AddYears(lastYear) > MaxDate)
        lastYear--;
      // Year i runs from the i-th anniversary through the day before the next one.
      for (var i = firstYear; i <= lastYear; ++i)
        years.Add(new VacationsYear(i, Employee.EmploymentBeginDate.AddYears(i), Employee.EmploymentBeginDate.AddYears(i + 1).AddDays(-1), GetVacationsDaysEarned(i)));
      if (!years.Any())
        years.Add(new VacationsYear(0, Employee.EmploymentBeginDate, Employee.EmploymentBeginDate.AddDays(-1), GetVacationsDaysEarned(0)));
      nextYear = years.Last().Index + 1;
      // NextYear is the one after the last listed year; it is never passed to
      // PopulateVacationsTaken, so it gets no taken vacations or NetSum.
      NextYear = new VacationsYear(nextYear, Employee.EmploymentBeginDate.AddYears(nextYear), Employee.EmploymentBeginDate.AddYears(nextYear + 1).AddDays(-1), GetVacationsDaysEarned(nextYear));
      return years;
    }

    void PopulateVacationsTaken(IEnumerable<VacationsYear> years) {
      foreach (var year in years) {
        year.VacationsTaken = new List<VacationsTaken>();
        var vacationsDays = VacationDays.Where(o => o.IsBetween(year.Start, year.End)).ToArray();
        if (vacationsDays.Any()) {
          var startDate = vacationsDays.First();
          var endDate = startDate;
          // Consecutive dates extend the current run and any gap closes it, so dates 1, 2, 3 and 5
          // give the runs 1–3 and 5–5.
          for (var i = 1; i < vacationsDays.Length; i++)
            if ((int)vacationsDays[i].Subtract(vacationsDays[i - 1]).TotalDays == 1)
              endDate = vacationsDays[i];
            else {
              year.VacationsTaken.Add(new VacationsTaken(startDate, endDate));
              startDate = vacationsDays[i];
              endDate = startDate;
            }
          year.VacationsTaken.Add(new VacationsTaken(startDate, endDate));
        }
      }

      var carryOverDays = 0;
      foreach (var year in years) {
        // Since && binds tighter than ||, a positive carry-over applies only when Accumulate is
        // set, but a negative one always does; for example, -2 carried in with 22 earned gives 20.
        year.NetSum += (Accumulate && carryOverDays > 0 || carryOverDays < 0 ? carryOverDays : 0) + year.DaysEarned;
        carryOverDays = year.NetSum;
        foreach (var vacation in year.VacationsTaken) {
          // The days charged come from generating a Report over the run and reading
          // VacationsPermissionAppliedCount, not from counting calendar days.
          var report = Report.CreateReport(SynchronizationContext, new Interval(vacation.Start, vacation.End), Employee);
          report.Generate(vacation.Start, vacation.End, false);
          vacation.Days = report.VacationsPermissionAppliedCount;
          carryOverDays -= vacation.Days;
          // A vacation's NetSum is the balance left after it, while the year's NetSum keeps its
          // opening value.
          vacation.NetSum = carryOverDays;
        }
      }
    }
  }
  #endregion

  #region VacationsYear
  public class VacationsYear {
    public int Index { get; set; }
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public int DaysEarned { get; set; }
    public IList<VacationsTaken> VacationsTaken { get; set; }
    public int NetSum { get; set; }

    public VacationsYear(int index, DateTime start, DateTime end, int daysEarned) {
      Index = index;
      Start = start;
      End = end;
      DaysEarned = daysEarned;
    }
  }
  #endregion

  #region VacationsTaken
  public class VacationsTaken {

    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public int Days { get; set; }
    public int NetSum { get; set; }

    public VacationsTaken(DateTime start, DateTime end) {
      Start = start;
      End = end;
    }
  }
  #endregion
}

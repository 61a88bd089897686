using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.Xpo.DB;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// The rules under the employee windows: vacations due, leaves in the attendance calculation,
    /// the import of employees and temporary assignments. Ws is static, so these run one at a time.
    /// </summary>
    [Collection("Ws")]
    public class EmployeesTests : IDisposable
    {
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "EmployeesTests-" + Guid.NewGuid().ToString("N"));

        public EmployeesTests()
        {
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            Ws.Disconnect();
            Tryer.Try(() => Directory.Delete(Folder, true));
        }

        // Job 21: a vacation from Friday to Monday takes the two workdays the calculation applies,
        // from the days the law gives in that year of service; accumulating carries the rest over.
        [Fact]
        public void VacationsDueCountTheWorkdaysTakenInEachYearOfService()
        {
            Connect("Vacations.ta2");
            var employee = CreateEmployee(Ws.Session, new DateTime(2024, 1, 1));
            employee.EmploymentBeginDate = new DateTime(2024, 1, 1);
            employee.Vacations.Init(employee.EmploymentBeginDate);
            employee.Store();
            AddPermission(employee, PermissionTypes.Vacation, new DateTime(2025, 3, 7), new DateTime(2025, 3, 10));

            var year1 = new EmployeeVacations(null, employee, false).VacationsYears.Single(o => o.Index == 1);
            var accumulated = new EmployeeVacations(null, employee, true).VacationsYears.Single(o => o.Index == 2);

            Assert.Equal(12, year1.DaysEarned);
            Assert.Equal(2, year1.VacationsTaken.Single().Days);
            Assert.Equal(10, year1.VacationsTaken.Single().NetSum);
            Assert.Equal(10 + 14, accumulated.NetSum);
        }

        // Job 18: the 2023 reform doubles the first years; years served before 2023 keep the old days.
        [Fact]
        public void VacationEntitlementFollowsTheLawOfTheYearServed()
        {
            var before = new VacationAssignments();
            before.Init(new DateTime(2020, 6, 1));
            var after = new VacationAssignments();
            after.Init(new DateTime(2023, 6, 1));

            Assert.Equal(new[] { 0, 6, 8, 16, 18, 20, 22 }, before.Take(7).Select(o => o.Days));
            Assert.Equal(new[] { 0, 12, 14, 16, 18, 20, 22 }, after.Take(7).Select(o => o.Days));
        }

        // Jobs 19 and 20: a leave created for many employees excuses the absence in the calculation,
        // a penalty leave turns a worked day into an absence, and an overlapping leave is refused.
        [Fact]
        public void LeaveForManyEmployeesCoversTheirDaysAndAnOverlapIsRefused()
        {
            Connect("Leaves.ta2");
            var monday = new DateTime(2024, 3, 4);
            var first = CreateEmployee(Ws.Session, monday.AddDays(-7));
            var second = CreateEmployee(Ws.Session, monday.AddDays(-7), 2);
            var absence = new DbPermission(Ws.Session) { Type = PermissionTypes.Absence, Start = monday, End = monday, AbsenceAction = PermissionAbsenceActions.InformOnly };

            Assert.Equal(new[] { first, second }, absence.CopyToEmployees(new[] { first, second }));
            AddPermission(first, PermissionTypes.Penalty, monday.AddDays(1), monday.AddDays(1));
            AddPunches(first, monday.AddDays(1), "09:00", "18:00");
            var overlap = new DbPermission(Ws.Session) { Type = PermissionTypes.Delay, Start = monday, End = monday.AddDays(1) };
            Assert.Empty(overlap.CopyToEmployees(new[] { first }));

            var days = Generate(first, monday, monday.AddDays(2));
            Assert.True(days[0].IsAbsencePermissionApplied);
            Assert.False(days[0].IsAbsenceNoPermission);
            Assert.True(days[1].IsPenaltyPermissionApplied);
            Assert.True(days[1].IsAbsence);
            Assert.True(days[2].IsAbsenceNoPermission);
        }

        // Job 17: a row repeating an employee number is rejected with its code, row and column and
        // nothing is stored; with a free number the same file imports.
        [Fact]
        public void ImportRejectsARepeatedNumberAndImportsTheFixedRow()
        {
            Connect("Demo.ta2");
            CreateDemo();
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            var path = Path.Combine(Folder, "Empleados.xlsx");
            EmployeesImporter.CreateAndSaveTemplate(Ws.Session, path);
            var existing = Ws.Session.GetQuery<DbEmployee>().First();
            var schedule = Ws.Session.GetQuery<DbSchedule>().First(o => !o.Temporary);
            var count = Ws.Session.Count<DbEmployee>();

            var numberColumn = WriteRow(path, existing.Number, schedule.Name);
            Assert.False(EmployeesImporter.TryImport(Ws.Session, path, out var log));
            var entry = log.Single(o => o.IsError);
            Assert.Equal((EmployeeImporterLogEntryCode.ValueNotUnique, 1, numberColumn), (entry.Code, entry.Row, entry.Column));
            Assert.Equal(count, Ws.Session.Count<DbEmployee>());

            WriteRow(path, 777, schedule.Name);
            Assert.True(EmployeesImporter.TryImport(Ws.Session, path, out log), string.Join(", ", log.Select(o => o.Code)));
            Assert.Equal(schedule.ID, Ws.Session.GetQuery<DbEmployee>().Single(o => o.Number == 777).ScheduleAssignments.Single().Schedule.ID);
        }

        // Job 23: a temporary schedule on one day wins over the permanent one there and only there;
        // one equal in its rules to the permanent schedule is not assigned.
        [Fact]
        public void TemporaryScheduleWinsOverThePermanentOneOnItsDays()
        {
            Connect("Temporary.ta2");
            var monday = new DateTime(2024, 3, 4);
            var employee = CreateEmployee(Ws.Session, monday.AddDays(-7));
            var permanent = employee.ScheduleAssignments.Single().Schedule;
            var same = (DbSchedule)permanent.Clone(false);
            same.Temporary = true;
            same.Name = "Igual";
            Assert.False(DbTemporaryScheduleAssignment.AssignTemporarySchedule(same, employee, monday, monday));

            var later = NewSchedule(Ws.Session, "Temporal", 10);
            later.Temporary = true;
            later.Store();
            Assert.True(DbTemporaryScheduleAssignment.AssignTemporarySchedule(later, employee, monday.AddDays(1), monday.AddDays(1)));
            AddPunches(employee, monday, "09:30", "18:00");
            AddPunches(employee, monday.AddDays(1), "09:30", "18:00");

            var days = Generate(employee, monday, monday.AddDays(2));
            Assert.Equal(new[] { permanent.ID, later.ID, permanent.ID }, days.Select(o => o.Schedule.ID));
            Assert.Equal(permanent.ID, days[1].AssignedSchedule.ID);
            Assert.True(days[0].IsDelay);
            Assert.False(days[1].IsDelay);
        }

        private static ReportDay[] Generate(DbEmployee employee, DateTime start, DateTime end)
        {
            var report = Report.CreateReport(SynchronizationContext.Current, new Interval(start, end), employee);
            report.Generate(start, end, false);
            return report.Days.Where(o => o.Date >= start && o.Date <= end).OrderBy(o => o.Date).ToArray();
        }

        private static void AddPermission(DbEmployee employee, PermissionTypes type, DateTime start, DateTime end)
        {
            var permission = new DbPermission(employee.Session) { Employee = employee, Type = type, Start = start, End = end };
            Assert.True(permission.ValidateFields());
            permission.Store();
        }

        private static void AddPunches(DbEmployee employee, DateTime date, params string[] times)
        {
            var source = employee.Session.GetQuery<DbEventSource>().FirstOrDefault() ?? new DbEventSource(employee.Session) { Identifier = "Test", Type = EventSourceTypes.Administrator };
            source.Store();
            foreach (var time in times)
                new DbEvent(employee.Session) { Employee = employee, DateTime = date.Add(TimeSpan.Parse(time)), Source = source }.Store();
        }

        /// <summary>
        /// Writes one employee row under the template's headers and gives the column of the number.
        /// </summary>
        private static int WriteRow(string path, int number, string scheduleName)
        {
            IWorkbook book;
            using (var stream = File.OpenRead(path))
                book = new XSSFWorkbook(stream);
            var sheet = book.GetSheet(Local.GetString("Datos"));
            var headers = sheet.GetRow(0).Cells.ToDictionary(o => o.StringCellValue, o => o.ColumnIndex);
            var row = sheet.GetRow(1) ?? sheet.CreateRow(1);
            int column(string text) => headers[text];
            (row.GetCell(column(Local.GetString("Número"))) ?? row.CreateCell(column(Local.GetString("Número")))).SetCellValue(number);
            (row.GetCell(column(Local.GetString("Nombre"))) ?? row.CreateCell(column(Local.GetString("Nombre")))).SetCellValue("Nueva");
            (row.GetCell(column(Local.GetString("Apellidos"))) ?? row.CreateCell(column(Local.GetString("Apellidos")))).SetCellValue("Empleada");
            (row.GetCell(column(Local.GetString("Horario"))) ?? row.CreateCell(column(Local.GetString("Horario")))).SetCellValue(scheduleName);
            using (var stream = File.Create(path))
                book.Write(stream);
            return column(Local.GetString("Número"));
        }

        private static DbEmployee CreateEmployee(DevExpress.Xpo.Session session, DateTime start, int number = 1)
        {
            var schedule = session.GetQuery<DbSchedule>().FirstOrDefault() ?? NewSchedule(session, "9 a 18", 9);
            schedule.Store();
            var policy = session.GetQuery<DbPolicy>().FirstOrDefault() ?? new DbPolicy(session) { Name = "Normal" };
            policy.Store();

            var employee = new DbEmployee(session) { Name = "Ana" + number, LastName = "Pérez", Number = number, Password = number.ToString(), TimeClockStartDate = start, EmploymentBeginDate = start.AddYears(-1), TimeClockMode = EmployeeTimeClockModes.SoftwareOrDevice, TimeClockStatus = EmployeeTimeClockStatuses.Enabled };
            employee.PayrollSettings = EmployeePayrollSettings.GetDefault(number.ToString());
            employee.ScheduleAssignments.Add(new ScheduleAssignment { Start = start, Schedule = schedule });
            employee.PolicyAssignments.Add(new PolicyAssignment { Start = start, Policy = policy });
            Assert.True(employee.ValidateFields());
            employee.Store();
            return employee;
        }

        private static DbSchedule NewSchedule(DevExpress.Xpo.Session session, string name, int startHour)
        {
            var schedule = new DbSchedule(session) { Days = new List<ScheduleDay>(), MealType = ScheduleMealType.Fixed, Name = name, ScheduleType = ScheduleTypes.Regular };
            for (var weekDay = WeekDay.Sunday; weekDay <= WeekDay.Saturday; weekDay++)
            {
                var day = new ScheduleDay { WeekDay = weekDay, DayStart = new DateTime(1996, 1, 1).AddDays((int)weekDay) };
                day.DayEnd = day.DayStart.LastSecondOfDay();
                day.Workable = weekDay != WeekDay.Saturday && weekDay != WeekDay.Sunday;
                if (day.Workable)
                {
                    day.WorkStart = day.Date.AddHours(startHour);
                    day.WorkEnd = day.Date.AddHours(18);
                }
                schedule.Days.Add(day);
            }
            Assert.True(schedule.ValidateFields());
            return schedule;
        }

        private void Connect(string fileName)
        {
            Ws.Connect(new ConnectionParameters(Path.Combine(Folder, fileName), AutoCreateOption.DatabaseAndSchema), null);
        }

        private static void CreateDemo()
        {
            var pictures = Enumerable.Range(0, DemoMaker.DemoEmployeesCount).Select(o => new Bitmap(8, 8)).ToArray();
            DemoMaker.CreateDemo(new Processor(), Ws.Session, pictures, pictures);
        }

        private class Processor : IProcessor
        {
            public bool CancelRequested => false;

            public string Caption { set { } }

            public double Percent { get; set; }

            public SynchronizationContext SynchronizationContext => null;
        }
    }
}

using System;
using System.IO;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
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
    public class EmployeesTests : TestDatabase
    {
        // A vacation from Friday to Monday takes the two workdays the calculation applies,
        // from the days the law gives in that year of service; accumulating carries the rest over.
        [Fact]
        public void VacationsDueCountTheWorkdaysTakenInEachYearOfService()
        {
            Connect("Vacations.ta2");
            var employee = CreateEmployee(new DateTime(2024, 1, 1));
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

        // The 2023 reform doubles the first years; years served before 2023 keep the old days.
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
            var first = CreateEmployee(monday.AddDays(-7));
            var second = CreateEmployee(monday.AddDays(-7), 2);
            var absence = new DbPermission(Ws.Session) { Type = PermissionTypes.Absence, Start = monday, End = monday, AbsenceAction = PermissionAbsenceActions.InformOnly };

            Assert.Equal(new[] { first, second }, absence.CopyToEmployees(new[] { first, second }));
            AddPermission(first, PermissionTypes.Penalty, monday.AddDays(1), monday.AddDays(1));
            Punch(first, Source(EventSourceTypes.Administrator, "Test"), monday.AddDays(1), "09:00", "18:00");
            var overlap = new DbPermission(Ws.Session) { Type = PermissionTypes.Delay, Start = monday, End = monday.AddDays(1) };
            Assert.Empty(overlap.CopyToEmployees(new[] { first }));

            var days = Generate(first, monday, monday.AddDays(2));
            Assert.True(days[0].IsAbsencePermissionApplied);
            Assert.False(days[0].IsAbsenceNoPermission);
            Assert.True(days[1].IsPenaltyPermissionApplied);
            Assert.True(days[1].IsAbsence);
            Assert.True(days[2].IsAbsenceNoPermission);
        }

        // A row repeating an employee number is rejected with its code, row and column and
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

        // The headers of the .xlsx template are written in the workbook's 11 pt font and their columns fit them.
        [Fact]
        public void TheXlsxTemplateHeadersAreReadable()
        {
            Connect("Template.ta2");
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            var path = Path.Combine(Folder, "Plantilla.xlsx");

            EmployeesImporter.CreateAndSaveTemplate(Ws.Session, path);

            using (var stream = File.OpenRead(path))
            {
                var book = new XSSFWorkbook(stream);
                var sheet = book.GetSheet(Local.GetString("Datos"));
                var number = sheet.GetRow(0).Cells.Single(o => o.StringCellValue == Local.GetString("Número"));
                Assert.Equal(11, number.CellStyle.GetFont(book).FontHeightInPoints);
                Assert.True(sheet.GetColumnWidth(number.ColumnIndex) >= 6 * 256);
            }
        }

        // A temporary schedule on one day wins over the permanent one there and only there;
        // one equal in its rules to the permanent schedule is not assigned.
        [Fact]
        public void TemporaryScheduleWinsOverThePermanentOneOnItsDays()
        {
            Connect("Temporary.ta2");
            var monday = new DateTime(2024, 3, 4);
            var employee = CreateEmployee(monday.AddDays(-7));
            var permanent = employee.ScheduleAssignments.Single().Schedule;
            var same = (DbSchedule)permanent.Clone(false);
            same.Temporary = true;
            same.Name = "Igual";
            Assert.False(DbTemporaryScheduleAssignment.AssignTemporarySchedule(same, employee, monday, monday));

            var later = NewSchedule("Temporal", 10);
            later.Temporary = true;
            later.Store();
            Assert.True(DbTemporaryScheduleAssignment.AssignTemporarySchedule(later, employee, monday.AddDays(1), monday.AddDays(1)));
            var source = Source(EventSourceTypes.Administrator, "Test");
            Punch(employee, source, monday, "09:30", "18:00");
            Punch(employee, source, monday.AddDays(1), "09:30", "18:00");

            var days = Generate(employee, monday, monday.AddDays(2));
            Assert.Equal(new[] { permanent.ID, later.ID, permanent.ID }, days.Select(o => o.Schedule.ID));
            Assert.Equal(permanent.ID, days[1].AssignedSchedule.ID);
            Assert.True(days[0].IsDelay);
            Assert.False(days[1].IsDelay);
        }

        // A schedule history A, then B, then A again keeps its three entries; only a repeat of the
        // entry just before is dropped.
        [Fact]
        public void ScheduleHistoryKeepsAReturnToAnEarlierSchedule()
        {
            Connect("History.ta2");
            var start = new DateTime(2024, 3, 4);
            var employee = CreateEmployee(start);
            var first = employee.ScheduleAssignments.Single().Schedule;
            var other = NewSchedule("Otro", 10);
            other.Store();
            employee.ScheduleAssignments.Add(new ScheduleAssignment { Start = start.AddDays(7), Schedule = other });
            employee.ScheduleAssignments.Add(new ScheduleAssignment { Start = start.AddDays(14), Schedule = first });
            employee.ScheduleAssignments.Add(new ScheduleAssignment { Start = start.AddDays(21), Schedule = first });

            employee.Fix();

            Assert.Equal(new[] { first.ID, other.ID, first.ID }, employee.ScheduleAssignments.OrderBy(o => o.Start).Select(o => o.Schedule.ID));
        }

        // Vacations set for several employees in Edición en grupo stay apart, so a later
        // change to one employee's days leaves the others'.
        [Fact]
        public void BatchVacationsGiveEachEmployeeItsOwnList()
        {
            Connect("BatchVacations.ta2");
            var first = CreateEmployee(new DateTime(2024, 1, 1));
            var second = CreateEmployee(new DateTime(2024, 1, 1), 2);
            using (var editor = new BatchEmployeeEditor())
                editor.GetType().GetMethod("SetPropertyToEmployees", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(editor, new object[] { new[] { first, second }, "Vacations", new VacationAssignments(true) });

            first.Vacations.Single(o => o.Year == 3).Days = 17;

            Assert.Equal(16, second.Vacations.Single(o => o.Year == 3).Days);
        }

        // Punches made before the shift, both moved to its start by the early-entry fix, leave the day
        // with no leave; an early-leave permission that fixes the leave then changes nothing instead
        // of stopping the calculation, and the day has no early leave.
        [Fact]
        public void EarlyLeaveFixPermissionKeepsADayWithoutALeave()
        {
            Connect("EarlyLeave.ta2");
            var monday = new DateTime(2024, 3, 4);
            var employee = CreateEmployee(monday.AddDays(-7));
            var policy = employee.PolicyAssignments.Single().Policy;
            policy.EarlyEnterPolicy = EarlyEnterPolicy.Fix;
            policy.Store();
            var permission = new DbPermission(employee.Session) { Employee = employee, Type = PermissionTypes.EarlyLeave, Start = monday, End = monday, EarlyLeaveAction = PermissionEarlyLeaveAction.Fix };
            Assert.True(permission.ValidateFields());
            permission.Store();
            Punch(employee, Source(EventSourceTypes.Administrator, "Test"), monday, "07:00", "08:30");

            var day = Generate(employee, monday, monday).Single();

            Assert.Equal(new[] { monday.AddHours(9), monday.AddHours(9) }, day.RelevantEvents.Select(o => o.DateTime));
            Assert.Equal(TimeSpan.Zero, day.WorkedTime);
            Assert.Equal(TimeSpan.Zero, day.EarlyLeaveTime);
        }

        private static void AddPermission(DbEmployee employee, PermissionTypes type, DateTime start, DateTime end)
        {
            var permission = new DbPermission(employee.Session) { Employee = employee, Type = type, Start = start, End = end };
            Assert.True(permission.ValidateFields());
            permission.Store();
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
    }
}

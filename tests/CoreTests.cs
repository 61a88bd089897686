using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.Xpo.DB;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.Util;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// Jobs of the Core: a new database, the demo database, the attendance calculation, the payroll
    /// export and the licence gate. Ws is static, so these run one at a time.
    /// </summary>
    [Collection("Ws")]
    public class CoreTests : IDisposable
    {
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "CoreTests-" + Guid.NewGuid().ToString("N"));

        public CoreTests()
        {
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            Ws.Disconnect();
            Tryer.Try(() => Directory.Delete(Folder, true));
        }

        [Fact]
        public void NewDatabaseGetsCurrentSchemaAndAnAdministratorWhoLogsIn()
        {
            Connect("New.ta2");

            Assert.Equal(28, Ws.SystemTable.Version);
            Assert.Equal(Product.ProductId, Ws.SystemTable.ApplicationID);
            Assert.False(Ws.SystemTable.Demo);
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            Assert.False(Ws.LogIn(Ws.Administrator.Name, "wrong"));
        }

        [Fact]
        public void OpeningAMissingFileFailsAndCreatesNothing()
        {
            var path = Path.Combine(Folder, "Missing.ta2");

            Assert.Throws<DatabaseNotFoundException>(() => Ws.Connect(new ConnectionParameters(path), null));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void LicenceGateRefusesANonDemoDatabaseWithoutKeys()
        {
            Connect("Company.ta2");

            Assert.Equal(0, ProductKey.AllowedEmployees);
            Assert.False(Licensing.CurrentDatabaseAllowed);
            Assert.Equal(0, Licensing.AdditionalEmployeesAllowed);
            Assert.Equal(SaveProductKeyInRegistryResult.InvalidProductKey, ProductKey.SaveProductKeyInRegistry("ABCD-1234-ABCD-1234-ABCD-1234", o => true));
            Assert.Null(ProductKey.Parse("not a key"));
        }

        [Fact]
        public void DemoDatabaseFillsAndAllowsOnlyTheDemoLimit()
        {
            Connect("Demo.ta2");
            CreateDemo();

            Assert.True(Ws.SystemTable.Demo);
            Assert.Equal(DemoMaker.DemoEmployeesCount, Ws.Session.Count<DbEmployee>());
            Assert.True(Ws.Session.Count<DbEvent>() > DemoMaker.DemoEmployeesCount * 20);
            Assert.True(Licensing.CurrentDatabaseAllowed);
            Assert.Equal(DemoMaker.MaxAllowedEmployeesCount - DemoMaker.DemoEmployeesCount, Licensing.AdditionalEmployeesAllowed);
        }

        [Fact]
        public void ReportGivesWorkedLateAndAbsentTimesOfPunches()
        {
            Connect("Report.ta2");
            var session = Ws.Session;
            var monday = new DateTime(2024, 3, 4);
            var employee = CreateEmployee(session, monday.AddDays(-7));
            var source = new DbEventSource(session) { Identifier = "Test", Type = EventSourceTypes.Administrator };
            source.Store();

            // Monday: 9:25 to 18:00, meal 14:00 to 15:00. Tuesday: no punches.
            foreach (var time in new[] { "09:25", "14:00", "15:00", "18:00" })
                new DbEvent(session) { Employee = employee, DateTime = monday.Add(TimeSpan.Parse(time)), Source = source }.Store();

            var report = Report.CreateReport(SynchronizationContext.Current, new Interval(monday, monday.AddDays(1)), employee);
            report.Generate(monday, monday.AddDays(1), false);
            var worked = report.Days.Single(o => o.Date == monday);
            var absent = report.Days.Single(o => o.Date == monday.AddDays(1));

            Assert.True(worked.IsAttended);
            Assert.True(worked.IsDelay);
            Assert.Equal(TimeSpan.FromMinutes(25), worked.DelayTime);
            Assert.Equal(new TimeSpan(7, 35, 0), worked.WorkedTime);
            Assert.False(absent.IsAttended);
            Assert.True(absent.IsAbsence);
        }

        // CONTPAQi Nóminas fills the template sheet that program installs (C:\Compac\...), so it
        // is left out here.
        [Fact]
        public void PayrollExportsWriteTheirFiles()
        {
            Connect("Demo.ta2");
            CreateDemo();
            var end = DateTime.Today.AddDays(-1);
            var start = end.AddDays(-13);
            var reports = new ReportCollection(new EmployeesIntervalCriteria(Ws.Session.GetQuery<DbEmployee>().ToArray(), start, end));
            reports.Generate();

            foreach (var payroll in new Payroll[] { new PayrollNOI(), new PayrollZalleRexNomina() })
            {
                var output = Directory.CreateDirectory(Path.Combine(Folder, payroll.GetType().Name)).FullName;
                payroll.Load(ExportSettings.Create(start, end), reports, reports);

                Assert.Null(payroll.Export((FilePath)output, true));
                Assert.True(new DirectoryInfo(output).GetFiles().Single().Length > 0);
            }
        }

        private static DbEmployee CreateEmployee(DevExpress.Xpo.Session session, DateTime start)
        {
            var schedule = new DbSchedule(session) { Days = new List<ScheduleDay>(), MealType = ScheduleMealType.Fixed, Name = "9 a 18", ScheduleType = ScheduleTypes.Regular };

            for (var weekDay = WeekDay.Sunday; weekDay <= WeekDay.Saturday; weekDay++)
            {
                var day = new ScheduleDay { WeekDay = weekDay, DayStart = new DateTime(1996, 1, 1).AddDays((int)weekDay) };
                day.DayEnd = day.DayStart.LastSecondOfDay();
                day.Workable = weekDay != WeekDay.Saturday && weekDay != WeekDay.Sunday;

                if (day.Workable)
                {
                    day.WorkStart = day.Date.AddHours(9);
                    day.WorkEnd = day.Date.AddHours(18);
                    day.Meal = true;
                    day.MealStart = day.Date.AddHours(14);
                    day.MealEnd = day.Date.AddHours(15);
                    day.MealDurationMinutes = 60;
                }

                schedule.Days.Add(day);
            }

            Assert.True(schedule.ValidateFields());
            schedule.Store();
            var policy = new DbPolicy(session) { Name = "Normal" };
            Assert.True(policy.ValidateFields());
            policy.Store();

            var employee = new DbEmployee(session) { Name = "Ana", LastName = "Pérez", Number = 1, Password = "1", TimeClockStartDate = start, EmploymentBeginDate = start.AddYears(-1), TimeClockMode = EmployeeTimeClockModes.SoftwareOrDevice, TimeClockStatus = EmployeeTimeClockStatuses.Enabled };
            employee.PayrollSettings = EmployeePayrollSettings.GetDefault("1");
            employee.ScheduleAssignments.Add(new ScheduleAssignment { Start = start, Schedule = schedule });
            employee.PolicyAssignments.Add(new PolicyAssignment { Start = start, Policy = policy });
            Assert.True(employee.ValidateFields(), string.Join(", ", employee.KnownValidationErrors.SelectMany(o => o.FieldNames)));
            employee.Store();
            return employee;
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

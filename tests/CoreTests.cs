/*
 * Checks jobs of the Core through xUnit facts that share the static Ws connection. Each fact opens
 * or creates a .ta2 file in the test folder with Connect and fills it with the base helpers
 * (CreateEmployee, CreateDemo, Punch, NewSchedule). It then reads results back through Ws.Session,
 * Licensing, ProductKey, the report and payroll types, or raw SQL on the SQLite file. The upgrade
 * facts reshape a table with plain SQL first, so that it matches an older layout. They then reach
 * the non-public NativeEngine and DatabaseUpgrader.Upgrade by reflection.
 */
using System;
using System.Reflection;
using System.IO;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.Util;
using Xunit;
using Core = IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.Tests
{
    /// <summary>
    /// Jobs of the Core: a new database, the demo database, the attendance calculation, the payroll
    /// export and the licence gate. Ws is static, so these run one at a time.
    /// </summary>
    [Collection("Ws")]
    public class CoreTests : TestDatabase
    {
        [Fact]
        public void NewDatabaseGetsCurrentSchemaAndAnAdministratorWhoLogsIn()
        {
            Connect("New.ta2");

            // 28 is the schema version a freshly created database must carry;
            // ADatabaseOfANewerVersionIsRefusedAndLeftClosed writes 29 as one above it, so both
            // numbers move together.
            Assert.Equal(28, Ws.SystemTable.Version);
            Assert.Equal(Product.ProductId, Ws.SystemTable.ApplicationID);
            Assert.False(Ws.SystemTable.Demo);
            // The administrator of a new database has an empty password; the second call shows
            // LogIn compares the password rather than accepting any.
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            Assert.False(Ws.LogIn(Ws.Administrator.Name, "wrong"));
        }

        [Fact]
        public void OpeningAMissingFileFailsAndCreatesNothing()
        {
            var path = Path.Combine(Folder, "Missing.ta2");

            // The file is never made before this call, so the File.Exists check proves the failed
            // connect left no empty database behind.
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
            // The predicate passed returns true for every argument, so the refusal comes from the
            // key text itself, whose shape is four-character groups joined by dashes.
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
            // Twenty events per demo employee is only a lower bound, so the fact does not hang on
            // the exact number of punches the demo maker generates.
            Assert.True(Ws.Session.Count<DbEvent>() > DemoMaker.DemoEmployeesCount * 20);
            Assert.True(Licensing.CurrentDatabaseAllowed);
            // The room left for new employees is the demo limit minus the employees the demo
            // already holds.
            Assert.Equal(DemoMaker.MaxAllowedEmployeesCount - DemoMaker.DemoEmployeesCount, Licensing.AdditionalEmployeesAllowed);
        }

        [Fact]
        public void ReportGivesWorkedLateAndAbsentTimesOfPunches()
        {
            Connect("Report.ta2");
            var monday = new DateTime(2024, 3, 4);
            // The date given to CreateEmployee is a week before the report interval, so both
            // report days fall after it.
            var employee = CreateEmployee(monday.AddDays(-7));

            // Monday: 9:25 to 18:00, meal 14:00 to 15:00. Tuesday: no punches.
            Punch(employee, Source(EventSourceTypes.Administrator, "Test"), monday, "09:25", "14:00", "15:00", "18:00");

            // Both Monday and Tuesday are looked up with Single below, so the interval must yield
            // exactly one day for each.
            var days = Generate(employee, monday, monday.AddDays(1));
            var worked = days.Single(o => o.Date == monday);
            var absent = days.Single(o => o.Date == monday.AddDays(1));

            Assert.True(worked.IsAttended);
            Assert.True(worked.IsDelay);
            // With a 25-minute delay for a 9:25 entry, the schedule CreateEmployee assigns starts
            // at 9:00.
            Assert.Equal(TimeSpan.FromMinutes(25), worked.DelayTime);
            // Worked time is 9:25 to 14:00 (4:35) plus 15:00 to 18:00 (3:00), giving 7:35; the
            // meal hour is not counted.
            Assert.Equal(new TimeSpan(7, 35, 0), worked.WorkedTime);
            Assert.False(absent.IsAttended);
            Assert.True(absent.IsAbsence);
        }

        // Mono names its zones by abbreviations ("CST" for many zones), so on a machine set to one of
        // them GetLocalTimeZone, which a new branch calls, found several.
        [Fact]
        public void SupportedTimeZonesHaveDistinctNamesAndKeepTheirTimes()
        {
            var zones = Core.TimeZone.GetSupportedTimeZones().ToArray();
            var berlin = zones.Single(o => o.IANAIdentifier == "Europe/Berlin").Info;
            var cancun = zones.Single(o => o.IANAIdentifier == "America/Cancun").Info;
            var summer = new DateTime(2021, 7, 1, 12, 0, 0, DateTimeKind.Utc);
            var winter = new DateTime(2014, 1, 1, 12, 0, 0, DateTimeKind.Utc);

            Assert.Equal(zones.Length, zones.Select(o => o.DisplayName).Distinct().Count());
            // Info can be null for a supported zone, so only zones with Info take part in the
            // standard-name check.
            Assert.Equal(zones.Count(o => o.Info != null), zones.Where(o => o.Info != null).Select(o => o.Info.StandardName).Distinct().Count());
            // Called only to show it no longer throws when several zones match.
            Core.TimeZone.GetLocalTimeZone();
            // Berlin in July is on summer time, UTC+2.
            Assert.Equal(summer.AddHours(2), TimeZoneInfo.ConvertTime(summer, berlin));
            // Cancún was at UTC-6 until 2015.
            Assert.Equal(winter.AddHours(-6), TimeZoneInfo.ConvertTime(winter, cancun));
            // In July 2021 Cancún is at UTC-5, after the 2015 change the comment above marks.
            Assert.Equal(summer.AddHours(-5), TimeZoneInfo.ConvertTime(summer, cancun));
        }

        // CONTPAQi Nóminas fills the template sheet that program installs (C:\Compac\...), so it
        // is left out here.
        [Fact]
        public void PayrollExportsWriteTheirFiles()
        {
            Connect("Demo.ta2");
            CreateDemo();
            var end = DateTime.Today.AddDays(-1);
            // End minus 13 days gives fourteen days, counting both ends.
            var start = end.AddDays(-13);
            var reports = new ReportCollection(new EmployeesIntervalCriteria(Ws.Session.GetQuery<DbEmployee>().ToArray(), start, end));
            reports.Generate();

            foreach (var payroll in new Payroll[] { new PayrollNOI(), new PayrollZalleRexNomina() })
            {
                // Each payroll writes into its own folder, so the Single below checks that exactly
                // one non-empty file came from that payroll.
                var output = Directory.CreateDirectory(Path.Combine(Folder, payroll.GetType().Name)).FullName;
                payroll.Load(ExportSettings.Create(start, end), reports, reports);

                // A null result from Export is taken as success.
                Assert.Null(payroll.Export((FilePath)output, true));
                Assert.True(new DirectoryInfo(output).GetFiles().Single().Length > 0);
            }
        }

        [Fact]
        public void CompanyAddressJoinsOnlyTheFilledParts()
        {
            Connect("Company.ta2");
            // A part left out is empty text once edited and no text at all in a new company.
            var edited = new DbCompany(Ws.Session) { Street = "Juárez", NumberOut = "12", NumberIn = string.Empty, Address2 = string.Empty, City = "León", State = "Guanajuato", PostalCode = string.Empty, Country = string.Empty };
            var created = new DbCompany(Ws.Session) { Street = "Juárez", City = "León" };

            // Filled parts join with ", ", except the outer number, which follows the street after
            // a space; empty NumberIn, PostalCode and Country leave no separator.
            Assert.Equal("Juárez 12, León, Guanajuato", edited.FullAddress);
            Assert.Equal("Juárez, León", created.FullAddress);
        }

        [Fact]
        public void AllowedRangeCutsSizedTextAndKeepsUnlimitedText()
        {
            Connect("New.ta2");
            var notice = new DbNotice(Ws.Session) { RtfText = DbNotice.DefatultRtfText };
            var company = new DbCompany(Ws.Session) { City = new string('a', 40) };

            // False means nothing was cut: the default RTF text passes unchanged because the
            // notice text has no size limit.
            Assert.False(AllowedRangeEnforcer.DelimitAllowedRange(notice));
            Assert.Equal(DbNotice.DefatultRtfText, notice.RtfText);
            Assert.True(AllowedRangeEnforcer.DelimitAllowedRange(company));
            // City is cut from 40 to 30 characters, the size of that column.
            Assert.Equal(new string('a', 30), company.City);
        }

        // An upgrade drops a column by copying the table without it; the column added last is
        // dropped too, and the rows stay.
        [Fact]
        public void UpgradeDropsTheLastColumnOfATable()
        {
            Connect("Drop.ta2");
            var table = DatabaseDescription.GetMapTo<DbBranch>();
            // The row count before the drop is kept to prove the table copy keeps every row.
            var rows = Convert.ToInt32(Ws.Session.ExecuteScalar("SELECT COUNT(*) FROM " + table + ";"));
            Ws.Session.ExecuteNonQuery("ALTER TABLE " + table + " ADD COLUMN Extra bit;");
            // NativeEngine is not public, so its static CreateInstance is found by name and given
            // the open session.
            var engine = typeof(Ws).Assembly.GetType("IxdaTor.TimeAndAttendance.Core.NativeEngine").GetMethod("CreateInstance").Invoke(null, new object[] { Ws.Session });

            engine.GetType().GetMethod("DropColumn").MakeGenericMethod(typeof(DbBranch)).Invoke(engine, new object[] { "Extra" });

            // SQLite keeps each table's CREATE statement in sqlite_master, so the column's absence
            // is checked in that text.
            var sql = (string)Ws.Session.ExecuteScalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = ?;", table);
            Assert.DoesNotContain("Extra", sql);
            Assert.Equal(rows, Convert.ToInt32(Ws.Session.ExecuteScalar("SELECT COUNT(*) FROM " + table + ";")));
        }

        // A database of version 7 keeps its payroll data in Payrolls; the upgrade to version 8
        // moves it into PayrollSettings.
        [Fact]
        public void UpgradeMovesThePayrollsIntoPayrollSettings()
        {
            Connect("Payrolls.ta2");
            var employee = CreateEmployee(new DateTime(2026, 1, 1));
            var table = DatabaseDescription.GetMapTo<DbEmployee>();
            // The current PayrollSettings value is saved first, to compare with what the upgrade
            // writes back.
            var payrolls = Ws.Session.ExecuteScalar("SELECT " + nameof(DbEmployee.PayrollSettings) + " FROM " + table + " WHERE ID = ?;", employee.ID);
            Ws.Session.ExecuteNonQuery("ALTER TABLE " + table + " ADD COLUMN Payrolls text;");
            // Copies PayrollSettings into the old Payrolls column and empties PayrollSettings,
            // giving each row a version 7 layout.
            Ws.Session.ExecuteNonQuery("UPDATE " + table + " SET Payrolls = " + nameof(DbEmployee.PayrollSettings) + ", " + nameof(DbEmployee.PayrollSettings) + " = NULL;");
            var engine = typeof(Ws).Assembly.GetType("IxdaTor.TimeAndAttendance.Core.NativeEngine").GetMethod("CreateInstance").Invoke(null, new object[] { Ws.Session });

            // Upgrade is private and static; the engine and the target version 8 go in as an
            // object array.
            typeof(DatabaseUpgrader).GetMethod("Upgrade", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { engine, 8 });

            Assert.Equal(payrolls, Ws.Session.ExecuteScalar("SELECT " + nameof(DbEmployee.PayrollSettings) + " FROM " + table + " WHERE ID = ?;", employee.ID));
        }

        // A database of a newer version is refused, and no connection is left open to it.
        [Fact]
        public void ADatabaseOfANewerVersionIsRefusedAndLeftClosed()
        {
            Connect("Newer.ta2");
            // 29 is one above the current version 28, so the next connect meets a newer database.
            Ws.Session.ExecuteNonQuery("UPDATE " + DatabaseDescription.GetMapTo<DbSystem>() + " SET " + nameof(DbSystem.Version) + " = 29;");
            // Disconnecting first means the connect below is the only one, so IsConnected after it
            // shows what that failed attempt left open.
            Ws.Disconnect();

            // AutoCreateOption.None opens the file as it stands, without creating or changing
            // schema.
            var exception = Assert.Throws<InvalidDatabaseVersionException>(() => Connect("Newer.ta2", DevExpress.Xpo.DB.AutoCreateOption.None));

            Assert.Equal(29, exception.FoundVersion);
            Assert.False(Ws.IsConnected);
        }

        // The tooltip of a schedule of many weeks is cut at a blank line between weeks and ends in
        // an arrow. Each week takes three lines and a blank one, so ten lines end at the second
        // blank line.
        [Fact]
        public void ALongScheduleDescriptionIsCutBetweenWeeks()
        {
            Connect("Rotary.ta2");
            var schedule = NewSchedule("Rotativo", 9);
            schedule.ScheduleType = ScheduleTypes.Rotary;
            // Weeks 1 to 3 come from fresh schedules starting at 9, 10 and 11; each time is moved
            // by week × 7 days so it falls in its own week, after week 0 of the first schedule.
            foreach (var week in Enumerable.Range(1, 3))
                foreach (var day in NewSchedule("Semana", 8 + week).Days)
                {
                    day.Week = week;
                    day.DayStart = day.DayStart.AddDays(week * 7);
                    day.DayEnd = day.DayEnd.AddDays(week * 7);
                    if (day.Workable)
                    {
                        day.WorkStart = day.WorkStart.AddDays(week * 7);
                        day.WorkEnd = day.WorkEnd.AddDays(week * 7);
                        day.MealStart = day.MealStart.AddDays(week * 7);
                        day.MealEnd = day.MealEnd.AddDays(week * 7);
                    }
                    schedule.Days.Add(day);
                }

            // Line length is measured as plain character count, and 10 is the line limit; empty
            // lines are kept when splitting so blank lines between weeks count.
            var lines = ScheduleDescriptor.GetDescriptionFormattedAsTable(schedule, o => o.Length, 10).Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            Assert.Equal(8, lines.Length);
            Assert.Equal("↓", lines.Last());
        }
    }
}

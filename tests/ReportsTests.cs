/*
 * Runs the report screens' jobs on a new database for one employee, Ana, whose punches each test
 * adds through Punch with a source from Source. Reports builds and generates a ReportCollection
 * for Ana over an interval that counts both ends, so Reports(Monday, Monday) covers one day. The
 * spreadsheet, payroll export, time card report and ins and outs grid all take that collection.
 * Spreadsheet makes a DbSpreadsheet setting in the session that only lists totals. EventSources
 * saves a sheet as CSV and searches the text for the two source names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.PayrollExport;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.Util;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// Jobs of the report screens, through the program's own classes on a new database: the
    /// attendance spreadsheet's totals of the punches made and its CSV file, the payroll file's
    /// lines for a period, and the ins and outs of a day with the known place they were made at.
    /// Ana works 9 to 18 with a meal from 14 to 15, Monday to Friday.
    /// </summary>
    [Collection("Ws")]
    public class ReportsTests : TestDatabase
    {
        /// <summary>
        /// 4 March 2024 is a Monday; every tested day is an offset from it.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2024, 3, 4);
        private readonly DbEmployee Ana;

        public ReportsTests()
        {
            Connect("Reports.ta2");
            // CreateEmployee gets the Monday of the week before, so the tested week is a week
            // after that date.
            Ana = CreateEmployee(Monday.AddDays(-7));
        }

        /// <summary>
        /// IValuable is the only path the design forms use, so the selector must give back, as a
        /// ReportFieldSettings array, the same fields it was given.
        /// </summary>
        [Fact]
        public void DesignFormsLoadAndStoreTheChosenTotals()
        {
            // The time card and spreadsheet designs read and write a selector only through IValuable.
            using (var selector = new TotalFieldSelector())
            {
                var valuable = Assert.IsAssignableFrom<IxdaTor.WinForms.IValuable>(selector);
                valuable.SetValue(new[] { new ReportFieldSettings(TotalReportField.AbsenceCount) });

                Assert.Equal(new[] { TotalReportField.AbsenceCount }, ((ReportFieldSettings[])valuable.GetValue()).Select(o => o.Field));
            }
        }

        [Fact]
        public void SpreadsheetTotalsAgreeWithThePunchesAndSaveAsCsv()
        {
            // Monday 9:25 to 18:00 with the meal: 7:35 worked, one delay. Tuesday: absent.
            var source = Source(EventSourceTypes.Administrator, "Admin");
            // Worked time is 9:25–14:00 (4:35) plus 15:00–18:00 (3:00), so 7:35. The start after
            // 9:00 is the one delay.
            Punch(Ana, source, Monday, "09:25", "14:00", "15:00", "18:00");
            var config = Spreadsheet(SpreadsheetOrientation.Horizontal, TotalReportField.WorkedTime, TotalReportField.DelayCount, TotalReportField.AbsenceCount);

            using (var sheet = new SpreadsheetReport())
            {
                sheet.SetData(config, Reports(Monday, Monday.AddDays(1)));
                var csv = Path.Combine(Folder, "Hoja.csv");

                Assert.True(sheet.Save((FilePath)csv, null));
                var row = File.ReadAllLines(csv).Single(o => o.Contains("Pérez"));
                // Quotes are stripped because the saved fields may be quoted. The totals come in
                // the order of the setting: 7:35 as hours is 7.5833, shown as 7.58, then 1 delay,
                // then 1 absence (Tuesday).
                Assert.Contains("7.58,1,1", row.Replace("\"", string.Empty));
            }
        }

        // With the time format "days, hours and minutes" a worked time of 7:35 shows as such, not as a fraction of a day.
        [Fact]
        public void SpreadsheetTimesInDaysHoursAndMinutesShowHoursAndMinutes()
        {
            var source = Source(EventSourceTypes.Administrator, "Admin");
            Punch(Ana, source, Monday, "09:25", "14:00", "15:00", "18:00");
            var config = Spreadsheet(SpreadsheetOrientation.Horizontal, TotalReportField.WorkedTime);
            config.TimeSpanFormat = TimeFormats.HoursPrecededByDays;

            using (var sheet = new SpreadsheetReport())
            {
                sheet.SetData(config, Reports(Monday, Monday));
                var csv = Path.Combine(Folder, "Dias.csv");

                Assert.True(sheet.Save((FilePath)csv, null));
                // The leading comma makes sure "0 d 07:35" is a whole field after the one before
                // it, and not part of another field.
                Assert.Contains(",0 d 07:35", File.ReadAllLines(csv).Single(o => o.Contains("Pérez")));
            }
        }

        // Monday from 8:30 to 18:00 with the meal: 8:30 worked of 8:00, a rate just above 100 %, takes the lightest good colour.
        [Fact]
        public void SpreadsheetColoursAWorkedTimeRateByItsDistanceFromAHundredPercent()
        {
            var source = Source(EventSourceTypes.Administrator, "Admin");
            // 8:30–14:00 (5:30) plus 15:00–18:00 (3:00) makes 8:30 of a planned 8:00, a rate of
            // 8.5 / 8 = 1.0625.
            Punch(Ana, source, Monday, "08:30", "14:00", "15:00", "18:00");
            var config = Spreadsheet(SpreadsheetOrientation.Horizontal, TotalReportField.WorkedTimeInRegularOrRotaryDaysRate);

            using (var sheet = new SpreadsheetReport())
            {
                sheet.SetData(config, Reports(Monday, Monday));
                // Ana's row is the row of the text cell with her surname. In that row, the rate is
                // the only cell whose value is above 1.
                var row = sheet.UsedRange.ExistingCells.Single(o => o.Value.IsText && o.Value.TextValue.Contains("Pérez")).RowIndex;
                var rate = sheet.UsedRange.ExistingCells.Single(o => o.RowIndex == row && o.Value.NumericValue > 1);

                // Good[0] is the first colour of the good scale, which the test takes as the
                // lightest.
                Assert.Equal(new SpreadsheetReportStyles(sheet).Good[0].FillBackgroundColor, rate.Fill.BackgroundColor);
            }
        }

        [Fact]
        public void SpreadsheetEventsFollowTheSourceFilter()
        {
            var admin = Source(EventSourceTypes.Administrator, "Admin");
            var clock = Source(EventSourceTypes.Standalone, "Reloj");
            Punch(Ana, admin, Monday, "09:00");
            Punch(Ana, clock, Monday, "18:00");
            // The vertical layout lists every event, and each event shows its source's identifier,
            // so the CSV text names the source of each punch.
            var config = Spreadsheet(SpreadsheetOrientation.Vertical);
            config.EventVisibility = SpreadsheetEventVisibilities.All;
            config.EventSourceIdentifierOrPlace = true;

            Assert.Equal(new[] { "Admin", "Reloj" }, EventSources(config));
            // Stationary keeps only the Standalone clock's punch, and Administrator keeps only the
            // one entered by the administrator.
            config.EventSource = SpreadsheetEventSources.Stationary;
            Assert.Equal(new[] { "Reloj" }, EventSources(config));
            config.EventSource = SpreadsheetEventSources.Administrator;
            Assert.Equal(new[] { "Admin" }, EventSources(config));
        }

        // Monday to Friday worked and Saturday, a rest day, too: every day to work was attended, 100 %, not 6 of 5.
        [Fact]
        public void AttendanceRateCountsOnlyTheDaysToWork()
        {
            var source = Source(EventSourceTypes.Administrator, "Admin");
            // Day 0 to day 5 is Monday to Saturday, six days of punches with the meal.
            for (var day = 0; day < 6; day++)
                Punch(Ana, source, Monday.AddDays(day), "09:00", "14:00", "15:00", "18:00");

            var report = Reports(Monday, Monday.AddDays(5)).Single();

            Assert.Equal(6, report.AttendanceCount);
            // All six days count as attended, but the rate is taken over the five days to work
            // only, so it is 1 and not 1.2.
            Assert.Equal(1d, report.AttendanceRate.Value);
        }

        [Fact]
        public void PayrollFileChargesTheAbsencesOfThePeriodAndThoseAfterIt()
        {
            // Absent on Tuesday and Wednesday; the period ends on Tuesday, so Wednesday's absence
            // is charged on Monday, a worked day of the period.
            var source = Source(EventSourceTypes.Administrator, "Admin");
            Punch(Ana, source, Monday, "09:00", "14:00", "15:00", "18:00");
            var payroll = new PayrollZalleRexNomina();

            // The export period is Monday–Tuesday, but the reports run to Wednesday, so
            // Wednesday's absence falls after the period.
            payroll.Load(ExportSettings.Create(Monday, Monday.AddDays(1)), Reports(Monday, Monday.AddDays(2)), null);

            // A null result from Export means success. The file is then the only
            // ZalleRexNómina_*.txt in the folder.
            Assert.Null(payroll.Export((FilePath)Folder, true));
            var lines = File.ReadAllLines(Directory.GetFiles(Folder, "ZalleRexNómina_*.txt").Single());
            // The header is followed by one DSC20 line of amount 1 for each absence: Tuesday's,
            // and Wednesday's charged on Monday.
            Assert.Equal(new[] { "Empleado\tClave P/D\tMonto\tDestajo", "1\tDSC20\t1\t", "1\tDSC20\t1\t" }, lines);
            Assert.Equal(new[] { Monday, Monday.AddDays(1) }, payroll.ExportValues.Select(o => o.Date).OrderBy(o => o));
        }

        [Fact]
        public void InsAndOutsOfADayNameTheKnownPlace()
        {
            // The point inside is 0.0001° from the place, about 14 m, within the 200 m radius. The
            // point outside is 0.03° of latitude away, about 0.03 × 111 km ≈ 3.3 km, which the
            // grid shows as a distance from the place.
            new DbKnownPlace(Ws.Session) { Name = "Oficina", Latitude = 19.4326f, Longitude = -99.1332f, RadiusM = 200 }.Store();
            var mobile = Source(EventSourceTypes.Mobile, "Teléfono");
            var inside = Punch(Ana, mobile, Monday, "09:00").Single();
            var outside = Punch(Ana, mobile, Monday, "18:00").Single();
            new DbGeoEvent(Ws.Session) { Event = inside, EventSource = mobile, DateTime = inside.DateTime, Latitude = 19.4327f, Longitude = -99.1333f }.Store();
            new DbGeoEvent(Ws.Session) { Event = outside, EventSource = mobile, DateTime = outside.DateTime, Latitude = 19.4626f, Longitude = -99.1332f }.Store();

            using (var grid = new GridInsOuts())
            {
                // The grid is never shown, so its control is created by hand before the interval,
                // the employees and Reload are set.
                grid.CreateControl();
                grid.Interval = new Interval(Monday, Monday);
                grid.Employees = new[] { Ana };
                grid.Reload();

                // The source column is found by its translated caption, so the text compared is
                // the one the user sees.
                var column = grid.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(o => o.Caption == Local.GetString("Origen"));
                var sources = Enumerable.Range(0, grid.RowCount).Select(o => grid.MainColumnView.GetRowCellDisplayText(o, column)).ToArray();
                Assert.Equal(new[] { "Oficina", "A 3.3 km de Oficina" }, sources);
            }
        }

        // A time card built again, as page setup does, keeps the day's marks.
        [Fact]
        public void ATimeCardBuiltAgainKeepsItsMarks()
        {
            Punch(Ana, Source(EventSourceTypes.Administrator, "Admin"), Monday, "09:00", "13:55", "15:00", "18:00");
            var timeCard = Ws.Session.GetQuery<DbTimeCard>().First();
            // The meal starts at 13:55, before 14:00, and this setting marks such a day with ☕.
            timeCard.DayEarlyMealStart = true;

            using (var report = new TimeCardReport { DataSource = Reports(Monday, Monday), TimeCard = timeCard })
            {
                Func<string> build = () =>
                {
                    report.CreateDocument();
                    // Joins the text of every text brick on every page, so two builds can be
                    // compared as one string.
                    return string.Join("|", report.PrintingSystem.Document.Pages.SelectMany(o => o.Bricks).OfType<DevExpress.XtraPrinting.TextBrick>().Select(o => o.Text));
                };
                var first = build();

                Assert.Contains("☕", first);
                // A second CreateDocument on the same report must give the same text, ☕ included.
                Assert.Equal(first, build());
            }
        }

        /// <summary>
        /// Each call saves to a new file named by a GUID, so calls in one test don't overwrite each
        /// other. The result keeps the fixed order "Admin", "Reloj", whatever order the sheet uses.
        /// </summary>
        private IEnumerable<string> EventSources(DbSpreadsheet config)
        {
            using (var sheet = new SpreadsheetReport())
            {
                sheet.SetData(config, Reports(Monday, Monday));
                var csv = Path.Combine(Folder, Guid.NewGuid().ToString("N") + ".csv");
                sheet.Save((FilePath)csv, null);
                var text = File.ReadAllText(csv);
                return new[] { "Admin", "Reloj" }.Where(o => text.Contains(o)).ToArray();
            }
        }

        /// <summary>
        /// No day fields and no events by default, so the sheet holds only the names and the chosen
        /// totals unless a test changes the setting. The setting is made in Ws.Session but not
        /// stored.
        /// </summary>
        private static DbSpreadsheet Spreadsheet(SpreadsheetOrientation orientation, params TotalReportField[] totalFields)
        {
            return new DbSpreadsheet(Ws.Session)
            {
                Name = "Prueba",
                Orientation = orientation,
                DayFiltersMode = ReportDayFiltersMode.IncludeAll,
                EventVisibility = SpreadsheetEventVisibilities.None,
                DayFields = new ReportFieldSettings[0],
                TotalFields = totalFields.Select(o => new ReportFieldSettings(o)).ToArray()
            };
        }

        private ReportCollection Reports(DateTime start, DateTime end)
        {
            // Only Ana is in the criteria, so every collection holds a single report.
            var reports = new ReportCollection(new EmployeesIntervalCriteria(new[] { Ana }, start, end));
            reports.Generate();
            return reports;
        }

        // A time card with events and worked time shows each pair's duration beside it.
        [Fact]
        public void ATimeCardShowsTheDurationOfEachPair()
        {
            Punch(Ana, Source(EventSourceTypes.Administrator, "Admin"), Monday, "09:00", "13:55", "15:00", "18:00");
            var timeCard = Ws.Session.GetQuery<DbTimeCard>().First();

            using (var report = new TimeCardReport { DataSource = Reports(Monday, Monday), TimeCard = timeCard })
            {
                report.CreateDocument();
                var texts = report.PrintingSystem.Document.Pages.SelectMany(o => o.Bricks).OfType<DevExpress.XtraPrinting.TextBrick>().Select(o => o.Text).ToArray();

                // The pairs are 9:00–13:55 (4:55) and 15:00–18:00 (3:00). Each duration must be
                // the whole text of a brick.
                Assert.Contains("4:55", texts);
                Assert.Contains("3:00", texts);
            }
        }
    }
}

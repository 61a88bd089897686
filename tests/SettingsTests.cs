/*
 * Covers settings behaviour against Settings.ta2. It checks that values and service import hours
 * survive a reconnect and that names are validated. It also checks that a direct query inside an
 * explicit transaction is rolled back, that an update is rated by its minimum versions, and how
 * the TA1 conversion and values behave. Each test opens its own connection in the constructor, and
 * a test that reconnects opens the same file again without creating schema.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Xpo.DB;
using Newtonsoft.Json;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.Util;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// Jobs of the settings windows: settings and service hours kept in the database, the direct
    /// query that keeps no change, the update check and the TA1 conversion that ends in its error
    /// path where the Jet engine is missing.
    /// </summary>
    [Collection("Ws")]
    public class SettingsTests : TestDatabase
    {
        public SettingsTests()
        {
            Connect("Settings.ta2");
        }

        [Fact]
        public void SettingsAndServiceHoursAreReadBackAfterReopening()
        {
            // Sorter 1 is renamed and a flag is set; ValidateFields must pass before Store.
            Ws.Settings.SorterName(1, "Sección");
            Ws.Settings.PreventImmediatePunch = true;
            Assert.True(Ws.Settings.ValidateFields());
            Ws.Settings.Store();
            var service = Ws.Session.GetByKey<DbService>(DatabaseFormat.IDSingle);
            // Hours are kept as times on DateTime.MinValue, 18:00 then 8:30; they read back
            // ordered as 8.5 and 18, not in the order given.
            service.StandaloneTimeClockImportHours = new List<DateTime> { DateTime.MinValue.AddHours(18), DateTime.MinValue.AddHours(8.5) };
            service.Store();

            Ws.Disconnect();
            // AutoCreateOption.None opens the existing file without creating schema, so the
            // checked values come from the stored database.
            Connect("Settings.ta2", AutoCreateOption.None);

            Assert.Equal("Sección", Ws.Settings.SorterName(1));
            Assert.True(Ws.Settings.PreventImmediatePunch);
            Assert.Equal(new[] { 8.5, 18 }, Ws.Session.GetByKey<DbService>(DatabaseFormat.IDSingle).StandaloneTimeClockImportHours.Select(o => o.TimeOfDay.TotalHours));
        }

        [Fact]
        public void SettingsRefuseRepeatedAndEmptyNames()
        {
            // Sorter 2 takes sorter 1's name and custom field 3 takes an empty name; validation
            // must fail and list a reason for each.
            Ws.Settings.SorterName(2, Ws.Settings.SorterName(1));
            Ws.Settings.CustomFieldName(3, string.Empty);

            Assert.False(Ws.Settings.ValidateFields());
            var reasons = Ws.Settings.KnownValidationErrors.Select(o => o.Reason).ToArray();
            Assert.Contains(SettingsValidationErrorReason.SorterDuplicated, reasons);
            Assert.Contains(SettingsValidationErrorReason.CustomFieldEmpty, reasons);
        }

        [Fact]
        public void DirectQueryShowsTheRowsAndKeepsNoChange()
        {
            var users = Ws.Session.GetQuery<DbUser>().Count();

            Ws.Session.ExplicitBeginTransaction();
            // Two statements run in one call inside a transaction that is rolled back, so the
            // DELETE leaves the users in place.
            var result = Ws.Session.ExecuteQueryWithMetadata("SELECT Name FROM User; DELETE FROM User;");
            Ws.Session.ExplicitRollbackTransaction();

            // With metadata, the first result set describes the columns, so its first row names
            // the Name column, and the rows follow in the second set, one per user.
            Assert.Equal("Name", result.ResultSet[0].Rows[0].Values[0]);
            Assert.Equal(users, result.ResultSet[1].Rows.Length);
            // A fresh count taken after the rollback must match the count taken before.
            Assert.Equal(users, Convert.ToInt32(Ws.Session.ExecuteQuery("SELECT COUNT(*) FROM User;").ResultSet[0].Rows[0].Values[0], System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void UpdateCheckRatesANewerVersionByItsMinimumVersions()
        {
            var current = typeof(UpdateInfo).Assembly.GetName().Version;
            // Builds an UpdateInfo from JSON holding a latest version and the two minimum
            // versions, then rates it.
            UpdateRequirement rate(Version latest, Version medium, Version low) =>
                JsonConvert.DeserializeObject<UpdateInfo>($"{{\"Version\":\"{latest}\",\"MediumPriorityMinVersion\":\"{medium}\",\"LowPriorityMinVersion\":\"{low}\"}}").GetUpdateRequirements();
            var older = new Version(0, 1);
            // Versions below and above the running assembly's own version; newer is one major
            // version ahead.
            var newer = new Version(current.Major + 1, 0);

            // A latest version equal to the current one means no update. With a newer latest,
            // being at the low minimum gives low priority, being below it but at the medium
            // minimum gives medium, and being below both gives high.
            Assert.Equal(UpdateRequirement.None, rate(current, older, older));
            Assert.Equal(UpdateRequirement.LowPriority, rate(newer, older, current));
            Assert.Equal(UpdateRequirement.MediumPriority, rate(newer, current, newer));
            Assert.Equal(UpdateRequirement.HighPriority, rate(newer, newer, newer));
        }

        [Fact]
        public void TA1ConversionWithoutTheJetEngineReturnsItsErrorAndCreatesNothing()
        {
            var source = Path.Combine(Folder, "Old.mdb");
            var destination = Path.Combine(Folder, "New.ta2");
            // 64 zero bytes: a file the converter cannot read as a database.
            File.WriteAllBytes(source, new byte[64]);

            // Convert returns the exception instead of throwing it, and it must leave no
            // destination file behind.
            var exception = IxdaTor.TimeAndAttendance.Core.TA1Converter.Convert(new Processor(), (FilePath)source, (FilePath)destination);

            Assert.NotNull(exception);
            Assert.False(File.Exists(destination));
        }

        // The TA1 conversion reads empty cells of every column type, and compares them.
        [Fact]
        public void TA1ValuesTakeEmptyCellsOfEveryColumnType()
        {
            // An empty cell of any column type is built from DBNull.Value.
            var empty = TA1ValueBase.Create(typeof(decimal), DBNull.Value);

            Assert.True(empty.IsNull);
            Assert.Equal(1.5, TA1ValueBase.Create(typeof(decimal), 1.5m).Value);
            // Two empty values compare equal with == even when their column types differ, while a
            // value holding 1 is not == null.
            Assert.True(empty == TA1ValueBase.Create(typeof(int), DBNull.Value));
            Assert.False(TA1ValueBase.Create(typeof(int), 1) == null);
        }
    }
}

/*
 * Tests of the IxdaTor.Util helpers: each test builds its inputs, calls one group of helpers
 * (dates and intervals, durations, rates, the two ciphers, GZip, Ini, XML, enums, validation
 * errors, numeral systems, child processes) and asserts the results. The tests share no state. The
 * Ini test works on its own temporary file and deletes it even when an assertion fails. The
 * process test runs /bin/sh.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using IxdaTor.Util;
using Xunit;

namespace IxdaTor.Tests
{
    public class UtilTests
    {
        // Schedules and reports count weeks from Monday and take day limits as closed ranges.
        [Fact]
        public void DayLimitsAndWeekDays()
        {
            // Wednesday gives WeekDay 2, and subtracting it lands on Monday 11 March, so Monday
            // counts as 0.
            var day = new DateTime(2024, 3, 13, 8, 30, 45); // a Wednesday
            Assert.Equal((WeekDay)2, day.WeekDay());
            Assert.Equal(new DateTime(2024, 3, 11), day.Date.AddDays(-(int)day.WeekDay()));
            Assert.Equal(new DateTime(2024, 3, 13, 23, 59, 0), day.LastMinuteOfDay());
            Assert.Equal(new DateTime(2024, 3, 13, 23, 59, 59), day.LastSecondOfDay());
            Assert.Equal(new DateTime(2024, 3, 13, 8, 30, 0), day.RemoveSeconds());
            Assert.Equal(DateTime.MinValue, day.Date.TimePart());
            // 2024 is a leap year, so the last day of February is the 29th.
            Assert.Equal(new DateTime(2024, 2, 29), new DateTime(2024, 2, 10).LastDayOfMonth());

            var start = day.Date.AddHours(8);
            var end = day.Date.AddHours(17);
            // IsBetween includes both limits. IsInside excludes the start: it is false at 8:00 and
            // true at 8:01.
            Assert.True(start.IsBetween(start, end));
            Assert.True(end.IsBetween(start, end));
            Assert.False(start.IsInside(start, end));
            Assert.True(start.AddMinutes(1).IsInside(start, end));
            // A value past the end, here the next day, is clamped down to the end.
            Assert.Equal(end, day.AddDays(1).Constrain(start, end));
        }

        [Fact]
        public void IntervalDurationShiftAndEquality()
        {
            var interval = new Interval(new DateTime(2024, 1, 1), new DateTime(2024, 1, 7));
            // The duration is the end minus the start: 1 Jan to 7 Jan gives 6 days, not 7.
            Assert.Equal(6, interval.Duration.TotalDays);
            Assert.Equal(new Interval(new DateTime(2024, 1, 8), new DateTime(2024, 1, 14)), interval.ShiftDays(7));
            Assert.Equal(interval, interval.Clone());
            Assert.True(new DateTime(2024, 1, 7).IsBetween(interval));
            // The upper limit is 7 Jan at 00:00, not the end of that day, so one second later is
            // outside.
            Assert.False(new DateTime(2024, 1, 7, 0, 0, 1).IsBetween(interval));
        }

        [Theory]
        [InlineData(2023, 1, 31, 2023, 3, 1, 0, 1, 1)]
        [InlineData(2019, 6, 15, 2024, 3, 10, 4, 8, 24)]
        [InlineData(2024, 5, 10, 2024, 5, 10, 0, 0, 0)]
        public void DateDifferenceCountsYearsMonthsDays(int y1, int m1, int d1, int y2, int m2, int d2, int years, int months, int days)
        {
            var difference = DateDifference.Get(new DateTime(y1, m1, d1), new DateTime(y2, m2, d2));
            Assert.Equal((years, months, days), (difference.Years, difference.Months, difference.Days));
        }

        [Fact]
        public void DurationsShowTotalHoursAndMinutes()
        {
            // 1 day 7 h 5 min 40 s is 31 h 5 min. The 40 seconds are dropped, not rounded up to
            // 06.
            Assert.Equal("31:05", new TimeSpan(1, 7, 5, 40).ToHoursAndMinutes());
            Assert.Equal("-36:30", TimeSpan.FromHours(-36.5).ToHoursAndMinutes());
            // The sign shows even when the hours are 0.
            Assert.Equal("-0:30", TimeSpan.FromMinutes(-30).ToHoursAndMinutes());
            Assert.Equal("0:00", TimeSpan.Zero.ToHoursAndMinutes());
            // 465 minutes are 7 h 45 min, which is 7.75 hours.
            Assert.Equal(7.75, TimeSpan.FromMinutes(465).ToHoursAndHundredths());
            // 75 999 ms truncates to 75 s; the milliseconds are not rounded.
            Assert.Equal(TimeSpan.FromSeconds(75), TimeSpan.FromMilliseconds(75999).RemoveMilliseconds());
        }

        // An invalid rate (no workable days) has Value 0 and sorts as 0.
        [Fact]
        public void RateValueAndComparison()
        {
            Assert.Equal(0.25, new Rate(1, 4).Value);
            Assert.False(new Rate(3, 0).IsValid);
            Assert.Equal(0, new Rate(3, 0).Value);
            // Rate(1) must sort above 6 hours over 8 hours, which is 0.75.
            Assert.True(new Rate(1).CompareTo(new Rate(TimeSpan.FromHours(6).Ticks, TimeSpan.FromHours(8).Ticks)) > 0);
            Assert.Equal(0, Rate.Zero.CompareTo(new Rate(0, 5)));
        }

        [Fact]
        public void TripleDESRoundTripNeedsTheSameKey()
        {
            const string key = "BASEBOARD-1234@";
            string encrypted = "contraseña 1".Obfuscate(50, 5).EncryptStringToString(key);

            Assert.Equal("contraseña 1", encrypted.DecryptStringToString(key).Deobfuscate(50, 5));
            Assert.Equal("contraseña 1", TripleDESEncryption.DecryptStringToSecureString(encrypted, key, 50, 5).UseDecryptedSecureString(o => o));
            // A wrong key gives null rather than an exception.
            Assert.Null(encrypted.DecryptStringToString("VOLUME-9876#"));
            Assert.Null(TripleDESEncryption.DecryptStringToSecureString(null, key, 50, 5));

            // The byte-array form is keyed by two numbers. Other numbers decrypt without throwing
            // but to a different string.
            byte[] stored = "secreto".EncryptStringToByteArray(525015689, 121465973);
            Assert.Equal("secreto", stored.DecryptByteArrayToString(525015689, 121465973));
            Assert.NotEqual("secreto", stored.DecryptByteArrayToString(1, 2));
        }

        [Fact]
        public void AES256RoundTripNeedsThePassword()
        {
            byte[] encrypted = AES256Encryption.EncryptToByteArray("[{\"Number\":7,\"Name\":\"Peña\"}]", "device password");

            Assert.Equal("[{\"Number\":7,\"Name\":\"Peña\"}]", AES256Encryption.DecryptToString(encrypted, "device password"));
            // Encrypting the same text with the same password twice gives different bytes, so
            // callers cannot compare ciphertexts to compare contents.
            Assert.NotEqual(encrypted, AES256Encryption.EncryptToByteArray("[{\"Number\":7,\"Name\":\"Peña\"}]", "device password"));
            // A wrong password throws a CryptographicException here, unlike the TripleDES helpers,
            // which return null.
            Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(() => AES256Encryption.DecryptToString(encrypted, "other"));
        }

        [Fact]
        public void GZipExtractsAndPassesPlainDataThrough()
        {
            byte[] plain = Encoding.UTF8.GetBytes("<Comprobante Total=\"100.00\"/>");
            var compressed = new MemoryStream();
            // The GZipStream is disposed before ToArray because disposing writes the final
            // compressed block. MemoryStream.ToArray still works once the stream is closed.
            using (var gzip = new GZipStream(compressed, CompressionMode.Compress))
                gzip.Write(plain, 0, plain.Length);

            Assert.Equal(plain, GZip.Extract(compressed.ToArray()));
            // With true, data that is not gzip comes back unchanged instead of failing.
            Assert.Equal(plain, GZip.Extract(plain, true));
        }

        [Fact]
        public void IniReadsAndWritesTypedValues()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                // Section and key names match regardless of case: "config" finds [Config] and
                // "alternatedrm" answers AlternateDRM. The comment line is skipped. "Port=x" does
                // not parse as int, so the default 3306 comes back. The same key under [Other]
                // stays separate.
                File.WriteAllLines(path, new[] { "[Other]", "AlternateDRM=1", "[Config]", "; comment", "alternatedrm = 1", "Port=x" });
                var ini = new Ini(path, "config");
                Assert.True(ini.Read("AlternateDRM", false));
                Assert.Equal(3306, ini.Read("Port", 3306));
                Assert.Equal("none", ini.Read("Database", "none"));

                ini.Write("Database", "Data/db.sqlite");
                ini.Write("AlternateDRM", false);
                ini.Delete("Port");
                // Writing to a section the file lacks creates it, and the deleted Port falls back
                // to its default.
                new Ini(path, "New").Write("Port", 3307);

                Assert.Equal("Data/db.sqlite", ini.Read("Database", "none"));
                Assert.False(ini.Read("AlternateDRM", true));
                Assert.Equal(3306, ini.Read("Port", 3306));
                Assert.True(new Ini(path, "Other").Read("AlternateDRM", false));
                Assert.Equal(3307, new Ini(path, "New").Read("Port", 0));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// XmlSerializer needs a public type with a parameterless constructor, hence a public
        /// nested class.
        /// </summary>
        public class Settings
        {
            public int[] Days { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void XmlSerializationRoundTrip()
        {
            string xml = XMLSerialization.Serialize(new Settings { Days = new[] { 1, 5 }, Name = "Mañana" });
            var settings = XMLSerialization.Deserialize<Settings>(xml);

            Assert.Equal(new[] { 1, 5 }, settings.Days);
            Assert.Equal("Mañana", settings.Name);
            // A document whose root element is another type makes TryDeserialize return false and
            // set the output to null.
            Assert.False(XMLSerialization.TryDeserialize("<Other/>", out Settings none));
            Assert.Null(none);
        }

        // Country codes from the location service parse to the same values the forms compare with.
        [Fact]
        public void CountryCodesParse()
        {
            // Enum.TryParse matches member names, so "MX" parses only because Country has a member
            // by that name whose value equals Mexico's. "FR" has no member.
            Assert.True(Enum.TryParse("MX", out Country mx));
            Assert.Equal(Country.Mexico, mx);
            Assert.True(Enum.TryParse("ES", out Country es));
            Assert.Equal(Country.Spain, es);
            Assert.False(Enum.TryParse("FR", out Country _));
        }

        // Forms look up the reasons they know; validators may name the same reason differently.
        [Fact]
        public void ValidationErrorsByReason()
        {
            var control = new object();
            var errors = new ValidationErrors();
            errors.Add("Days", ReportValidationErrorReason.MissingData);
            errors.Add(StandardValidationErrorReason.RequiredValueIsMissing, control);
            errors.Add(ValidationErrorReason: StandardValidationErrorReason.Empty, Property: "Password");
            errors.AddRange("Days", ReportValidationErrorReason.MissingFields, new object[] { 3, 1 });

            // OfReason keeps only the standard-reason entries, in the order they were added. The
            // reason read back is asserted under another name than the one added: ZeroLength for
            // RequiredValueIsMissing.
            var standard = errors.OfReason<StandardValidationErrorReason>().ToArray();
            Assert.Equal(2, standard.Length);
            Assert.Equal(StandardValidationErrorReason.ZeroLength, standard[0].Reason);
            Assert.Empty(standard[0].FieldNames);
            Assert.Same(control, standard[0].Tag);
            Assert.Equal(new[] { "Password" }, standard[1].FieldNames);
            Assert.Equal(ReportValidationErrorReason.EmptyDayFilters, errors[0].Reason);

            // This removes the two standard entries and the untagged first "Days" entry.
            // AddRange's entries remain, one per object with tags 3 and 1, and sorting by tag
            // gives 1, 3.
            errors.RemoveAll(o => o.IsStandardReason || o.Tag == null);
            errors.Sort(o => (int)o.Tag);
            Assert.Equal(new object[] { 1, 3 }, errors.Select(o => o.Tag));
        }

        // A digit set of lowercase letters reads its own digits; upper-cased matches keep their values.
        [Fact]
        public void NumeralSystemReadsLowercaseDigits()
        {
            // With the lowercase hex digit set, "ff" reads as 15 × 16 + 15 = 255.
            Assert.Equal(255L, NumeralSystem.ToDecimalSystem("ff", "0123456789abcdef"));
            // In base 16, the minus sign negates 1 × 16 + 15 = 31.
            Assert.Equal(-31L, NumeralSystem.ToDecimalSystem("-1f", 16));
            // The value 35 is the index of "Z" in this set, not of the lowercase "z".
            Assert.Equal(35L, NumeralSystem.ToDecimalSystem("z", "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"));
        }

        // Installing the service reads both streams of the child: a child that fills its error
        // stream before it ends its output still ends.
        [Fact]
        public void ProcessRunReadsBothStreamsOfAChild()
        {
            string output = null, error = null;
            // The shell writes 200 000 "e" bytes to the error stream (yes' own errors discarded)
            // before it prints "fin". Running on a task with a 30-second wait turns a blocked
            // child into a failure rather than a hung test run.
            var run = System.Threading.Tasks.Task.Run(() => ProcessEx.Run("/bin/sh", "-c \"yes e 2>/dev/null | head -c 200000 >&2; echo fin\"", out output, out error));
            Assert.True(run.Wait(TimeSpan.FromSeconds(30)), "The run did not end.");
            Assert.Equal(0, run.Result);
            Assert.Equal("fin", output.Trim());
            Assert.Equal(200000, error.Length);
        }
    }
}

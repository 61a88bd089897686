/*
 * Drives time clocks through the Core types against device files seeded in a temporary folder. A
 * seeded clock is stored in the database and its punches are collected into an EventsToImport.
 * Analize gives each event a status, and only importable events are saved, under event sources
 * made for them. The Collect and Import helpers keep that order, so a test can check statuses
 * between the steps and can collect again after importing. Other tests cast the clock's Device to
 * each capability interface and call it directly, or copy employees through a file that is written
 * and read with the same flag.
 */
using System;
using System.IO;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// Jobs of the time clocks, through Core and the device stand-ins: punches collected from a
    /// network clock become events of the right employees once only, a file model reads its log
    /// files, a clock takes names, its time and the erasure of its punches, and employees are
    /// copied between clocks and files. The stand-in devices live in files of a temporary folder.
    /// </summary>
    [Collection("Ws")]
    public class PunchesTests : TestDatabase
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts connected to
        /// Punches.ta2, with devices: true given to the base class.
        /// </summary>
        public PunchesTests() : base(devices: true)
        {
            Connect("Punches.ta2");
        }

        [Fact]
        public void CollectedPunchesBecomeEventsOfTheirEmployeesOnlyOnce()
        {
            var ana = CreateEmployee(1, "Ana", EmployeeTimeClockStatuses.Enabled);
            // Yesterday keeps the 8:00 and 17:30 punches in the past, and the range read after the
            // import runs from this midnight to the next.
            var day = DateTime.Today.AddDays(-1);
            // Employee 99 has a punch but no record in the database, so its punch must come out
            // unknown.
            Seed(5005, "user 1 0", $"punch 1 {day.AddHours(8):yyyy-MM-dd HH:mm:ss}", $"punch 1 {day.AddHours(17.5):yyyy-MM-dd HH:mm:ss}", $"punch 99 {day.AddHours(9):yyyy-MM-dd HH:mm:ss}");
            var clock = CreateClock("Entrada", 5005);

            var events = Collect(clock);

            Assert.Equal(EventImportStatus.Importable, events.Single(o => o.DateTime == day.AddHours(8)).ImportStatus);
            Assert.Equal(EventImportStatus.EmployeeDoesNotExists, events.Single(o => o.EmployeeNumber == 99).ImportStatus);
            // Unknown numbers are listed once each: here only 99, even though employee 1 also has
            // two punches.
            Assert.Equal(new[] { 99 }, events.UnknownEmployeeNumbers);

            Import(events);

            Assert.Equal(new[] { day.AddHours(8), day.AddHours(17.5) }, DbEvent.GetByRange(ana, day, day.AddDays(1)).Select(o => o.DateTime).OrderBy(o => o));
            // Events from a collected clock carry the Standalone source type; events added under a
            // file name carry StandaloneFile instead.
            Assert.Equal(EventSourceTypes.Standalone, DbEvent.GetByRange(ana, day, day.AddDays(1)).First().Source.Type);

            // The same punches collected again are known and nothing is imported twice.
            var again = Collect(clock);
            // The import saved both punches of employee 1, so analysing the same punches again
            // marks each one as already existing rather than importable.
            Assert.All(again.Where(o => o.EmployeeNumber == 1), o => Assert.Equal(EventImportStatus.EventAlreadyExists, o.ImportStatus));
            Assert.Empty(again.ImportableEvents);
        }

        // A clock's collection status shows the range from Oldest to Newest.
        [Fact]
        public void CollectedPunchesSpanFromTheEarliestToTheLatestOfAnyEmployee()
        {
            DateTime newest = new DateTime(2026, 12, 11, 7, 20, 0), oldest = new DateTime(2026, 10, 1, 8, 0, 0);
            // Employee 7 has the later punch and employee 10 the earlier one, so Oldest and Newest
            // follow the times, not the order of adding or the employee numbers.
            var events = new DeviceEvents { { 7, newest }, { 10, oldest } };

            Assert.Equal(new[] { oldest, newest }, new[] { events.Oldest.DateTime, events.Newest.DateTime });
        }

        [Fact]
        public void RepeatedPunchesAndDisabledEmployeesAreNotImportable()
        {
            CreateEmployee(1, "Ana", EmployeeTimeClockStatuses.Enabled);
            CreateEmployee(2, "Luis", EmployeeTimeClockStatuses.Disabled);
            var time = DateTime.Today.AddHours(8);
            var events = new EventsToImport(Ws.Settings);
            // Employee 1 punches at 8:00:00, 8:00:05 and 8:00:20, then disabled employee 2
            // punches. The punch 5 seconds after another is marked immediate, the one 20 seconds
            // after is importable again, and the disabled employee's punch is refused.
            var deviceEvents = new DeviceEvents { { 1, time }, { 1, time.AddSeconds(5) }, { 1, time.AddSeconds(20) }, { 2, time } };

            // Added under a file name rather than a clock, which gives the StandaloneFile source
            // type checked below.
            events.Add("001_GLog.txt", deviceEvents);
            events.Analize();

            Assert.Equal(new[] { EventImportStatus.Importable, EventImportStatus.OtherEventCollectedAtImmediateTime, EventImportStatus.Importable, EventImportStatus.EmployeeDisabled }, events.Select(o => o.ImportStatus).ToArray());
            Assert.Equal(EventSourceTypes.StandaloneFile, events.First().SourceType);
        }

        [Fact]
        public void FileModelReadsOnlyItsLogFilesFromAFolder()
        {
            var drive = Directory.CreateDirectory(Path.Combine(Folder, "USB")).FullName;
            // Both files hold rows in the same tab-separated layout, so only the file name can
            // keep notes.txt out; employee numbers arrive zero-padded, and 00000007 is read as 7.
            File.WriteAllLines(Path.Combine(drive, "001_GLog.txt"), new[] { "No\tMchn\tEnNo\t\tName\t\tMode\tIOMd\tDateTime", "1\t1\t00000007\t\t\t\t1\t0\t2026/12/10  08:01:00", "2\t1\t00000012\t\t\t\t1\t0\t2026/12/10  18:30:05" });
            File.WriteAllLines(Path.Combine(drive, "notes.txt"), new[] { "1\t1\t00000003\t\t\t\t1\t0\t2026/12/10  08:01:00" });

            // Returns one result for each accepted file, each holding its path and its events.
            var files = ((IFileEventsCollector)Device.CreateInstance(Model.A5)).GetFileEventsInFolder(drive).ToArray();

            Assert.Equal("001_GLog.txt", Path.GetFileName(files.Single().File));
            Assert.Equal(new[] { (7, new DateTime(2026, 12, 10, 8, 1, 0)), (12, new DateTime(2026, 12, 10, 18, 30, 5)) }, files.Single().Events.Select(o => (o.EmployeeNumber, o.DateTime)));
        }

        [Fact]
        public void ClockTakesNamesAndTimeAndErasesItsPunches()
        {
            Seed(5005, "user 1 0", "user 2 0", "clock -3600", $"punch 1 {DateTime.Today:yyyy-MM-dd} 08:00:00");
            var device = CreateClock("Entrada", 5005).Device;

            // The full name Ana Pérez López is sent, and the device line checked afterwards keeps
            // only "Ana Perez", without the accent and the second last name.
            var names = ((IEmployeeIdentifier)device).SetEmployeeIdentities(new DeviceEmployees { new DeviceEmployee(1, "Ana Pérez López", null) });
            Assert.True(names.IsSuccess);
            Assert.Equal(new[] { (1, true) }, names.Value.Select(o => (o.EmployeeNumber, o.Success)));
            Assert.Contains("user 1 0 Ana Perez", File.ReadAllLines(DeviceFile(5005)));

            // The time is set to now and read back through GetInformation. It must be within a
            // minute either way, and the user count must show the two seeded users.
            Assert.True(((ITimeSetter)device).SetTime(DateTime.Now).IsSuccess);
            var information = ((IInformationProvider)device).GetInformation();
            Assert.True(information.IsSuccess);
            Assert.InRange((DateTime)information.Value.Single(o => o.Kind == InformationKind.DateTime).Value, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal(2, information.Value.Single(o => o.Kind == InformationKind.UserCount).Value);

            // After DeleteEvents, collecting returns an empty list, so the seeded punch is gone
            // from the device.
            Assert.True(((IEventsDeleter)device).DeleteEvents().IsSuccess);
            Assert.Empty(((IPCInterfaceable)device).GetEvents().Value);
        }

        [Fact]
        public void EmployeesAreCopiedBetweenClocksAndThroughAnEncryptedFile()
        {
            // Employee 1 gets enroll lines that must come across as a fingerprint, and exactly one
            // of the two users must read as an administrator after copying.
            Seed(5005, "user 1 0 Ana", "enroll 1 0 0a ff 3c 5d", "enroll 1 10 1234", "user 2 1 Luis");
            var source = (IEmployeeSharer)CreateClock("Entrada", 5005).Device;
            var destination = (IEmployeeSharer)CreateClock("Salida", 5006).Device;

            var employees = source.GetEmployees();
            Assert.True(employees.IsSuccess);
            var file = Path.Combine(Folder, "Empleados.dat");
            // Written with the flag on. Reading it back with the flag on gives the employees;
            // reading it with the flag off gives null.
            employees.Value.SaveToFile(file, true);
            var loaded = DeviceEmployees.LoadFromFile(file, true);
            Assert.Null(DeviceEmployees.LoadFromFile(file, false));

            // Each employee result from the destination clock must report success, and reading the
            // destination back gives both names in number order.
            var result = destination.SetEmployees(loaded);

            Assert.True(result.IsSuccess);
            Assert.All(result.Value, o => Assert.True(o.Success));
            var copied = destination.GetEmployees().Value;
            Assert.Equal(new[] { "Ana", "Luis" }, copied.OrderBy(o => o.Number).Select(o => o.Name));
            Assert.NotNull(copied.Single(o => o.Number == 1).Fingerprint0);
            Assert.Single(copied.GetAdministratorsOnly());
        }

        /// <summary>
        /// Collects the clock's punches, failing the test with the device result if collection
        /// fails, and analyses them so that each event carries its import status before it is
        /// returned.
        /// </summary>
        private static EventsToImport Collect(DbStandaloneTimeClock clock)
        {
            var collected = ((IPCInterfaceable)clock.Device).GetEvents();
            Assert.True(collected.IsSuccess, collected.DeviceResult.ToString());
            var events = new EventsToImport(Ws.Settings);
            events.Add(clock, collected.Value);
            events.Analize();
            return events;
        }

        private static void Import(EventsToImport events)
        {
            // Sources are fetched or created before anything is saved. Each importable event is
            // then saved with its employee from EmployeesByNumber and the one source matching its
            // type and name; Single fails the test if none or several match.
            var sources = events.GetOrCreateEventSourcesOfImportableEvents(Ws.Session).ToArray();
            foreach (var item in events.ImportableEvents)
                item.Save(Ws.Session, events.EmployeesByNumber[item.EmployeeNumber], sources.Single(o => o.Type == item.SourceType && o.Identifier == item.SourceName));
        }

        private static DbStandaloneTimeClock CreateClock(string name, int port)
        {
            // A loopback network clock on the given port. ValidateFields must pass before Store,
            // so an invalid field fails the test here.
            var clock = new DbStandaloneTimeClock(Ws.Session) { Name = name, Model = Model.MD60, PCInterface = PCInterface.Network, NetworkAddress = "127.0.0.1", NetworkPort = port, Identifier = "1" };
            Assert.True(clock.ValidateFields());
            clock.Store();
            return clock;
        }
    }
}

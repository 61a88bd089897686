using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DevExpress.Xpo.DB;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.TimeAndAttendance.Core.Service;
using IxdaTor.Util;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// Jobs of the service program: collecting a network clock at an import hour, and taking the
    /// records that a clock pushes to the reception server. The service opens the database of
    /// Config.ini beside the program, so the tests point it at a database of their own.
    /// </summary>
    [Collection("Ws")]
    public class ServiceTests : TestDatabase
    {
        private const int ClockPort = 5005;

        private readonly DateTime Yesterday = DateTime.Today.AddDays(-1);

        public ServiceTests() : base(keepConfigIni: true, devices: true)
        {
        }

        [Fact]
        public void TheServiceCollectsANetworkClockAtAnImportHour()
        {
            Seed(ClockPort, "user 1 0 Ana", $"punch 1 {Yesterday.AddHours(9):yyyy-MM-dd HH:mm:ss}", $"punch 1 {Yesterday.AddHours(18):yyyy-MM-dd HH:mm:ss}");
            CreateDatabase(o => o.StandaloneTimeClockImportHours = new List<DateTime> { DateTime.MinValue });

            ResetImporter();
            IxdaTor.TimeAndAttendance.Service.Program.Start();
            try
            {
                // The import is logged last, after the clock is emptied.
                WaitFor(() => Read(o => o.GetQuery<DbLog>().Any(l => l.Event == LogEvent.SATCImportCompleted)));
            }
            finally
            {
                IxdaTor.TimeAndAttendance.Service.Program.Stop();
            }

            Assert.Equal(new[] { Yesterday.AddHours(9), Yesterday.AddHours(18) }, Read(o => o.GetQuery<DbEvent>().Select(e => e.DateTime).OrderBy(e => e).ToArray()));
            // Collected in full, so the service empties the clock.
            Assert.DoesNotContain("punch", File.ReadAllText(DeviceFile(ClockPort)));
        }

        [Fact]
        public void AnUnknownEmployeeOfOneClockIsReportedForThatClockOnly()
        {
            Seed(ClockPort, "user 1 0 Ana", $"punch 1 {Yesterday.AddHours(9):yyyy-MM-dd HH:mm:ss}");
            Seed(ClockPort + 1, $"punch 2 {Yesterday.AddHours(9):yyyy-MM-dd HH:mm:ss}");
            CreateDatabase(o =>
            {
                o.StandaloneTimeClockImportHours = new List<DateTime> { DateTime.MinValue };
                new DbStandaloneTimeClock(o.Session) { Name = "Otro", Identifier = "1", Model = Model.A7, PCInterface = PCInterface.Network, NetworkAddress = "127.0.0.1", NetworkPort = ClockPort + 1, ImportUsingService = true }.Save();
            });

            ResetImporter();
            StandaloneTimeClockImporter.DoWork(CancellationToken.None);

            Assert.Equal(new[] { "Otro" }, Read(o => o.GetQuery<DbLog>().Where(l => l.Event == LogEvent.SATCUnknownEmployeesFound).ToArray().Select(l => l.Parameters[0]).ToArray()));
            // The clock without unknown employees is emptied.
            Assert.DoesNotContain("punch", File.ReadAllText(DeviceFile(ClockPort)));
        }

        [Fact]
        public void RecordsPushedToTheReceptionServerBecomeEventsOfTheirClock()
        {
            var serverPort = GetFreePort();
            CreateDatabase(o =>
            {
                o.StandaloneTimeClockServer = true;
                o.FKAttendServerPort = serverPort;
            });

            StandaloneTimeClockServerManager.DoWork(CancellationToken.None);
            try
            {
                using (var client = new TcpClient("127.0.0.1", serverPort))
                {
                    var lines = $"device 1 {ClockPort}\npunch 1 {Yesterday.AddHours(9):yyyy-MM-dd HH:mm:ss}\npunch 2 {Yesterday.AddHours(9):yyyy-MM-dd HH:mm:ss}\n";
                    var bytes = Encoding.UTF8.GetBytes(lines);
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }

                WaitFor(() =>
                {
                    StandaloneTimeClockServerManager.DoWork(CancellationToken.None);
                    return Read(o => o.GetQuery<DbEvent>().Any());
                });
            }
            finally
            {
                StopReception();
            }

            // Employee 2 is unknown and dropped; the punch of employee 1 is filed under the clock
            // registered at the address and port it came from.
            Assert.Equal("1 Reloj", Read(o => o.GetQuery<DbEvent>().ToArray().Select(e => e.Employee.Number + " " + e.Source.Identifier).Single()));
            // The port is free again.
            var listener = new TcpListener(System.Net.IPAddress.Any, serverPort);
            listener.Start();
            listener.Stop();
        }

        /// <summary>
        /// The importer keeps its last import hour for the run of the program; a test starts it afresh.
        /// </summary>
        private static void ResetImporter()
        {
            foreach (var name in new[] { "LastSuccessfulImportHour", "LastTryTime" })
                typeof(StandaloneTimeClockImporter).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, default(DateTime));
        }

        /// <summary>
        /// A new database with employee 1 and the network clock at 127.0.0.1, named as the
        /// service's database in Config.ini.
        /// </summary>
        private void CreateDatabase(Action<DbService> setService)
        {
            Connect("Service.ta2");
            var session = Ws.Session;

            var employee = new DbEmployee(session) { Name = "Ana", LastName = "Pérez", Number = 1, TimeClockStartDate = Yesterday.AddDays(-7), EmploymentBeginDate = Yesterday.AddYears(-1), TimeClockMode = EmployeeTimeClockModes.SoftwareOrDevice, TimeClockStatus = EmployeeTimeClockStatuses.Enabled };
            employee.Save();
            new DbStandaloneTimeClock(session) { Name = "Reloj", Identifier = "1", Model = Model.A7, PCInterface = PCInterface.Network, NetworkAddress = "127.0.0.1", NetworkPort = ClockPort, ImportUsingService = true, DeleteAfterImportUsingService = true }.Save();
            var dbService = session.GetByKey<DbService>(DatabaseFormat.IDSingle);
            setService(dbService);
            dbService.Save();
            Ws.Disconnect();

            new Ini(ConfigIniPath, "Config").Write("Database", Path.Combine(Folder, "Service.ta2"));
        }
    }
}

/*
 * Tests the service's reception of pushed punches. A database with two employees and the reception
 * enabled is created, and Config.ini is pointed at it. StandaloneTimeClockServerManager.DoWork is
 * called first to open the listeners and again on each poll to take in what arrived. Punches are
 * written to the SBX port over TCP, and the test polls until the event count reaches the expected
 * number. StopReception sits in a finally block so the ports are released whatever happens, and
 * another test occupies the port beforehand to check that a failed start is logged only once.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Service;
using IxdaTor.Util;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// The real-time reception of the service for the SBX clocks, and a reception port that can't
    /// be opened.
    /// </summary>
    [Collection("Ws")]
    public class ReceptionTests : TestDatabase
    {
        /// <summary>
        /// Punch times are set a day back so that they lie in the past.
        /// </summary>
        private readonly DateTime Yesterday = DateTime.Today.AddDays(-1);

        /// <summary>
        /// Each test instance takes ports that are free at construction, so its two listeners clash
        /// neither with each other nor with other tests.
        /// </summary>
        private readonly int FKAttendPort = GetFreePort();

        private readonly int SBXPort = GetFreePort();

        public ReceptionTests() : base(keepConfigIni: true)
        {
        }

        [Fact]
        public void PunchesSentToTheSBXPortBecomeEventsOnce()
        {
            CreateDatabase();
            // The first DoWork opens the reception before anything is sent.
            StandaloneTimeClockServerManager.DoWork(CancellationToken.None);
            try
            {
                Send($"punch 1 {Yesterday.AddHours(9):yyyy-MM-dd HH:mm:ss}\npunch 2 {Yesterday.AddHours(9):yyyy-MM-dd HH:mm:ss}\n");
                WaitForEvents(2);
                // Sent again, the punch of employee 1 is not stored twice, nor one 5 seconds later (contiguous punches).
                Send($"punch 1 {Yesterday.AddHours(9):yyyy-MM-dd HH:mm:ss}\npunch 1 {Yesterday.AddHours(9).AddSeconds(5):yyyy-MM-dd HH:mm:ss}\npunch 2 {Yesterday.AddHours(18):yyyy-MM-dd HH:mm:ss}\n");
                // Three events, not five: the repeated 9:00 punch of employee 1 and the one 5
                // seconds after it are dropped, and only employee 2's 18:00 punch is new.
                WaitForEvents(3);
            }
            finally
            {
                StopReception();
            }

            Assert.Equal(new[] { "1 09:00", "2 09:00", "2 18:00" },
                Read(o => o.GetQuery<DbEvent>().ToArray().Select(e => $"{e.Employee.Number} {e.DateTime:HH:mm}").OrderBy(e => e).ToArray()));
        }

        [Fact]
        public void AReceptionPortInUseIsLoggedOnce()
        {
            CreateDatabase();
            // Occupying the SBX port first makes the reception start fail; two DoWork calls must
            // then leave exactly one log entry, and it must name SBXServer.
            var listener = new TcpListener(IPAddress.Any, SBXPort);
            listener.Start();
            try
            {
                StandaloneTimeClockServerManager.DoWork(CancellationToken.None);
                StandaloneTimeClockServerManager.DoWork(CancellationToken.None);
            }
            finally
            {
                listener.Stop();
                StopReception();
            }

            Assert.Equal("SBXServer", Read(o => o.GetQuery<DbLog>().Where(l => l.Event == LogEvent.SATCServerStartFailed).ToArray().Single().Parameters[0]));
        }

        [Fact]
        public void AReceptionPortThatCantBeOpenedReadsAsItsMessageInTheLog()
        {
            Connect("Service.ta2");

            var log = new Logger(Ws.Session).LogSATCServerStartFailed("SBXServer", "No fue posible abrir el puerto 5005.");

            Assert.Equal("No fue posible abrir el puerto 5005.", log.Description);
            // The level name is checked through Local, so the assertion holds the Spanish text the
            // program shows.
            Assert.Equal("Advertencia", Local.GetName(log.ErrorLevel));
            // A clock that can't be emptied after its collection reads with the device's error too.
            Assert.EndsWith(": ConnectionFailed.", new Logger(Ws.Session).LogSATCDeletionFailed("Reloj", "ConnectionFailed").Description);
        }

        /// <summary>
        /// Employees 1 and 2, with the reception on, in the
        /// service's database of Config.ini.
        /// </summary>
        private void CreateDatabase()
        {
            Connect("Service.ta2");
            CreateEmployee(1, "Ana");
            CreateEmployee(2, "Luis");
            // The service settings are the single row fetched by its fixed key, and the ports come
            // from this test's own fields.
            var dbService = Ws.Session.GetByKey<DbService>(DatabaseFormat.IDSingle);
            dbService.StandaloneTimeClockServer = true;
            dbService.FKAttendServerPort = FKAttendPort;
            dbService.SmackbioServerPort = SBXPort;
            dbService.Save();
            // The test's connection is closed, and Config.ini is then made to name the database
            // file, which the service opens on its own.
            Ws.Disconnect();

            new Ini(ConfigIniPath, "Config").Write("Database", Path.Combine(Folder, "Service.ta2"));
        }

        private void Send(string lines)
        {
            // Each call opens a fresh connection and writes newline-separated lines; disposing the
            // client closes the connection after the bytes are written.
            using (var client = new TcpClient("127.0.0.1", SBXPort))
            {
                var bytes = Encoding.UTF8.GetBytes(lines);
                client.GetStream().Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Each poll calls DoWork again so the manager processes what arrived, then compares the
        /// stored event count with the expected count.
        /// </summary>
        private void WaitForEvents(int count) => WaitFor(() =>
        {
            StandaloneTimeClockServerManager.DoWork(CancellationToken.None);
            return Read(o => o.GetQuery<DbEvent>().Count()) == count;
        });
    }
}

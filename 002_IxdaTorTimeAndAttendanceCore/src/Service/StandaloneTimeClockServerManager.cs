using System;
using System.Collections.Concurrent;
using System.Threading;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core.SATC;

namespace IxdaTor.TimeAndAttendance.Core.Service
{
    /// <summary>
    /// Runs the real-time reception server while the service settings ask for it, and stores the
    /// punches it received since the last run. Punches of unknown employee numbers and repeated
    /// punches are dropped.
    /// </summary>
    public static class StandaloneTimeClockServerManager
    {
        private static readonly ConcurrentQueue<(StandaloneTimeClockSource Source, int EmployeeNumber, DateTime DateTime)> ReceivedEvents = new ConcurrentQueue<(StandaloneTimeClockSource, int, DateTime)>();

        private static IStandaloneTimeClockServer Server;
        private static int ServerPort;

        public static void DoWork(CancellationToken cancellationToken)
        {
            using (var db = Db.Connect(true, cancellationToken))
            {
                if (db.Connected == false)
                {
                    return;
                }

                var dbService = db.Session.GetByKey<DbService>(1);

                // A changed port restarts the server on the new one.
                if (Server != null && (!dbService.StandaloneTimeClockServer || ServerPort != dbService.FKAttendServerPort))
                {
                    Server.Stop();
                    Server = null;
                }

                if (Server == null && dbService.StandaloneTimeClockServer)
                {
                    var server = new FKAttendServer();
                    var error = server.Start(dbService);

                    if (error == null)
                    {
                        Server = server;
                        ServerPort = dbService.FKAttendServerPort;
                    }
                    else
                    {
                        FileLogger.Append(new InvalidOperationException(error));
                    }
                }

                while (!cancellationToken.IsCancellationRequested && ReceivedEvents.TryDequeue(out var receivedEvent))
                {
                    var employee = db.Session.FirstOrDefault<DbEmployee>(o => o.Number == receivedEvent.EmployeeNumber);

                    if (employee == null || db.Session.Any<DbEvent>(o => o.Employee == employee && o.DateTime == receivedEvent.DateTime))
                    {
                        continue;
                    }

                    EventToImport.Persist(true, db.Session, employee, receivedEvent.DateTime, receivedEvent.Source.GetBestEventSource(db));
                }

                db.Commit = true;
            }
        }

        public static void GotEvent(StandaloneTimeClockSource source, int employeeNumber, DateTime dateTime)
        {
            ReceivedEvents.Enqueue((source, employeeNumber, dateTime));
        }
    }
}

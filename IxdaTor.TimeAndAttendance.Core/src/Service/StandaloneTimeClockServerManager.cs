using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core.SATC;

namespace IxdaTor.TimeAndAttendance.Core.Service
{
    /// <summary>
    /// Runs the real-time reception servers while the service settings ask for them, and stores the
    /// punches they received since the last run. The punches are checked as those collected from the clocks
    /// (EventsToImport.Analize): unknown or disabled employees, other branches, stored and contiguous punches are dropped.
    /// </summary>
    public static class StandaloneTimeClockServerManager
    {
        private static readonly ConcurrentQueue<(StandaloneTimeClockSource Source, int EmployeeNumber, DateTime DateTime)> ReceivedEvents = new ConcurrentQueue<(StandaloneTimeClockSource, int, DateTime)>();

        /// <summary>
        /// The reception servers, each with the port of the service settings that it listens on.
        /// </summary>
        private static readonly (IStandaloneTimeClockServer Server, Func<DbService, int> GetPort)[] Servers =
        {
            (new FKAttendServer(), o => o.FKAttendServerPort),
            (new SmackbioServer.SBXServer(), o => o.SmackbioServerPort)
        };

        private static readonly int?[] ServerPorts = new int?[Servers.Length];
        private static readonly int?[] FailedPorts = new int?[Servers.Length];

        public static void DoWork(CancellationToken cancellationToken)
        {
            using (var db = Db.Connect(true, cancellationToken))
            {
                if (db.Connected == false)
                {
                    return;
                }

                var dbService = db.Session.GetByKey<DbService>(DatabaseFormat.IDSingle);

                for (var i = 0; i < Servers.Length; i++)
                {
                    var port = Servers[i].GetPort(dbService);

                    // A changed port restarts the server on the new one.
                    if (ServerPorts[i] != null && (!dbService.StandaloneTimeClockServer || ServerPorts[i] != port))
                    {
                        Servers[i].Server.Stop();
                        ServerPorts[i] = null;
                    }

                    if (ServerPorts[i] == null && dbService.StandaloneTimeClockServer)
                    {
                        var error = Servers[i].Server.Start(dbService);

                        if (error == null)
                            ServerPorts[i] = port;
                        // A port that stays unavailable is logged once, not at every run.
                        else if (FailedPorts[i] != port)
                            new Logger(db.Session).LogSATCServerStartFailed(Servers[i].Server.GetType().Name, error);

                        FailedPorts[i] = error == null ? (int?)null : port;
                    }
                }

                var eventsToImport = new EventsToImport(db.Session.GetByKey<DbSettings>(DatabaseFormat.IDSingle));

                while (!cancellationToken.IsCancellationRequested && ReceivedEvents.TryDequeue(out var receivedEvent))
                {
                    if (!eventsToImport.Any(o => o.EmployeeNumber == receivedEvent.EmployeeNumber && o.DateTime == receivedEvent.DateTime))
                    {
                        eventsToImport.Add(new EventToImport(eventsToImport, receivedEvent.Source, receivedEvent.EmployeeNumber, receivedEvent.DateTime));
                    }
                }

                eventsToImport.Analize();

                foreach (var importableEvent in eventsToImport.ImportableEvents)
                {
                    EventToImport.Persist(true, db.Session, eventsToImport.EmployeesByNumber[importableEvent.EmployeeNumber], importableEvent.DateTime, ((StandaloneTimeClockSource)importableEvent.Source).GetBestEventSource(db));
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

using System;
using System.Globalization;
using SmackbioServerLib;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core.SATC;

namespace IxdaTor.TimeAndAttendance.Core.Service.SmackbioServer
{
    /// <summary>
    /// Receives the time logs that SBX time clocks send to the Smackbio server library and passes
    /// each one on as a time-clock event.
    /// </summary>
    public class SBXServer
        : IStandaloneTimeClockServer
    {
        private int Port;
        private RealTimeServer Server;

        /// <summary>
        /// The server library is an assembly beside the program, with nothing to register.
        /// </summary>
        public bool InstallComponents()
        {
            return true;
        }

        /// <summary>
        /// Opens the server on the Smackbio port of the service settings. Returns null when it
        /// listens, else the reason it does not.
        /// </summary>
        public string Start(DbService serviceSettings)
        {
            if (serviceSettings == null)
                throw new ArgumentNullException(nameof(serviceSettings));

            Stop();

            Port = serviceSettings.SmackbioServerPort;
            Server = new RealTimeServer(new TimeLogCallback(TimeLog), new AdminLogCallback(AdminLog), new AlarmLogCallback(AlarmLog),
                new PingCallback(Ping), new VerifyRequestCallback(VerifyRequest));

            if (Server.Start(Port))
                return null;

            Server = null;
            return Local.GetString("No fue posible abrir el puerto {0} para recibir registros de los relojes checadores.", Port);
        }

        /// <summary>
        /// Closes the server; true when none was open or it closed.
        /// </summary>
        public bool Stop()
        {
            if (Server == null)
                return true;

            var result = Server.Stop();
            Server = null;
            return result;
        }

        /// <summary>
        /// A terminal speaks to the server on the reception port and names no port of its own.
        /// </summary>
        private bool TimeLog(string terminalType, int terminalID, string serialNumber, int transactionID, DateTime logTime, long userID, string clientIP,
            string attendanceStatus, string verifyMode, int jobCode, string antipass, byte[] photo, int bodyTemperature100, int mood)
        {
            StandaloneTimeClockServerManager.GotEvent(
                new StandaloneTimeClockSource
                {
                    DeviceType = typeof(SBX),
                    Identifier = terminalID.ToString(CultureInfo.InvariantCulture),
                    NetworkAddress = clientIP,
                    NetworkPort = Port
                }, (int)userID, logTime);
            return true;
        }

        // Administrator logs, alarms and pings are acknowledged and not kept. A verify request is
        // granted: the employee number of each punch is checked when the punch is stored.
        private bool AdminLog(string terminalType, int terminalID, string serialNumber, int transactionID, DateTime logTime, long adminID, long userID,
            string action, int result) => true;

        private bool AlarmLog(string terminalType, int terminalID, string serialNumber, int transactionID, DateTime logTime, long userID, int doorID,
            string alarmType) => true;

        private bool Ping(string terminalType, int terminalID, string serialNumber, int transactionID) => true;

        private bool VerifyRequest(string terminalType, int terminalID, string serialNumber, int transactionID, long userID) => true;
    }
}

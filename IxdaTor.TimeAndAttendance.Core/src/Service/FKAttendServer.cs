/*
 * Runs a COM real-time server that receives attendance logs pushed by FKAttend time clocks over
 * TCP and forwards each one to StandaloneTimeClockServerManager. Start replaces any running
 * server: it creates a Host, takes its Server, subscribes to the extended log event and opens the
 * configured port. If the port cannot be opened or anything throws, the COM objects are released
 * and a message is returned instead of an exception. Stop unsubscribes, closes the port and
 * releases the COM objects, leaving the instance ready for another Start.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using DevExpress.Xpo;
using RealSvrOcxTcpLib;
using RealSvrOcxTcpWrapper;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core.SATC;

namespace IxdaTor.TimeAndAttendance.Core.Service
{
    public class FKAttendServer
        : IStandaloneTimeClockServer
    {
        private Host Host;

        private int Port;
        private RealSvrOcxTcp Server;

        public bool InstallComponents()
        {
            return new A7().InstallComponents();
        }

        /// <summary>
        /// Opens the real-time server on the FKAttend port of the service settings. Returns null
        /// when it listens, else the reason it does not.
        /// </summary>
        public string Start(DbService serviceSettings)
        {
            if (serviceSettings == null)
                throw new ArgumentNullException(nameof(serviceSettings));

            // Stopping first means a repeated Start does not leave an earlier port open or its COM
            // objects unreleased.
            Stop();

            try
            {
                Host = new Host();
                Server = Host.Server;
                Port = serviceSettings.FKAttendServerPort;
                Server.OnReceiveGLogDataExtend += Server_OnReceiveGLogDataExtend;

                if (Server.OpenNetwork(Port))
                    return null;

                // Undoing the subscription and releasing the objects leaves the same state as
                // after Stop, so a later Start begins clean.
                Server.OnReceiveGLogDataExtend -= Server_OnReceiveGLogDataExtend;
                DisposeCOMObjects();
                return Local.GetString("No fue posible abrir el puerto {0} para recibir registros de los relojes checadores.", Port);
            }
            catch (Exception ex)
            {
                DisposeCOMObjects();
                return ex.Message;
            }
        }

        /// <summary>
        /// Closes the server; true when none was open or it closed.
        /// </summary>
        public bool Stop()
        {
            if (Server == null)
                return true;

            Server.OnReceiveGLogDataExtend -= Server_OnReceiveGLogDataExtend;
            // Captured before DisposeCOMObjects clears Server, and returned as the caller's
            // success flag.
            var result = Server.CloseNetwork(Port);
            DisposeCOMObjects();
            return result;
        }

        private void DisposeCOMObjects()
        {
            if (Server != null)
            {
                // ReleaseComObject drops the runtime wrapper's hold on the COM object now instead
                // of waiting for garbage collection.
                if (Marshal.IsComObject(Server)) Marshal.ReleaseComObject(Server);
                Server = null;
            }

            if (Host != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(Host)) System.Runtime.InteropServices.Marshal.ReleaseComObject(Host);
                Host = null;
            }
        }

        private void Server_OnReceiveGLogDataExtend(
            string astrRootIP,
            string astrDeviceIP,
            int anDevicePort,
            int anDeviceID,
            int anSEnrollNumber,
            int anVerifyMode,
            int anInOutMode,
            DateTime anLogDate,
            string astrSerialNo)
        {
            // The device ID is formatted with the invariant culture so the same clock always
            // yields the same Identifier text; with the device type, IP and port it identifies the
            // source of the enroll number and log time.
            StandaloneTimeClockServerManager.GotEvent(
                new StandaloneTimeClockSource
                {
                    DeviceType = typeof(FKAttendFullFeaturedDevice),
                    Identifier = anDeviceID.ToString(CultureInfo.InvariantCulture),
                    NetworkAddress = astrDeviceIP,
                    NetworkPort = anDevicePort
                }, anSEnrollNumber, anLogDate);
        }
    }
}

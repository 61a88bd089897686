// Stand-in for the RealSvrOcxTcp ActiveX control (COM server that receives the punches FKAttend time clocks push
// over the network, not served by any registry). OpenNetwork takes the TCP port as the control does, so a port in
// use fails; no device pushes to it here, so OnReceiveGLogDataExtend is never raised.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace RealSvrOcxTcpLib
{
    public delegate void _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler(string astrRootIP, string astrDeviceIP, int anDevicePort,
        int anDeviceID, int anSEnrollNumber, int anVerifyMode, int anInOutMode, DateTime anLogDate, string astrSerialNo);

    public class RealSvrOcxTcp
    {
        private readonly Dictionary<int, TcpListener> listeners = new Dictionary<int, TcpListener>();

        public event _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler OnReceiveGLogDataExtend;

        public bool OpenNetwork(int anNetPort)
        {
            if (listeners.ContainsKey(anNetPort))
                return true;
            var listener = new TcpListener(IPAddress.Any, anNetPort);
            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                return false;
            }
            listeners[anNetPort] = listener;
            Accept(listener);
            return true;
        }

        public bool CloseNetwork(int anNetPort)
        {
            if (!listeners.TryGetValue(anNetPort, out var listener))
                return false;
            listeners.Remove(anNetPort);
            listener.Stop();
            return true;
        }

        /// <summary>Connections are closed at once: this stand-in speaks no device protocol.</summary>
        private static void Accept(TcpListener listener)
        {
            listener.BeginAcceptTcpClient(result =>
            {
                try
                {
                    listener.EndAcceptTcpClient(result).Close();
                    Accept(listener);
                }
                catch (ObjectDisposedException) { }
                catch (SocketException) { }
            }, null);
        }
    }
}

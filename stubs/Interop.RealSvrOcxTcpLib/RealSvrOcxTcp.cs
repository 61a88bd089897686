// Stand-in for the RealSvrOcxTcp ActiveX control (COM server that receives the punches FKAttend time clocks push
// over the network, not served by any registry). OpenNetwork takes the TCP port as the control does, so a port in
// use fails. A stand-in device pushes its records to the port as lines of its device file (Devices.Shared/DeviceStore.cs):
// "device <device id> <device port> [<serial no>]" says which device it is (else device 1 at the port it connects
// from), and each "punch ..." record raises OnReceiveGLogDataExtend.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using StandIn.Devices;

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

        private void Accept(TcpListener listener)
        {
            listener.BeginAcceptTcpClient(result =>
            {
                TcpClient client;
                try
                {
                    client = listener.EndAcceptTcpClient(result);
                    Accept(listener);
                }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                Receive(client);
            }, null);
        }

        /// <summary>Reads the pushed records until the device closes the connection; a malformed line closes it.</summary>
        private void Receive(TcpClient client)
        {
            try
            {
                using (client)
                using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                {
                    var local = (IPEndPoint)client.Client.LocalEndPoint;
                    var remote = (IPEndPoint)client.Client.RemoteEndPoint;
                    int deviceId = 1, devicePort = remote.Port;
                    var serialNo = string.Empty;
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (fields.Length == 0 || fields[0].StartsWith("#"))
                            continue;
                        if (fields[0] == "device")
                        {
                            deviceId = int.Parse(fields[1]);
                            devicePort = int.Parse(fields[2]);
                            serialNo = fields.Length > 3 ? fields[3] : string.Empty;
                        }
                        else if (fields[0] == "punch")
                        {
                            var punch = DeviceStore.ParsePunch(fields);
                            OnReceiveGLogDataExtend?.Invoke(local.Address.ToString(), remote.Address.ToString(), devicePort, deviceId,
                                punch.Number, punch.VerifyMode, punch.InOutMode, punch.Time, serialNo);
                        }
                        else
                            throw new FormatException(line);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is FormatException || ex is IndexOutOfRangeException || ex is OverflowException) { }
        }
    }
}

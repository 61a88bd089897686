// Stand-in support shared by the real-time reception stand-ins (source linked into each of them): the TCP ports that
// the clocks push their records to. Opening a port in use fails. A stand-in device pushes its records as lines of
// its device file (DeviceStore.cs): "device <device id> <device port> [<serial no>]" says which device it is (else
// device 1 at the port it connects from), and each "punch ..." record is handed to the stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace StandIn.Devices
{
    internal delegate void PushedPunchHandler(string rootIP, string deviceIP, int devicePort, int deviceId, string serialNo, StoredPunch punch);

    internal class PushReceiver
    {
        private readonly Dictionary<int, TcpListener> listeners = new Dictionary<int, TcpListener>();
        private readonly PushedPunchHandler received;

        public PushReceiver(PushedPunchHandler received) => this.received = received;

        public bool Open(int port)
        {
            if (listeners.ContainsKey(port))
                return true;
            var listener = new TcpListener(IPAddress.Any, port);
            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                return false;
            }
            listeners[port] = listener;
            Accept(listener);
            return true;
        }

        public bool Close(int port)
        {
            if (!listeners.TryGetValue(port, out var listener))
                return false;
            listeners.Remove(port);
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
                            received(local.Address.ToString(), remote.Address.ToString(), devicePort, deviceId, serialNo, DeviceStore.ParsePunch(fields));
                        else
                            throw new FormatException(line);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is FormatException || ex is IndexOutOfRangeException || ex is OverflowException) { }
        }
    }
}

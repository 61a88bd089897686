// Stand-in for the RealSvrOcxTcp ActiveX control (COM server that receives the punches FKAttend time clocks push
// over the network, not served by any registry). OpenNetwork takes the TCP port as the control does, and each
// punch a stand-in device pushes to it (Devices.Shared/PushReceiver.cs) raises OnReceiveGLogDataExtend.
using System;
using StandIn.Devices;

namespace RealSvrOcxTcpLib
{
    public delegate void _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler(string astrRootIP, string astrDeviceIP, int anDevicePort,
        int anDeviceID, int anSEnrollNumber, int anVerifyMode, int anInOutMode, DateTime anLogDate, string astrSerialNo);

    public class RealSvrOcxTcp
    {
        private readonly PushReceiver receiver;

        public event _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler OnReceiveGLogDataExtend;

        public RealSvrOcxTcp() => receiver = new PushReceiver((rootIP, deviceIP, devicePort, deviceId, serialNo, punch) =>
            OnReceiveGLogDataExtend?.Invoke(rootIP, deviceIP, devicePort, deviceId, punch.Number, punch.VerifyMode, punch.InOutMode, punch.Time, serialNo));

        public bool OpenNetwork(int anNetPort) => receiver.Open(anNetPort);

        public bool CloseNetwork(int anNetPort) => receiver.Close(anNetPort);
    }
}

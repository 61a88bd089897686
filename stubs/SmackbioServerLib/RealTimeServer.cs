// Stand-in for the server library of the Smackbio (SBX) time clocks, which receives what the clocks send in real
// time (not served by any registry). It is handed the program's callbacks (time log, administrator log, alarm, ping,
// verify request) and listens on a TCP port; each punch a stand-in device pushes to it (Devices.Shared/PushReceiver.cs)
// calls the time log callback with the device id as the terminal id. A stand-in device sends punches only, so the
// other callbacks are kept and never called.
using System;
using System.Threading;
using StandIn.Devices;

namespace SmackbioServerLib
{
    public class RealTimeServer
    {
        private readonly PushReceiver receiver;
        private int port, transactionId;

        public RealTimeServer(Delegate timeLog, Delegate adminLog, Delegate alarmLog, Delegate ping, Delegate verifyRequest)
            => receiver = new PushReceiver((rootIP, deviceIP, devicePort, deviceId, serialNo, punch) =>
                timeLog.DynamicInvoke(string.Empty, deviceId, serialNo, Interlocked.Increment(ref transactionId), punch.Time, (long)punch.Number, deviceIP,
                    punch.InOutMode.ToString(), punch.VerifyMode.ToString(), 0, string.Empty, null, 0, 0));

        public bool Start(int port) => receiver.Open(this.port = port);

        public bool Stop() => receiver.Close(port);
    }
}

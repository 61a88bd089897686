// Stand-in for the FP_CLOCK ActiveX control of the MD60 family of time clocks (COM, not served by any registry).
// It plays one device at the address the program opens (see Devices.Shared/DeviceStore.cs): it connects, keeps the
// users, names, templates, passwords, cards and clock the program sends, and returns the punches it holds.
using System;
using StandIn.Devices;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("NewMD60Wrapper")]

namespace FP_CLOCKLib
{
    /// <summary>
    /// Keeps one ClockSession, which is internal so that NewMD60Wrapper can reach it. OpenCommPort
    /// opens the USB address for the machine number when IsUSB is set. Otherwise it opens the
    /// address from an earlier SetIPAddress, and fails with error 1 while there is none. Punches
    /// and users are read with ReadAllGLogData or ReadAllUserID, then the matching Get call until
    /// it returns false. Both machine-number outputs carry the session's number, and dwEvent is 0.
    /// </summary>
    public class FP_CLOCK
    {
        internal readonly ClockSession Session = new ClockSession();
        private string address;
        private int port;

        public bool IsUSB { get; set; }

        public bool SetIPAddress(ref string IPAddress, int Port, int Protocol)
        {
            address = IPAddress;
            port = Port;
            return Session.Ok();
        }

        public bool OpenCommPort(int dwMachineNumber)
        {
            if (!IsUSB && address == null)
                return Session.Fail(1);
            return Session.Open(IsUSB ? DeviceStore.UsbAddress(dwMachineNumber) : DeviceStore.NetworkAddress(address, port), dwMachineNumber);
        }

        public void CloseCommPort() => Session.Close();

        public bool EnableDevice(int dwMachineNumber, int bFlag) => Session.Connected && Session.Ok();

        public bool GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = Session.LastError;
            return true;
        }

        public bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue) => Session.GetDeviceStatus(dwStatus, ref dwValue);

        public bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue) => Session.GetDeviceInfo(dwInfo, ref dwValue);

        public bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
        {
            if (!Session.GetDeviceTime(out var time))
                return false;
            dwYear = time.Year; dwMonth = time.Month; dwDay = time.Day;
            dwHour = time.Hour; dwMinute = time.Minute; dwSecond = time.Second;
            return true;
        }

        /// <summary>Sets the device clock to this computer's clock.</summary>
        public bool SetDeviceTime(int dwMachineNumber) => Session.SetDeviceTime(DateTime.Now);

        public bool EmptyGeneralLogData(int dwMachineNumber) => Session.EmptyGeneralLogData();

        public bool ReadAllGLogData(int dwMachineNumber) => Session.ReadAllGLogData();

        public bool GetAllGLogDataWithSecond(int dwMachineNumber, ref int dwTMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber,
            ref int dwVerifyMode, ref int dwInout, ref int dwEvent, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
        {
            var punch = Session.NextPunch();
            if (punch == null)
                return false;
            dwTMachineNumber = dwEMachineNumber = Session.MachineNumber;
            dwEnrollNumber = punch.Number;
            dwVerifyMode = punch.VerifyMode;
            dwInout = punch.InOutMode;
            dwEvent = 0;
            dwYear = punch.Time.Year; dwMonth = punch.Time.Month; dwDay = punch.Time.Day;
            dwHour = punch.Time.Hour; dwMinute = punch.Time.Minute; dwSecond = punch.Time.Second;
            return true;
        }

        public bool ReadAllUserID(int dwMachineNumber) => Session.ReadAllUserID();

        public bool GetAllUserID(int dwMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwBackupNumber, ref int dwMachinePrivilege, ref int dwEnable)
        {
            dwEMachineNumber = Session.MachineNumber;
            return Session.GetAllUserID(ref dwEnrollNumber, ref dwBackupNumber, ref dwMachinePrivilege, ref dwEnable);
        }

        public bool GetEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, ref int dwMachinePrivilege, ref object dwEnrollData, ref int dwPassWord)
            => Session.GetEnrollData(dwEnrollNumber, dwBackupNumber, ref dwMachinePrivilege, ref dwEnrollData, ref dwPassWord);

        public bool GetUserName(int DeviceKind, int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, ref object dwUserName)
            => Session.GetUserName(dwEnrollNumber, ref dwUserName);

        public bool BenumbAllManager(int dwMachineNumber) => Session.BenumbAllManager();
    }
}

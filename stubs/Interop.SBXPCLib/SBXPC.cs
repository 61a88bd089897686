// Stand-in for the SBXPC ActiveX control of the SBX time clocks (COM, not served by any registry). It plays one
// device at the address the program opens (see Devices.Shared/DeviceStore.cs): it connects, keeps the users, names,
// templates, passwords, cards and clock the program sends, and returns the punches it holds.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using StandIn.Devices;

namespace SBXPCLib
{
    /// <summary>
    /// Keeps one ClockSession per control. ConnectSerial does not use the port or baud rate; it
    /// opens the USB address for the machine number, while ConnectTcpip opens the network address.
    /// CloseCommPort has no effect, so only Disconnect closes the session. SetEnrollData first
    /// unwraps a VariantWrapper and converts each array element with Convert.ToInt32. Data that is
    /// not an array reaches the session as null, as SetEnrollData1 passes for passwords and cards.
    /// Reads follow the pattern of a ReadAll call, then a Get call repeated until it returns false.
    /// </summary>
    public class SBXPC
    {
        private readonly ClockSession Session = new ClockSession();

        public bool ConnectSerial(int dwMachineNumber, int dwCommPort, int dwBaudRate)
            => Session.Open(DeviceStore.UsbAddress(dwMachineNumber), dwMachineNumber);

        public bool ConnectTcpip(int dwMachineNumber, ref string lpszIPAddress, int dwPortNumber, int dwPassWord)
            => Session.Open(DeviceStore.NetworkAddress(lpszIPAddress, dwPortNumber), dwMachineNumber);

        public void CloseCommPort() { }

        public void Disconnect() => Session.Close();

        public bool EnableDevice(int dwMachineNumber, byte bFlag) => Session.Connected && Session.Ok();

        public bool GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = Session.LastError;
            return true;
        }

        public bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue) => Session.GetDeviceStatus(dwStatus, ref dwValue);

        public bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue) => Session.GetDeviceInfo(dwInfo, ref dwValue);

        public bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond, ref int dwDayOfWeek)
        {
            if (!Session.GetDeviceTime(out var time))
                return false;
            dwYear = time.Year; dwMonth = time.Month; dwDay = time.Day;
            dwHour = time.Hour; dwMinute = time.Minute; dwSecond = time.Second;
            dwDayOfWeek = (int)time.DayOfWeek;
            return true;
        }

        /// <summary>Sets the device clock to this computer's clock.</summary>
        public bool SetDeviceTime(int dwMachineNumber) => Session.SetDeviceTime(DateTime.Now);

        public bool EmptyGeneralLogData(int dwMachineNumber) => Session.EmptyGeneralLogData();

        public bool ReadAllGLogData(int dwMachineNumber) => Session.ReadAllGLogData();

        public bool GetAllGLogData(int dwMachineNumber, ref int dwTMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwVerifyMode,
            ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
        {
            var punch = Session.NextPunch();
            if (punch == null)
                return false;
            dwTMachineNumber = dwEMachineNumber = Session.MachineNumber;
            dwEnrollNumber = punch.Number;
            dwVerifyMode = punch.VerifyMode;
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

        /// <summary>Template words come as an int array, possibly inside a VariantWrapper.</summary>
        public bool SetEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege, ref object dwEnrollData, int dwPassWord)
        {
            var data = dwEnrollData is VariantWrapper wrapper ? wrapper.WrappedObject : dwEnrollData;
            return Session.SetEnrollData(dwEnrollNumber, dwBackupNumber, dwMachinePrivilege, (data as Array)?.Cast<object>().Select(Convert.ToInt32).ToArray(), dwPassWord);
        }

        /// <summary>Backup number 10 takes the password, 11 the card, both in dwPassWord.</summary>
        public bool SetEnrollData1(int dwMachineNumber, int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, ref int dwEnrollData, int dwPassWord)
            => Session.SetEnrollData(dwEnrollNumber, dwBackupNumber, dwMachinePrivilege, null, dwPassWord);

        public bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber) => Session.DeleteEnrollData(dwEnrollNumber, dwBackupNumber);

        public bool GetUserName(int DeviceKind, int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, ref object dwUserName)
            => Session.GetUserName(dwEnrollNumber, ref dwUserName);

        public bool SetUserName1(int dwMachineNumber, int dwEnrollNumber, ref string Name) => Session.SetUserName(dwEnrollNumber, Name);
    }
}

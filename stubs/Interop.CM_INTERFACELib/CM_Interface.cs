// Stand-in for the CM_Interface ActiveX control of the F20 time clock (COM, not served by any registry). It plays
// one device at the address the program opens (see Devices.Shared/DeviceStore.cs): it connects, keeps the names,
// user types and clock the program sends, and returns the users and punches it holds.
using System;
using StandIn.Devices;

namespace CM_INTERFACELib
{
    /// <summary>
    /// Keeps one ClockSession per control. SetCommTcpPar must run before Connect, because Connect
    /// fails with error 1 while no address is set. Punches are read by calling ReadAllGLogDataEx
    /// once and then GetAllGLogData until it returns false. Users are read the same way with
    /// ReadAllUserIDEx and GetOneUserID. GetErrorCode reports session error 6 as 5.
    /// </summary>
    public class CM_Interface
    {
        private readonly ClockSession Session = new ClockSession();
        private string address;
        private int machineNumber;

        public void SetCommTcpPar(int MachineNo, string IPAddress, int Port, int Password)
        {
            machineNumber = MachineNo;
            address = DeviceStore.NetworkAddress(IPAddress, Port);
        }

        public bool Connect() => address != null ? Session.Open(address, machineNumber) : Session.Fail(1);

        public void DisConnect() => Session.Close();

        public bool EnableDevice(int MachineNo, int Enable) => Session.Connected && Session.Ok();

        /// <summary>0 none, 1 not connected, 4 invalid parameter, 5 no data.</summary>
        public int GetErrorCode() => Session.LastError == 6 ? 5 : Session.LastError;

        public bool GetDeviceStatusEx(int MachineNo, int Status, ref int Value) => Session.GetDeviceStatus(Status, ref Value);

        public bool SetDeviceTime(int MachineNo, int Year, int Month, int Day, int Hour, int Minute, int Second)
            => Session.SetDeviceTime(new DateTime(Year, Month, Day, Hour, Minute, Second));

        public bool EmptyGLogData(int MachineNo) => Session.EmptyGeneralLogData();

        public bool ReadAllGLogDataEx(int MachineNo, ref int Count)
        {
            if (!Session.ReadAllGLogData())
                return false;
            Count = Session.Store.Punches.Count;
            return true;
        }

        public bool GetAllGLogData(int MachineNo, ref int EnrollNumber, ref int LogType, ref int LogStatus, ref int Year, ref int Month, ref int Day,
            ref int Hour, ref int Minute, ref int Second, ref int Week)
        {
            var punch = Session.NextPunch();
            if (punch == null)
                return false;
            EnrollNumber = punch.Number;
            LogType = punch.VerifyMode;
            LogStatus = punch.InOutMode;
            Year = punch.Time.Year; Month = punch.Time.Month; Day = punch.Time.Day;
            Hour = punch.Time.Hour; Minute = punch.Time.Minute; Second = punch.Time.Second;
            Week = (int)punch.Time.DayOfWeek;
            return true;
        }

        public bool ReadAllUserIDEx(int MachineNo) => Session.ReadAllUserID();

        public bool GetOneUserID(int MachineNo, ref int EnrollNumber, ref int BackupNumber, ref int Privilege)
        {
            int enable = 0;
            return Session.GetAllUserID(ref EnrollNumber, ref BackupNumber, ref Privilege, ref enable);
        }

        public bool SetUserType(int MachineNo, int EnrollNumber, int Privilege, int Enable)
        {
            if (!Session.Connected)
                return false;
            var user = Session.Store.GetUser(EnrollNumber);
            if (user == null)
                return Session.Fail(5);
            user.Privilege = Privilege;
            Session.Store.Save();
            return Session.Ok();
        }

        public bool SetUserLongNameEx(int MachineNo, int EnrollNumber, ref string Name) => Session.SetUserName(EnrollNumber, Name);
    }
}

// Stand-in for the static wrapper of FKAttend.dll, the native SDK of the FKAttend time clocks (Windows only, not
// served by any registry). It plays one device at the address the program opens (see Devices.Shared/DeviceStore.cs):
// it connects, keeps the users, names, enroll records and clock the program sends, and returns the punches it holds.
// Results: 1 success, -4 read failure, -8 no data. Enroll records are kept as the program hands them over (bytes as
// space-separated hex), so the stand-in's PassDecrypt and Decrypt leave values as they are.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using StandIn.Devices;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public static class FKAttend
    {
        private const int RESULT_SUCCESS = 1;
        private const int RESULT_READ_FAIL = -4;
        private const int RESULT_NO_DATA = -8;

        private class Session
        {
            public DeviceStore Store;
            public int DeviceId;
            public Queue<KeyValuePair<StoredUser, int>> UserRows;
            public Queue<StoredPunch> PunchRows;
        }

        private static readonly Dictionary<int, Session> Sessions = new Dictionary<int, Session>();
        private static int lastHandle;

        private static int Connect(string address, int deviceId)
        {
            lock (Sessions)
            {
                Sessions[++lastHandle] = new Session { Store = DeviceStore.Open(address), DeviceId = deviceId };
                return lastHandle;
            }
        }

        private static Session Get(int handle)
        {
            lock (Sessions)
                return Sessions.TryGetValue(handle, out var session) ? session : null;
        }

        private static int Change(int handle, Func<DeviceStore, bool> change)
        {
            var store = Get(handle)?.Store;
            if (store == null)
                return RESULT_READ_FAIL;
            if (!change(store))
                return RESULT_NO_DATA;
            store.Save();
            return RESULT_SUCCESS;
        }

        /// <summary>
        /// The timeout, protocol type, password and license arguments are ignored here, and any
        /// address opens a session; the SDK connects over the network within the given timeout.
        /// </summary>
        public static int FK_ConnectNet(int anMachineNo, string astrIpAddress, int anNetPort, int anTimeOut, int anProtocolType, int anNetPassword, int anLicense)
            => Connect(DeviceStore.NetworkAddress(astrIpAddress, anNetPort), anMachineNo);

        public static int FK_ConnectUSB(int anMachineNo, int anLicense) => Connect(DeviceStore.UsbAddress(anMachineNo), anMachineNo);

        public static void FK_DisConnect(int anHandleIndex)
        {
            Get(anHandleIndex)?.Store.Flush();
            lock (Sessions)
                Sessions.Remove(anHandleIndex);
        }

        /// <summary>
        /// The enable flag is ignored: the stub only reports whether the handle is open, whereas
        /// the SDK disables or re-enables the terminal itself.
        /// </summary>
        public static int FK_EnableDevice(int anHandleIndex, int anEnableFlag) => Get(anHandleIndex) != null ? RESULT_SUCCESS : RESULT_READ_FAIL;

        public static int FK_GetDeviceStatus(int anHandleIndex, int anStatusIndex, ref int apnValue)
        {
            var store = Get(anHandleIndex)?.Store;
            if (store == null)
                return RESULT_READ_FAIL;
            switch (anStatusIndex)
            {
                case 1: apnValue = store.Users.Count(o => o.Privilege != 0); break;
                case 2: apnValue = store.Users.Count; break;
                case 3: apnValue = store.Count(0, 9); break;
                case 4: apnValue = store.Count(10, 10); break;
                case 6: apnValue = 0; break;
                case 8: apnValue = store.Punches.Count; break;
                case 9: apnValue = store.Count(11, 11); break;
                default: return RESULT_NO_DATA;
            }
            return RESULT_SUCCESS;
        }

        public static int FK_GetDeviceInfo(int anHandleIndex, int anInfoIndex, ref int apnValue)
        {
            var session = Get(anHandleIndex);
            if (session == null)
                return RESULT_READ_FAIL;
            switch (anInfoIndex)
            {
                // Fixed values instead of the terminal's settings, unlike the SDK; only the
                // machine number reflects the session.
                case 1: apnValue = 10; break;
                case 2: apnValue = session.DeviceId; break;
                case 4: apnValue = 0; break;
                case 8: apnValue = 0; break;
                case 24: apnValue = 0; break;
                default: return RESULT_NO_DATA;
            }
            return RESULT_SUCCESS;
        }

        public static int FK_GetDeviceVersion(int anHandleIndex, ref int apnVersion)
        {
            if (Get(anHandleIndex) == null)
                return RESULT_READ_FAIL;
            // Always version 1, unlike the SDK, which reports the terminal's firmware version.
            apnVersion = 1;
            return RESULT_SUCCESS;
        }

        public static int FK_GetDeviceTime(int anHandleIndex, ref DateTime apnDateTime)
        {
            var store = Get(anHandleIndex)?.Store;
            if (store == null)
                return RESULT_READ_FAIL;
            apnDateTime = store.Now;
            return RESULT_SUCCESS;
        }

        public static int FK_SetDeviceTime(int anHandleIndex, DateTime anDateTime) => Change(anHandleIndex, o => { o.SetClock(anDateTime); return true; });

        public static int FK_EmptyGeneralLogData(int anHandleIndex) => Change(anHandleIndex, o => { o.Punches.Clear(); return true; });

        /// <summary>This device keeps no management log.</summary>
        public static int FK_EmptySuperLogData(int anHandleIndex) => Get(anHandleIndex) != null ? RESULT_SUCCESS : RESULT_READ_FAIL;

        public static int FK_LoadGeneralLogData(int anHandleIndex, int anReadMark)
        {
            var session = Get(anHandleIndex);
            if (session == null)
                return RESULT_READ_FAIL;
            session.PunchRows = new Queue<StoredPunch>(session.Store.Punches);
            return session.PunchRows.Count > 0 ? RESULT_SUCCESS : RESULT_NO_DATA;
        }

        public static int FK_GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime)
        {
            var rows = Get(anHandleIndex)?.PunchRows;
            if (rows == null || rows.Count == 0)
                return RESULT_NO_DATA;
            var punch = rows.Dequeue();
            apnEnrollNumber = punch.Number;
            apnVerifyMode = punch.VerifyMode;
            apnInOutMode = punch.InOutMode;
            apnDateTime = punch.Time;
            return RESULT_SUCCESS;
        }

        public static int FK_ReadAllUserID(int anHandleIndex)
        {
            var session = Get(anHandleIndex);
            if (session == null)
                return RESULT_READ_FAIL;
            session.UserRows = new Queue<KeyValuePair<StoredUser, int>>(session.Store.Users.SelectMany(o =>
                (o.Enroll.Count == 0 ? new[] { 0 } : o.Enroll.Keys.ToArray()).Select(k => new KeyValuePair<StoredUser, int>(o, k))));
            return session.UserRows.Count > 0 ? RESULT_SUCCESS : RESULT_NO_DATA;
        }

        public static int FK_GetAllUserID(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, ref int apnEnableFlag)
        {
            var rows = Get(anHandleIndex)?.UserRows;
            if (rows == null || rows.Count == 0)
                return RESULT_NO_DATA;
            var row = rows.Dequeue();
            apnEnrollNumber = row.Key.Number;
            apnBackupNumber = row.Value;
            apnMachinePrivilege = row.Key.Privilege;
            apnEnableFlag = 1;
            return RESULT_SUCCESS;
        }

        public static int FK_GetUserName(int anHandleIndex, int anEnrollNumber, ref string apstrUserName)
        {
            var user = Get(anHandleIndex)?.Store.GetUser(anEnrollNumber);
            if (user?.Name == null)
                return RESULT_NO_DATA;
            apstrUserName = user.Name;
            return RESULT_SUCCESS;
        }

        public static int FK_SetUserName(int anHandleIndex, int anEnrollNumber, string astrUserName)
            => Change(anHandleIndex, o => { o.GetOrAddUser(anEnrollNumber, 0).Name = astrUserName; return true; });

        private static bool TryGetRecord(int handle, int enrollNumber, int backupNumber, ref int machinePrivilege, out string record)
        {
            record = null;
            var user = Get(handle)?.Store.GetUser(enrollNumber);
            if (user == null || !user.Enroll.TryGetValue(backupNumber, out record))
                return false;
            machinePrivilege = user.Privilege;
            return true;
        }

        /// <summary>Copies the record's bytes into the buffer; apnEnrollDataSize gets their count.</summary>
        public static int FK_GetEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnEnrollDataSize)
        {
            if (!TryGetRecord(anHandleIndex, anEnrollNumber, anBackupNumber, ref apnMachinePrivilege, out var record))
                return RESULT_NO_DATA;
            var bytes = record.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(o => Convert.ToByte(o, 16)).ToArray();
            apnEnrollDataSize = Math.Min(bytes.Length, apnEnrollData.Length);
            Array.Copy(bytes, apnEnrollData, apnEnrollDataSize);
            return RESULT_SUCCESS;
        }

        /// <summary>Password and card records fill the caller's buffer, padded with spaces as the fixed-size record is.</summary>
        public static int FK_GetEnrollDataWithString(int anHandleIndex, int anEnrollNumber, int anBackupNumber, ref int apnMachinePrivilege, ref string apstrEnrollData)
        {
            if (!TryGetRecord(anHandleIndex, anEnrollNumber, anBackupNumber, ref apnMachinePrivilege, out var record))
                return RESULT_NO_DATA;
            apstrEnrollData = anBackupNumber >= 10 ? record.PadRight(apstrEnrollData?.Length ?? 0) : record;
            return RESULT_SUCCESS;
        }

        public static int FK_PutEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassWord)
            => FK_PutEnrollDataWithString(anHandleIndex, anEnrollNumber, anBackupNumber, anMachinePrivilege,
                string.Join(" ", apnEnrollData.Select(o => o.ToString("x2", CultureInfo.InvariantCulture))));

        public static int FK_PutEnrollDataWithString(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, string astrEnrollData)
            => Change(anHandleIndex, o =>
            {
                var user = o.GetOrAddUser(anEnrollNumber, anMachinePrivilege);
                user.Privilege = anMachinePrivilege;
                user.Enroll[anBackupNumber] = astrEnrollData.Trim();
                return true;
            });

        /// <summary>A user left without any enrolment (slots 0 to 15) is removed.</summary>
        public static int FK_DeleteEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber)
            => Change(anHandleIndex, o =>
            {
                var user = o.GetUser(anEnrollNumber);
                if (user == null || !user.Enroll.Remove(anBackupNumber))
                    return false;
                if (!user.Enroll.Keys.Any(k => k < 16))
                    o.Users.Remove(user);
                return true;
            });

        /// <summary>
        /// Only checks the handle, because each put here has already saved the store; in the SDK,
        /// enrolment writes are committed to the terminal by this call.
        /// </summary>
        public static int FK_SaveEnrollData(int anHandleIndex) => Get(anHandleIndex) != null ? RESULT_SUCCESS : RESULT_READ_FAIL;

        public static int FK_EmptyEnrollData(int anHandleIndex) => Change(anHandleIndex, o => { o.Users.Clear(); return true; });

        public static int FK_BenumbAllManager(int anHandleIndex) => Change(anHandleIndex, o => { o.Users.ForEach(u => u.Privilege = 0); return true; });

        public static void PassDecrypt(ref int apnPassword) { }

        public static void Decrypt(byte[] apnData, int anLength) { }
    }
}

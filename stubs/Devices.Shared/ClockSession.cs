// Stand-in support shared by the FP_CLOCK and SBXPC stand-ins (source linked into both): one open session with the
// device that the stand-in plays, with the SDK's read cursors (users, punch log) and its last error code
// (0 none, 1 not connected, 4 invalid parameter, 6 no data).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace StandIn.Devices
{
    internal class ClockSession
    {
        public DeviceStore Store;
        public int MachineNumber;
        public int LastError;
        private Queue<KeyValuePair<StoredUser, int>> userRows;
        private Queue<StoredPunch> punchRows;

        public bool Open(string address, int machineNumber)
        {
            Close();
            Store = DeviceStore.Open(address);
            MachineNumber = machineNumber;
            return Ok();
        }

        public void Close()
        {
            Store?.Flush();
            Store = null;
        }

        public bool Ok()
        {
            LastError = 0;
            return true;
        }

        public bool Fail(int code)
        {
            LastError = code;
            return false;
        }

        public bool Connected => Store != null || Fail(1);

        public bool GetDeviceStatus(int status, ref int value)
        {
            if (!Connected)
                return false;
            switch (status)
            {
                case 1: value = Store.Users.Count(o => o.Privilege != 0); break;
                case 2: value = Store.Users.Count; break;
                case 3: value = Store.Count(0, 9); break;
                case 4: value = Store.Count(10, 10); break;
                case 6: value = Store.Punches.Count; break;
                case 7: value = Store.Count(11, 11); break;
                default: return Fail(4);
            }
            return Ok();
        }

        public bool GetDeviceInfo(int info, ref int value)
        {
            if (!Connected)
                return false;
            switch (info)
            {
                case 1: value = 10; break;
                case 2: value = MachineNumber; break;
                case 8: value = 0; break;
                default: return Fail(4);
            }
            return Ok();
        }

        public bool GetDeviceTime(out DateTime time)
        {
            time = Store?.Now ?? default;
            return Connected && Ok();
        }

        public bool SetDeviceTime(DateTime time)
        {
            if (!Connected)
                return false;
            Store.SetClock(time);
            return Ok();
        }

        public bool EmptyGeneralLogData()
        {
            if (!Connected)
                return false;
            Store.Punches.Clear();
            Store.Save();
            return Ok();
        }

        public bool ReadAllGLogData()
        {
            if (!Connected)
                return false;
            punchRows = new Queue<StoredPunch>(Store.Punches);
            return Ok();
        }

        public StoredPunch NextPunch()
        {
            if (punchRows == null || punchRows.Count == 0)
            {
                Fail(6);
                return null;
            }
            Ok();
            return punchRows.Dequeue();
        }

        public bool ReadAllUserID()
        {
            if (!Connected)
                return false;
            userRows = new Queue<KeyValuePair<StoredUser, int>>(Store.Users.SelectMany(o =>
                (o.Enroll.Count == 0 ? new[] { 0 } : o.Enroll.Keys.ToArray()).Select(k => new KeyValuePair<StoredUser, int>(o, k))));
            return Ok();
        }

        public bool GetAllUserID(ref int enrollNumber, ref int backupNumber, ref int machinePrivilege, ref int enable)
        {
            if (userRows == null || userRows.Count == 0)
                return Fail(6);
            var row = userRows.Dequeue();
            enrollNumber = row.Key.Number;
            backupNumber = row.Value;
            machinePrivilege = row.Key.Privilege;
            enable = 1;
            return Ok();
        }

        /// <summary>Slots 0-9 come back as template words in data, slots 10 (password) and 11 (card) in password.</summary>
        public bool GetEnrollData(int enrollNumber, int backupNumber, ref int machinePrivilege, ref object data, ref int password)
        {
            if (!Connected)
                return false;
            var user = Store.GetUser(enrollNumber);
            if (user == null || !user.Enroll.TryGetValue(backupNumber, out var value))
                return Fail(6);
            machinePrivilege = user.Privilege;
            if (backupNumber < 10)
                data = DeviceStore.TextToWords(value);
            else if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out password))
                return Fail(6);
            return Ok();
        }

        /// <summary>An empty template, password 0 or card 0 leaves the slot empty.</summary>
        public bool SetEnrollData(int enrollNumber, int backupNumber, int machinePrivilege, int[] words, int password)
        {
            if (!Connected)
                return false;
            if (backupNumber < 0 || backupNumber > 11)
                return Fail(4);
            var user = Store.GetOrAddUser(enrollNumber, machinePrivilege);
            user.Privilege = machinePrivilege;
            string value = backupNumber < 10
                ? (words != null && words.Length > 0 ? DeviceStore.WordsToText(words) : null)
                : (password != 0 ? password.ToString(CultureInfo.InvariantCulture) : null);
            if (value == null)
                user.Enroll.Remove(backupNumber);
            else
                user.Enroll[backupNumber] = value;
            Store.Save();
            return Ok();
        }

        /// <summary>Backup number 12 or more removes the whole user.</summary>
        public bool DeleteEnrollData(int enrollNumber, int backupNumber)
        {
            if (!Connected)
                return false;
            var user = Store.GetUser(enrollNumber);
            if (user == null)
                return Fail(6);
            if (backupNumber >= 12)
                Store.Users.Remove(user);
            else if (!user.Enroll.Remove(backupNumber))
                return Fail(6);
            Store.Save();
            return Ok();
        }

        public bool GetUserName(int enrollNumber, ref object name)
        {
            if (!Connected)
                return false;
            var user = Store.GetUser(enrollNumber);
            if (user?.Name == null)
                return Fail(6);
            name = user.Name;
            return Ok();
        }

        public bool SetUserName(int enrollNumber, string name)
        {
            if (!Connected)
                return false;
            Store.GetOrAddUser(enrollNumber, 0).Name = name?.Trim();
            Store.Save();
            return Ok();
        }

        public bool BenumbAllManager()
        {
            if (!Connected)
                return false;
            Store.Users.ForEach(o => o.Privilege = 0);
            Store.Save();
            return Ok();
        }
    }
}

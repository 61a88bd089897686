// Stand-in for DevCtrlAPI, the F20H time clock's native SDK wrapper (Windows only, not served by any registry). It
// plays one device at the address the program opens (see Devices.Shared/DeviceStore.cs): it connects, keeps the
// names and clock the program sends, and returns its users, information and punches as JSON text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using StandIn.Devices;

namespace DeviceWrappers
{
    public static class DevCtrlAPI
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly Dictionary<int, KeyValuePair<DeviceStore, ushort>> Handles = new Dictionary<int, KeyValuePair<DeviceStore, ushort>>();
        private static int lastHandle;

        /// <summary>Returns a handle above zero.</summary>
        public static int D_Connect(string ip, int port, ushort devNo, string password)
        {
            lock (Handles)
            {
                Handles[++lastHandle] = new KeyValuePair<DeviceStore, ushort>(DeviceStore.Open(DeviceStore.NetworkAddress(ip, port)), devNo);
                return lastHandle;
            }
        }

        public static bool D_Disconnect(int handle)
        {
            Store(handle)?.Flush();
            lock (Handles)
                return Handles.Remove(handle);
        }

        private static DeviceStore Store(int handle)
        {
            lock (Handles)
                return Handles.TryGetValue(handle, out var device) ? device.Key : null;
        }

        public static bool D_GetTime(int handle, StringBuilder time)
        {
            var store = Store(handle);
            if (store == null)
                return false;
            time.Clear().Append(store.Now.ToString(TimeFormat, CultureInfo.InvariantCulture));
            return true;
        }

        public static bool D_SetTime(int handle, string time)
        {
            var store = Store(handle);
            if (store == null || !DateTime.TryParseExact(time, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value))
                return false;
            store.SetClock(value);
            return true;
        }

        public static bool D_GetDevInfo(int handle, StringBuilder json)
        {
            var store = Store(handle);
            if (store == null)
                return false;
            ushort devNo;
            lock (Handles)
                devNo = Handles[handle].Value;
            json.Clear().Append(string.Format(CultureInfo.InvariantCulture,
                "{{\"name\":\"F20H\",\"version\":\"1.0\",\"devno\":{0},\"ucnt\":{1},\"mcnt\":{2},\"pcnt\":{3},\"dcnt\":{4},\"rcnt\":{5},\"ulimit\":3000,\"mlimit\":10,\"rlimit\":100000}}",
                devNo, store.Users.Count, store.Users.Count(o => o.Privilege != 0), store.Count(0, 9), store.Count(10, 10), store.Punches.Count));
            return true;
        }

        public static bool D_GetLog(int handle, string fromTime, string toTime, StringBuilder json)
        {
            var store = Store(handle);
            if (store == null)
                return false;
            var from = DateTime.ParseExact(fromTime, TimeFormat, CultureInfo.InvariantCulture);
            var to = DateTime.ParseExact(toTime, TimeFormat, CultureInfo.InvariantCulture);
            json.Clear().Append("[").Append(string.Join(",", store.Punches.Where(o => o.Time >= from && o.Time <= to)
                .Select(o => $"{{\"id\":{o.Number},\"time\":\"{o.Time.ToString(TimeFormat, CultureInfo.InvariantCulture)}\",\"mode\":{o.VerifyMode}}}"))).Append("]");
            return true;
        }

        public static bool D_ClearRecords(int handle)
        {
            var store = Store(handle);
            if (store == null)
                return false;
            store.Punches.Clear();
            store.Save();
            return true;
        }

        public static bool D_ClearAdmin(int handle)
        {
            var store = Store(handle);
            if (store == null)
                return false;
            store.Users.ForEach(o => o.Privilege = 0);
            store.Save();
            return true;
        }

        public static bool D_GetUserList(int handle, StringBuilder json)
        {
            var store = Store(handle);
            if (store == null)
                return false;
            json.Clear().Append("[").Append(string.Join(",", store.Users.Select(o => $"{{\"id\":{o.Number}}}"))).Append("]");
            return true;
        }

        public static bool D_GetUserData(int handle, int userId, StringBuilder json)
        {
            var user = Store(handle)?.GetUser(userId);
            if (user == null)
                return false;
            json.Clear().Append($"{{\"id\":{user.Number},\"name\":\"{Escape(user.Name ?? string.Empty)}\",\"level\":{user.Privilege}}}");
            return true;
        }

        /// <summary>Takes a user record as D_GetUserData gives it and keeps its name and level.</summary>
        public static bool D_SetUser(int handle, string userJSON)
        {
            var store = Store(handle);
            var id = Regex.Match(userJSON ?? string.Empty, "\"id\"\\s*:\\s*(\\d+)");
            if (store == null || !id.Success)
                return false;
            var user = store.GetOrAddUser(int.Parse(id.Groups[1].Value, CultureInfo.InvariantCulture), 0);
            var name = Regex.Match(userJSON, "\"name\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"");
            if (name.Success)
                user.Name = Regex.Unescape(name.Groups[1].Value);
            var level = Regex.Match(userJSON, "\"level\"\\s*:\\s*(\\d+)");
            if (level.Success)
                user.Privilege = int.Parse(level.Groups[1].Value, CultureInfo.InvariantCulture);
            store.Save();
            return true;
        }

        private static string Escape(string text)
            => string.Concat(text.Select(c => c == '"' || c == '\\' ? "\\" + c : c < ' ' ? $"\\u{(int)c:x4}" : c.ToString()));
    }
}

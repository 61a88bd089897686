// Stand-in support shared by the time-clock SDK stand-ins (source linked into each of them): the memory of the one
// device that a stand-in plays at an address. The device keeps users (privilege, name, enroll slots), punch records
// and a clock offset. When IXDATOR_DEVICES_DIR names a folder, the device is read from and written back to
// <folder>/<address>.txt (address "192.168.1.224_5005" for the network, "usb_1" for a cable); otherwise it lives in
// memory for the run. Changes are written when the program closes its connection. Format, one record a line, '#' starts a comment:
//   clock <seconds the device clock runs ahead of this computer's>
//   user <number> <privilege 0 user/1 administrator/2 super user> [<name>]
//   enroll <number> <slot: 0-9 fingerprint, 10 password, 11 card, 12 face, 50 picture> <data>
//   punch <number> <yyyy-MM-dd HH:mm:ss> [<verify mode> [<in/out mode>]]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace StandIn.Devices
{
    internal class StoredUser
    {
        public int Number;
        public int Privilege;
        public string Name;
        public readonly SortedDictionary<int, string> Enroll = new SortedDictionary<int, string>();
    }

    internal class StoredPunch
    {
        public int Number;
        public DateTime Time;
        public int VerifyMode = 1;
        public int InOutMode;
    }

    internal class DeviceStore
    {
        private static readonly Dictionary<string, DeviceStore> Memory = new Dictionary<string, DeviceStore>();

        private readonly string path;
        private bool changed;

        public readonly List<StoredUser> Users = new List<StoredUser>();
        public readonly List<StoredPunch> Punches = new List<StoredPunch>();
        public double ClockOffsetSeconds;

        private DeviceStore(string path) => this.path = path;

        public static string NetworkAddress(string ip, int port) => $"{ip}_{port}";

        public static string UsbAddress(int machineNumber) => $"usb_{machineNumber}";

        /// <summary>Opens the device at the address: from its file when the folder is set, else from memory.</summary>
        public static DeviceStore Open(string address)
        {
            var dir = Environment.GetEnvironmentVariable("IXDATOR_DEVICES_DIR");
            lock (Memory)
            {
                if (string.IsNullOrEmpty(dir))
                {
                    if (!Memory.TryGetValue(address, out var store))
                        Memory[address] = store = new DeviceStore(null);
                    return store;
                }
                var result = new DeviceStore(Path.Combine(dir, address + ".txt"));
                if (File.Exists(result.path))
                    result.Load(File.ReadAllLines(result.path, Encoding.UTF8), result.path);
                return result;
            }
        }

        public DateTime Now => DateTime.Now.AddSeconds(ClockOffsetSeconds);

        public void SetClock(DateTime deviceTime)
        {
            ClockOffsetSeconds = Math.Round((deviceTime - DateTime.Now).TotalSeconds);
            Save();
        }

        public StoredUser GetUser(int number) => Users.FirstOrDefault(o => o.Number == number);

        public StoredUser GetOrAddUser(int number, int privilege)
        {
            var user = GetUser(number);
            if (user == null)
            {
                Users.Add(user = new StoredUser { Number = number, Privilege = privilege });
                Users.Sort((a, b) => a.Number.CompareTo(b.Number));
            }
            return user;
        }

        public int Count(int slotFrom, int slotTo) => Users.Sum(o => o.Enroll.Keys.Count(k => k >= slotFrom && k <= slotTo));

        public void Save() => changed = true;

        /// <summary>Writes the device back to its file when something changed since it was opened.</summary>
        public void Flush()
        {
            if (path == null || !changed)
                return;
            changed = false;
            var lines = new List<string> { "# device stand-in: " + Path.GetFileNameWithoutExtension(path) };
            if (ClockOffsetSeconds != 0)
                lines.Add("clock " + ClockOffsetSeconds.ToString(CultureInfo.InvariantCulture));
            foreach (var user in Users)
            {
                lines.Add($"user {user.Number} {user.Privilege} {user.Name}".TrimEnd());
                lines.AddRange(user.Enroll.Select(o => $"enroll {user.Number} {o.Key} {o.Value}"));
            }
            lines.AddRange(Punches.Select(o => $"punch {o.Number} {o.Time:yyyy-MM-dd HH:mm:ss} {o.VerifyMode} {o.InOutMode}"));
            lock (Memory)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllLines(path, lines, new UTF8Encoding(false));
            }
        }

        private void Load(string[] lines, string source)
        {
            for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
            {
                var line = lines[lineIndex].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                var fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                string rest(int index) => string.Join(" ", fields.Skip(index));
                int number(int index) => int.Parse(fields[index], CultureInfo.InvariantCulture);
                try
                {
                    switch (fields[0].ToLowerInvariant())
                    {
                        case "clock":
                            ClockOffsetSeconds = double.Parse(fields[1], CultureInfo.InvariantCulture);
                            break;
                        case "user":
                            var user = GetOrAddUser(number(1), fields.Length > 2 ? number(2) : 0);
                            user.Privilege = fields.Length > 2 ? number(2) : 0;
                            user.Name = fields.Length > 3 ? rest(3) : null;
                            break;
                        case "enroll":
                            GetOrAddUser(number(1), 0).Enroll[number(2)] = rest(3);
                            break;
                        case "punch":
                            Punches.Add(ParsePunch(fields));
                            break;
                        default:
                            throw new FormatException("unknown record");
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is OverflowException)
                {
                    throw new FormatException($"{source}:{lineIndex + 1}: {ex.Message} ({line})", ex);
                }
            }
        }

        /// <summary>A "punch" record split into its fields.</summary>
        public static StoredPunch ParsePunch(string[] fields)
        {
            int number(int index) => int.Parse(fields[index], CultureInfo.InvariantCulture);
            return new StoredPunch
            {
                Number = number(1),
                Time = DateTime.ParseExact(fields[2] + " " + fields[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                VerifyMode = fields.Length > 4 ? number(4) : 1,
                InOutMode = fields.Length > 5 ? number(5) : 0
            };
        }

        /// <summary>Template words as the clocks hand them over: each int as 8 hex digits.</summary>
        public static string WordsToText(IEnumerable<int> words) => string.Concat(words.Select(o => o.ToString("X8", CultureInfo.InvariantCulture)));

        public static int[] TextToWords(string text)
        {
            var words = new List<int>();
            for (int i = 0; i + 8 <= text.Length; i += 8)
                words.Add(int.Parse(text.Substring(i, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            return words.ToArray();
        }
    }
}

// Stand-in for the maker's mobile server, written for this project: the JSON state file (accounts, demos, employees
// with their activation codes and punches, captcha sessions, app codes) and the punches folder beside it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace MobileServer
{
    internal class State
    {
        /// <summary>Name of this server in the punch sources of the client ("identifier\e-mail"); no backslash.</summary>
        public string ServerIdentifier = "MobileServer";
        public int DemoDays = 30;
        public int DemoMaxEmployees = 5;
        /// <summary>Country code the geolocation look-ups (ipdata, ipapi) answer for the client.</summary>
        public string Country = "MX";
        /// <summary>Monthly price of one mobile employee (one credit), one per currency the client may pick.</summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<Price> PricesPerCredit = new List<Price>
        {
            new Price { Currency = "MXN", Total = 116.00m, TaxRate = 0.16m, PaymentMethods = new[] { "CARD", "OXXO", "SPEI" } },
            new Price { Currency = "USD", Total = 7.00m, TaxRate = 0m, PaymentMethods = new[] { "CARD", "PP" } }
        };
        public ulong NextPunchId = 1;
        public List<Account> Accounts = new List<Account>();
        public List<Demo> Demos = new List<Demo>();
        public List<Employee> Employees = new List<Employee>();
        public List<Announcement> Announcements = new List<Announcement>();
        public List<CaptchaSession> Captchas = new List<CaptchaSession>();
        /// <summary>App code of each key string, by the SHA-256 of the key string.</summary>
        public Dictionary<string, string> AppCodes = new Dictionary<string, string>();
    }

    internal class Account
    {
        public int Id;
        public string EMail;
        public string Password;
        public int ProductKey;
        public string FriendlyCompanyName;
        public string Country;
        public string CompanyName;
        public string TaxId;
        public string ZipCode;
        public string Regime;
        public DateTime Created;
        public int AvailableCredits;
        public List<Credit> Credits = new List<Credit>();
    }

    internal class Credit
    {
        public int Id;
        public DateTime Time;
        public int Qty;
        /// <summary>CFDI XML of the invoice of this purchase; null when there is none.</summary>
        public string InvoiceXML;
    }

    internal class Price
    {
        public string Currency;
        /// <summary>Tax included.</summary>
        public decimal Total;
        public decimal TaxRate;
        /// <summary>Names of Mobile/PaymentMethod.cs.</summary>
        public string[] PaymentMethods;
    }

    internal class Demo
    {
        public Guid ClientDbGUID;
        public DateTime Start;
    }

    internal class Employee
    {
        /// <summary>"A" and the account id, or "D" and the database GUID for a demo.</summary>
        public string Owner;
        public Guid ClientDbGUID;
        public int ClientID;
        public string Identifier;
        public string IANATimeZoneIdentifier;
        /// <summary>Code the employee enters on a new device; null once a device is activated.</summary>
        public string ActivationCode;
        /// <summary>Code of the activated device; null while none is.</summary>
        public string Code;
        public List<Punch> Punches = new List<Punch>();
    }

    internal class Punch
    {
        public ulong Id;
        public DateTime Stamp;
        public float Latitude;
        public float Longitude;
        public byte Flags;
    }

    internal class Announcement
    {
        public string Owner;
        public Guid ClientDbGUID;
        public string Text;
    }

    internal class CaptchaSession
    {
        public string Session;
        public string Text;
    }

    internal class Store
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { Formatting = Formatting.Indented };
        private static readonly RandomNumberGenerator Random = RandomNumberGenerator.Create();

        public Store(string path)
        {
            Path = System.IO.Path.GetFullPath(path);
        }

        public string Path { get; }

        /// <summary>Punch files taken into the state last loaded; deleted once that state is saved.</summary>
        private readonly List<string> TakenFiles = new List<string>();

        public static string PunchesFolder(string statePath) => System.IO.Path.Combine(System.IO.Path.GetDirectoryName(statePath), "punches");

        public State Load()
        {
            var state = File.Exists(Path) ? JsonConvert.DeserializeObject<State>(File.ReadAllText(Path), Settings) ?? new State() : new State();
            TakeInPunches(state);
            return state;
        }

        public void Save(State state)
        {
            string temporary = Path + ".tmp";
            File.WriteAllText(temporary, JsonConvert.SerializeObject(state, Settings));
            if (File.Exists(Path))
                File.Delete(Path);
            File.Move(temporary, Path);
            TakenFiles.ForEach(File.Delete);
            TakenFiles.Clear();
        }

        /// <summary>
        /// Takes in the punch files of the punches folder, oldest name first, and deletes them. Each line is
        /// "code [yyyy-MM-ddTHH:mm:ss [latitude longitude [flags]]]": the code is a device code or a pending activation
        /// code, which activates the device (the activation code becomes the device code). The files are deleted
        /// when the state is saved.
        /// </summary>
        private void TakeInPunches(State state)
        {
            TakenFiles.Clear();
            string folder = PunchesFolder(Path);
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.txt").OrderBy(o => o, StringComparer.Ordinal))
            {
                foreach (string line in File.ReadAllLines(file).Where(o => o.Trim().Length > 0))
                {
                    string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    var employee = state.Employees.FirstOrDefault(o => o.Code == parts[0]) ?? state.Employees.FirstOrDefault(o => o.ActivationCode == parts[0]);
                    if (employee == null)
                    {
                        Console.WriteLine("punch refused, unknown code: {0}", line);
                        continue;
                    }
                    if (employee.Code != parts[0])
                    {
                        employee.Code = employee.ActivationCode;
                        employee.ActivationCode = null;
                        Console.WriteLine("device activated: {0} ({1})", employee.Identifier, employee.Code);
                    }
                    if (parts.Length == 1)
                        continue;
                    var punch = new Punch();
                    if (!TryParseTime(parts[1], out punch.Stamp) ||
                        parts.Length > 2 && (parts.Length < 4 || !float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out punch.Latitude) ||
                                             !float.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out punch.Longitude)) ||
                        parts.Length > 4 && !byte.TryParse(parts[4], out punch.Flags))
                    {
                        Console.WriteLine("punch refused, malformed line: {0}", line);
                        continue;
                    }
                    punch.Id = state.NextPunchId++;
                    employee.Punches.Add(punch);
                    Console.WriteLine("punch {0}: {1} at {2:yyyy-MM-dd HH:mm:ss}", punch.Id, employee.Identifier, punch.Stamp);
                }
                TakenFiles.Add(file);
            }
        }

        public static bool TryParseTime(string text, out DateTime time)
        {
            return DateTime.TryParseExact(text, new[] { "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }

        /// <summary>A random code of the given length drawn from the given characters.</summary>
        public static string NewCode(int length, string characters)
        {
            var bytes = new byte[length];
            Random.GetBytes(bytes);
            return new string(bytes.Select(o => characters[o % characters.Length]).ToArray());
        }

        public static string Hash(string text)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)).Select(o => o.ToString("x2", CultureInfo.InvariantCulture)));
        }
    }
}

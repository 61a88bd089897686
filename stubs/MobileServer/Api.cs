// Stand-in for the maker's mobile server, written for this project: the mobile API (api/get.php). Each request type
// answers the JSON of the response class of the same name (Core, Mobile folder); ResultCode is written as the number of
// its member in Mobile/ResultCode.cs.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MobileServer
{
    internal enum ResultCode
    {
        Success = 0,
        BadRequest = 400,
        Unauthorized = 401,
        NotFound = 404,
        WrongVersion = 409,
        DemoExpired = 422,
        MethodNotImplemented = 501,
        NoMoreAllowed = 506,
        WrongCaptcha = 507,
        AlreadyExists = 508,
        WrongPassword = 509,
        InvalidData = 510,
        InsufficientCredits = 512
    }

    internal static class Api
    {
        private const int VERSION = 2;
        private const string SESSION_COOKIE = "MSSESSION";

        private class Call
        {
            public Store Store;
            public State State;
            public JObject Parameters;
            public JObject Response;
            public Guid? ClientDbGUID;
            public Account Account;
            public Demo Demo;
            public string Cookie;
            public string SetCookie;

            public string Owner => Account != null ? "A" + Account.Id : "D" + Demo.ClientDbGUID;
            public int RemainingDays => Demo == null ? 0 : State.DemoDays - (DateTime.Today - Demo.Start.Date).Days;
            public bool DemoExpired => Demo != null && RemainingDays < 0;
            public System.Collections.Generic.IEnumerable<Employee> Employees => State.Employees.Where(o => o.Owner == Owner);
            public int VirtualAvailableCredits => Math.Max(0, (Demo != null ? State.DemoMaxEmployees : Account.AvailableCredits) - Employees.Count());
            public string String(string name) => (string)Parameters[name];

            public Employee Employee(string idName) =>
                Employees.FirstOrDefault(o => o.ClientDbGUID == (Guid?)Parameters["ClientDbGUID"] && o.ClientID == (int?)Parameters[idName]);
        }

        public static string Handle(Store store, string body, bool demoEndpoint, string cookie, string remoteAddress, out string setCookie)
        {
            setCookie = null;
            var call = new Call { Store = store, Response = new JObject { ["Version"] = VERSION, ["RemoteAddress"] = remoteAddress }, Cookie = cookie };
            JObject request;
            try
            {
                request = JObject.Parse(body);
            }
            catch (JsonException)
            {
                return Answer(call, ResultCode.BadRequest);
            }
            string typeName = (string)request["TypeName"];
            var serverIdentification = request["ServerIdentification"] as JObject ?? new JObject();
            call.Parameters = request["Parameters"] as JObject ?? new JObject();
            call.ClientDbGUID = (Guid?)serverIdentification["ClientDbGUID"];
            string eMail = (string)serverIdentification["EMail"], password = (string)serverIdentification["Password"];
            bool demo = demoEndpoint || eMail == null && password == null;
            call.Response["IsDemo"] = demo;
            if ((int?)request["Version"] != VERSION)
                return Answer(call, ResultCode.WrongVersion);

            call.State = store.Load();
            call.Response["ServerIdentifier"] = call.State.ServerIdentifier;
            ResultCode result;
            // Captcha, CreateUser and ResetUserPassword go out without an account (ServerIdentification.Empty).
            if (typeName == "Captcha" || typeName == "CreateUser" || typeName == "ResetUserPassword")
                result = demo ? ResultCode.BadRequest : Unauthenticated(call, typeName);
            else if (demo && call.ClientDbGUID.GetValueOrDefault() == Guid.Empty)
                result = ResultCode.BadRequest;
            else if (demo)
            {
                call.Demo = call.State.Demos.FirstOrDefault(o => o.ClientDbGUID == call.ClientDbGUID);
                if (call.Demo == null)
                    call.State.Demos.Add(call.Demo = new Demo { ClientDbGUID = call.ClientDbGUID.Value, Start = DateTime.Now });
                result = Authenticated(call, typeName);
            }
            else
            {
                call.Account = FindAccount(call.State, eMail);
                result = call.Account == null || call.Account.Password != password ? ResultCode.Unauthorized : Authenticated(call, typeName);
            }
            store.Save(call.State);
            setCookie = call.SetCookie;
            return Answer(call, result);
        }

        private static string Answer(Call call, ResultCode resultCode)
        {
            call.Response["ResultCode"] = (int)resultCode;
            return call.Response.ToString(Formatting.None);
        }

        private static Account FindAccount(State state, string eMail) =>
            state.Accounts.FirstOrDefault(o => string.Equals(o.EMail, eMail, StringComparison.OrdinalIgnoreCase));

        private static ResultCode Unauthenticated(Call call, string typeName)
        {
            switch (typeName)
            {
                case "Captcha":
                    return Captcha(call);
                case "CreateUser":
                    return CreateUser(call);
                default:
                    return ResetUserPassword(call);
            }
        }

        private static ResultCode Authenticated(Call call, string typeName)
        {
            switch (typeName)
            {
                case "Test":
                    return ResultCode.Success;
                case "EditUser":
                    return call.Demo != null ? ResultCode.BadRequest : EditUser(call);
                case "UserBilling":
                    return UserBilling(call);
                case "UserEmployees":
                    return UserEmployees(call);
                case "InsertOrUpdateEmployee":
                    return InsertOrUpdateEmployee(call);
                case "DeleteEmployee":
                    return DeleteEmployee(call);
                case "DeactivateEmployee":
                    return DeactivateEmployee(call);
                case "SetEmployeeAnnouncements":
                    return SetEmployeeAnnouncements(call);
                case "ClientServerSync":
                    return ClientServerSync(call);
                case "Invoice":
                    return Invoice(call);
                default:
                    return ResultCode.MethodNotImplemented;
            }
        }

        #region Captcha and accounts

        /// <summary>
        /// Draws a new captcha text and keeps it under a new session, given back as cookie; the session is
        /// checked once by the next call that sends it.
        /// </summary>
        private static ResultCode Captcha(Call call)
        {
            var session = new CaptchaSession { Session = Guid.NewGuid().ToString("N"), Text = Store.NewCode(5, "ACDEFHJKLMNPRTUVWXY34679") };
            call.State.Captchas.Add(session);
            call.State.Captchas.RemoveRange(0, Math.Max(0, call.State.Captchas.Count - 50));
            call.SetCookie = SESSION_COOKIE + "=" + session.Session + "; path=/";
            call.Response["ImageBase64"] = DrawCaptcha(session.Text);
            return ResultCode.Success;
        }

        private static string DrawCaptcha(string text)
        {
            var random = new Random();
            using (var bitmap = new Bitmap(200, 70))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 30, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var stream = new MemoryStream())
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.Clear(Color.WhiteSmoke);
                for (int i = 0; i < text.Length; i++)
                {
                    var state = graphics.Save();
                    graphics.TranslateTransform(22 + i * 33, 35 + random.Next(-6, 7));
                    graphics.RotateTransform(random.Next(-20, 21));
                    graphics.DrawString(text[i].ToString(), font, Brushes.DimGray, -12, -18);
                    graphics.Restore(state);
                }
                using (var pen = new Pen(Color.Gray, 1))
                    for (int i = 0; i < 6; i++)
                        graphics.DrawLine(pen, random.Next(200), random.Next(70), random.Next(200), random.Next(70));
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>Checks the captcha text against the session of the cookie; the session is used up either way.</summary>
        private static bool CaptchaMatches(Call call)
        {
            var match = Regex.Match(call.Cookie ?? string.Empty, SESSION_COOKIE + "=([0-9a-f]+)");
            var session = call.State.Captchas.FirstOrDefault(o => match.Success && o.Session == match.Groups[1].Value);
            if (session == null)
                return false;
            call.State.Captchas.Remove(session);
            return string.Equals(session.Text, call.String("Captcha")?.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsValidEMail(string eMail) => eMail != null && Regex.IsMatch(eMail, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        private static void SetAccountData(Call call, Account account)
        {
            account.FriendlyCompanyName = call.String("FriendlyCompanyName");
            account.Country = call.String("Country");
            account.CompanyName = call.String("CompanyName");
            account.TaxId = call.String("TaxId");
            account.ZipCode = call.String("ZipCode");
            account.Regime = call.String("Regime");
        }

        private static ResultCode CreateUser(Call call)
        {
            if (!CaptchaMatches(call))
                return ResultCode.WrongCaptcha;
            string eMail = call.String("EMail")?.Trim().ToLowerInvariant();
            if (!IsValidEMail(eMail) || string.IsNullOrEmpty(call.String("Password")) || string.IsNullOrWhiteSpace(call.String("FriendlyCompanyName")))
                return ResultCode.InvalidData;
            if (FindAccount(call.State, eMail) != null)
                return ResultCode.AlreadyExists;
            var account = new Account
            {
                Id = call.State.Accounts.Select(o => o.Id).DefaultIfEmpty().Max() + 1,
                EMail = eMail,
                Password = call.String("Password"),
                ProductKey = (int?)call.Parameters["ProductKey"] ?? 0,
                Created = DateTime.Now
            };
            SetAccountData(call, account);
            call.State.Accounts.Add(account);
            return ResultCode.Success;
        }

        private static ResultCode EditUser(Call call)
        {
            if (!CaptchaMatches(call))
                return ResultCode.WrongCaptcha;
            string eMail = call.String("EMail")?.Trim().ToLowerInvariant();
            if (!IsValidEMail(eMail) || string.IsNullOrWhiteSpace(call.String("FriendlyCompanyName")) || call.String("NewPassword") == string.Empty)
                return ResultCode.InvalidData;
            if (FindAccount(call.State, eMail) is Account other && other != call.Account)
                return ResultCode.AlreadyExists;
            if (call.String("NewPassword") != null)
            {
                if (call.String("OldPassword") != call.Account.Password)
                    return ResultCode.WrongPassword;
                call.Account.Password = call.String("NewPassword");
            }
            call.Account.EMail = eMail;
            SetAccountData(call, call.Account);
            return ResultCode.Success;
        }

        /// <summary>
        /// Gives the account a new password and "mails" it: the message is written into the outbox folder beside the
        /// state file.
        /// </summary>
        private static ResultCode ResetUserPassword(Call call)
        {
            if (!CaptchaMatches(call))
                return ResultCode.WrongCaptcha;
            var account = FindAccount(call.State, call.String("EMail")?.Trim());
            if (account == null)
                return ResultCode.InvalidData;
            account.Password = Store.NewCode(10, "abcdefghijkmnpqrstuvwxyz23456789");
            string outbox = Path.Combine(Path.GetDirectoryName(call.Store.Path), "outbox");
            Directory.CreateDirectory(outbox);
            File.WriteAllText(Path.Combine(outbox, DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + "-" + account.EMail + ".txt"),
                "To: " + account.EMail + "\nSubject: Password reset\n\nYour new password: " + account.Password + "\n");
            return ResultCode.Success;
        }

        /// <summary>Fills the members of UserBase: the prices, and the account or the trial of a demo.</summary>
        private static void FillUser(Call call)
        {
            var response = call.Response;
            response["UserExists"] = call.Account != null || call.Employees.Any();
            response["PricesPerCredit"] = JArray.FromObject(call.State.PricesPerCredit);
            if (call.Account != null)
            {
                response["EMail"] = call.Account.EMail;
                response["FriendlyCompanyName"] = call.Account.FriendlyCompanyName;
                response["Country"] = call.Account.Country;
                response["CompanyName"] = call.Account.CompanyName;
                response["TaxId"] = call.Account.TaxId;
                response["ZipCode"] = call.Account.ZipCode;
                response["Regime"] = call.Account.Regime;
            }
            else
            {
                response["MaxDays"] = call.State.DemoDays;
                response["MaxEmployees"] = call.State.DemoMaxEmployees;
                response["RemainingDays"] = call.RemainingDays;
            }
        }

        /// <summary>
        /// Billing is not rebuilt: the account's credits are those the state file gives it (none by default), the
        /// period is the calendar month.
        /// </summary>
        private static ResultCode UserBilling(Call call)
        {
            FillUser(call);
            var response = call.Response;
            var start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            int employees = call.Employees.Count();
            response["EmployeesCount"] = employees;
            response["CurrentPeriodStart"] = start;
            response["CurrentPeriodEnd"] = start.AddMonths(1).AddDays(-1);
            if (call.Account == null)
                return ResultCode.Success;
            var created = call.Account.Created;
            response["CurrentPeriod"] = (start.Year - created.Year) * 12 + start.Month - created.Month + 1;
            response["AvailableCredits"] = call.Account.AvailableCredits;
            response["MissingCreditsForCurrentPeriod"] = Math.Max(0, employees - call.Account.AvailableCredits);
            response["LatestCredits"] = new JArray(call.Account.Credits.Select(o => new JObject { ["Id"] = o.Id, ["Time"] = o.Time, ["Qty"] = o.Qty }));
            if (call.Account.Credits.Any())
                response["FirstCreditPurchaseDateTime"] = call.Account.Credits.Min(o => o.Time);
            return ResultCode.Success;
        }

        private static ResultCode Invoice(Call call)
        {
            string xml = call.Account?.Credits.FirstOrDefault(o => o.Id == (int?)call.Parameters["IdCredit"])?.InvoiceXML;
            if (xml == null)
                return ResultCode.NotFound;
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress, true))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(xml);
                    gzip.Write(bytes, 0, bytes.Length);
                }
                call.Response["GZippedXML"] = Convert.ToBase64String(output.ToArray());
            }
            return ResultCode.Success;
        }

        #endregion

        #region Employees and punches

        private static JObject ToJson(Employee employee) => new JObject
        {
            ["ClientID"] = employee.ClientID,
            ["Identifier"] = employee.Identifier,
            ["ActivationCode"] = employee.ActivationCode,
            ["Code"] = employee.Code,
            ["ClientDbGUID"] = employee.ClientDbGUID,
            ["IANATimeZoneIdentifier"] = employee.IANATimeZoneIdentifier
        };

        private static string NewActivationCode(State state)
        {
            string code;
            do
                code = Store.NewCode(8, "0123456789");
            while (state.Employees.Any(o => o.ActivationCode == code || o.Code == code));
            return code;
        }

        private static ResultCode UserEmployees(Call call)
        {
            FillUser(call);
            call.Response["Employees"] = new JArray(call.Employees.Select(ToJson));
            call.Response["VirtualAvailableCredits"] = call.VirtualAvailableCredits;
            return ResultCode.Success;
        }

        /// <summary>
        /// A new employee takes one credit (a demo: one of its employees) and gets an activation code for its device.
        /// </summary>
        private static ResultCode InsertOrUpdateEmployee(Call call)
        {
            if (call.DemoExpired)
                return ResultCode.DemoExpired;
            if (string.IsNullOrWhiteSpace(call.String("Identifier")) || string.IsNullOrWhiteSpace(call.String("IANAIdentifier")) ||
                (Guid?)call.Parameters["ClientDbGUID"] == null || (int?)call.Parameters["EmployeeID"] == null)
                return ResultCode.InvalidData;
            var employee = call.Employee("EmployeeID");
            if (employee == null)
            {
                if (call.VirtualAvailableCredits <= 0)
                    return call.Demo != null ? ResultCode.NoMoreAllowed : ResultCode.InsufficientCredits;
                employee = new Employee
                {
                    Owner = call.Owner,
                    ClientDbGUID = (Guid)call.Parameters["ClientDbGUID"],
                    ClientID = (int)call.Parameters["EmployeeID"],
                    ActivationCode = NewActivationCode(call.State)
                };
                call.State.Employees.Add(employee);
            }
            employee.Identifier = call.String("Identifier");
            employee.IANATimeZoneIdentifier = call.String("IANAIdentifier");
            call.Response["ActivationCode"] = employee.ActivationCode;
            call.Response["AvailableCredits"] = call.VirtualAvailableCredits;
            return ResultCode.Success;
        }

        private static ResultCode DeleteEmployee(Call call)
        {
            var employee = call.Employee("IDEmployee");
            if (employee == null)
                return ResultCode.NotFound;
            call.State.Employees.Remove(employee);
            return ResultCode.Success;
        }

        /// <summary>Drops the employee's device and gives a new activation code for the next one.</summary>
        private static ResultCode DeactivateEmployee(Call call)
        {
            if (call.DemoExpired)
                return ResultCode.DemoExpired;
            var employee = call.Employee("IDEmployee");
            if (employee == null)
                return ResultCode.NotFound;
            employee.Code = null;
            employee.ActivationCode = NewActivationCode(call.State);
            call.Response["ActivationCode"] = employee.ActivationCode;
            return ResultCode.Success;
        }

        private static ResultCode SetEmployeeAnnouncements(Call call)
        {
            var clientDbGUID = (Guid?)call.Parameters["ClientDbGUID"];
            if (clientDbGUID == null)
                return ResultCode.InvalidData;
            call.State.Announcements.RemoveAll(o => o.Owner == call.Owner && o.ClientDbGUID == clientDbGUID);
            call.State.Announcements.Add(new Announcement { Owner = call.Owner, ClientDbGUID = clientDbGUID.Value, Text = call.String("Announcements") });
            return ResultCode.Success;
        }

        /// <summary>
        /// For each employee the client lists (ClientEmployee: ClientIDEmployee, Flags, Identifier and the highest punch
        /// id it holds per server identifier), hands out this server's punches above that id.
        /// </summary>
        private static ResultCode ClientServerSync(Call call)
        {
            if (call.DemoExpired)
                return ResultCode.DemoExpired;
            JArray clientEmployees;
            try
            {
                clientEmployees = JArray.Parse(call.String("ClientEmployees") ?? "[]");
            }
            catch (JsonException)
            {
                return ResultCode.BadRequest;
            }
            var punches = new JArray();
            foreach (var clientEmployee in clientEmployees.OfType<JObject>())
            {
                int clientID = (int?)clientEmployee["ClientIDEmployee"] ?? 0;
                var employee = call.Employees.FirstOrDefault(o => o.ClientDbGUID == call.ClientDbGUID && o.ClientID == clientID);
                if (employee == null)
                    continue;
                if (!string.IsNullOrWhiteSpace((string)clientEmployee["Identifier"]))
                    employee.Identifier = (string)clientEmployee["Identifier"];
                ulong maxIdPunch = (clientEmployee["ServerIdentifiersMaxIdPunches"] as JArray ?? new JArray())
                    .Where(o => (string)o["ServerIdentifier"] == call.State.ServerIdentifier)
                    .Select(o => (ulong?)o["MaxIdPunch"] ?? 0).DefaultIfEmpty().Max();
                foreach (var punch in employee.Punches.Where(o => o.Id > maxIdPunch).OrderBy(o => o.Id))
                    punches.Add(new JObject
                    {
                        // Named as the parameters of the MobilePunch constructor, which the client deserializes through.
                        ["ClientIdEmployee"] = employee.ClientID,
                        ["ServerIdPunch"] = punch.Id,
                        ["Stamp"] = punch.Stamp.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                        ["Latitude"] = punch.Latitude,
                        ["Longitude"] = punch.Longitude,
                        ["Flags"] = punch.Flags
                    });
            }
            call.Response["Punches"] = punches;
            call.Response["Credits"] = new JArray((call.Account?.Credits ?? new System.Collections.Generic.List<Credit>())
                .Select(o => new JObject { ["Id"] = o.Id, ["Time"] = o.Time, ["Qty"] = o.Qty }));
            return ResultCode.Success;
        }

        #endregion
    }
}

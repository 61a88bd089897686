using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// Mobile attendance against the mobile server stand-in (MobileServer.exe beside the tests), started by each
    /// test on a state file of its own: the account, mobile employees, credits and invoices, and the sync of the
    /// punches made on a phone. Ws is static, so these run one at a time.
    /// </summary>
    [Collection("Ws")]
    public class MobileTests : TestDatabase
    {
        private const string EMail = "ana@example.com";

        private readonly Process Server;

        private string StatePath => Path.Combine(Folder, "state.json");

        public MobileTests() : base(keepConfigIni: true)
        {
            new Ini(ConfigIniPath, "Config").Write("ServersURL", "http://localhost:" + GetFreePort());
            // Servers takes its roots once a run, so the server goes where they point.
            int port = Servers.GetUrl(Servers.URLKey.AppsistenciaAPI).Port;
            Server = Process.Start(new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, $"\"{Dir.GetFullPathInAppFolder("MobileServer.exe")}\" \"{StatePath}\" {port}")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            Server.OutputDataReceived += (sender, e) => { };
            Server.BeginOutputReadLine();
            Server.BeginErrorReadLine();
            for (var stopwatch = Stopwatch.StartNew(); !Tryer.Try(() => new TcpClient("127.0.0.1", port).Close()); Thread.Sleep(100))
                Assert.True(stopwatch.Elapsed < TimeSpan.FromSeconds(20), "the mobile server did not start");
            Connect("Mobile.ta2");
        }

        public override void Dispose()
        {
            Tryer.Try(() => Server.Kill());
            Server.WaitForExit(5000);
            Tryer.Try(() => PasswordCache.RemovePassword(EMail));
            ForgetClientCountry();
            base.Dispose();
        }

        // Jobs 39 and 41: an employee added to the trial gets an activation code; a punch made on the phone with
        // it arrives by sync as an event, with its place, of that employee, once.
        [Fact]
        public void APhonePunchArrivesByTheSyncAsAnEventOfItsEmployee()
        {
            SetMobileMode(SettingsMobileModes.Demo);
            CreateEmployee(1, "Beto");
            var ana = CreateEmployee(2, "Ana");
            var added = AddToMobile(ana);
            Assert.True(added.IsSuccess, added.ExtendedErrorString);
            PunchOnPhone(added.ActivationCode, "2026-03-02T09:01:00", "19.4326", "-99.1332");

            Assert.Equal(ana.ID, MobileGetter.GetUserEmployees(null, false).Employees.Single().ClientID);
            Synchronize();
            Synchronize();

            var dbEvent = Ws.Session.GetQuery<DbEvent>().Single();
            Assert.Equal(ana.ID, dbEvent.Employee.ID);
            Assert.Equal(new DateTime(2026, 3, 2, 9, 1, 0), dbEvent.DateTime);
            Assert.Equal(EventSourceTypes.MobileDemo, dbEvent.Source.Type);
            Assert.Equal(19.4326, Ws.Session.GetQuery<DbGeoEvent>().Single().Latitude, 3);
        }

        // Re-activating a device gives a new activation code; a removed employee is gone from the server.
        [Fact]
        public void AMobileEmployeeIsReactivatedAndRemoved()
        {
            SetMobileMode(SettingsMobileModes.Demo);
            var ana = CreateEmployee(1, "Ana");
            var added = AddToMobile(ana);

            var reactivated = MobileGetter.DeactivateEmployee(null, false, ana.ID);
            Assert.True(reactivated.IsSuccess);
            Assert.NotEqual(added.ActivationCode, reactivated.ActivationCode);
            Assert.True(MobileGetter.DeleteEmployee(null, false, ana.ID).IsSuccess);
            Assert.Empty(MobileGetter.GetUserEmployees(null, false).Employees);
            Assert.Equal(ResultCode.NotFound, MobileGetter.DeleteEmployee(null, false, ana.ID).ResultCode);
        }

        // A paid account is created with the captcha's text, the connection test passes with its
        // password, and a reset password is mailed; each refusal comes back under the code its field is focused by.
        [Fact]
        public void TheAccountIsCreatedTestedAndItsPasswordReset()
        {
            Assert.Equal(ResultCode.CaptchaDoesNotMatch, CreateAccount("wrong").ResultCode);
            Assert.True(CreateAccount(null).IsSuccess);
            Assert.Equal(ResultCode.EMailAlreadyExists, CreateAccount(null).ResultCode);

            Assert.True(Test.Get(Identification("secreto")).IsSuccess);
            Assert.Equal(ResultCode.InvalidPassword, Test.Get(Identification("otra")).ResultCode);
            var cookie = Captcha.Get().SetCookie;
            Assert.Equal(ResultCode.CurrentPasswordDoesNotMatch, EditUser.Get(Identification("secreto"), cookie, EMail, "Taller", "otra", "nueva",
                Country.MX, null, null, null, null, CaptchaText()).ResultCode);

            cookie = Captcha.Get().SetCookie;
            Assert.True(ResetUserPassword.Get(cookie, EMail, CaptchaText()).IsSuccess);
            var password = File.ReadAllText(Directory.GetFiles(Path.Combine(Folder, "outbox")).Single()).Split(' ').Last().Trim();
            Assert.True(Test.Get(Identification(password)).IsSuccess);
            Assert.False(Test.Get(Identification("secreto")).IsSuccess);
        }

        // The account has no credits (billing answers unpaid); the invoice of a credit the state gives
        // it downloads as CFDI 4.0 XML and renders as the invoice report's PDF; a credit without one has none.
        [Fact]
        public void CreditsAreUnpaidAndAnInvoiceRendersAsPdf()
        {
            CreateAccount(null);
            SetMobileMode(SettingsMobileModes.Commercial);
            PasswordCache.StorePassword(Ws.SystemTable.GUID, EMail, "secreto");

            var billing = MobileGetter.GetUserBilling(null, false);
            Assert.True(billing.IsSuccess);
            Assert.Equal(0, billing.AvailableCredits);
            Assert.Empty(billing.LatestCredits);

            var state = JObject.Parse(File.ReadAllText(StatePath));
            state["Accounts"][0]["Credits"] = new JArray(new JObject { ["Id"] = 7, ["Time"] = DateTime.Now, ["Qty"] = 10, ["InvoiceXML"] = InvoiceXML });
            File.WriteAllText(StatePath, state.ToString());
            var xml = InvoiceDownloader.GetXML(null, 7);
            Assert.Null(InvoiceDownloader.GetXML(null, 8));
            Assert.True(InvoiceDownloader.DoesDownloadFailed(8));

            Assert.False(XMLSerialization.TryDeserialize(xml, out TimeAndAttendance.WinForms.CFDI33.ComprobanteEx _));
            Assert.True(XMLSerialization.TryDeserialize(xml, out TimeAndAttendance.WinForms.CFDI40.ComprobanteEx invoice));
            Assert.Equal("612 Personas Físicas con Actividades Empresariales y Profesionales", invoice.RegimenFiscalReceptorName);
            Assert.Equal(80m, invoice.ComprobanteImpuestosTraslado.Importe);
            var pdf = Path.Combine(Folder, "invoice.pdf");
            using (var report = new TimeAndAttendance.WinForms.CFDI40.InvoiceReport { DataSource = new[] { invoice } })
                report.ExportToPdf(pdf);
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        }

        // The trial's end: once the server counts no days left, the database is marked, the sync stops and no
        // employee can be added.
        [Fact]
        public void AnExpiredTrialStopsTheSyncAndTheAdding()
        {
            SetMobileMode(SettingsMobileModes.Demo);
            var ana = CreateEmployee(1, "Ana");
            var added = AddToMobile(ana);
            PunchOnPhone(added.ActivationCode, "2026-03-02T09:01:00");
            var state = JObject.Parse(File.ReadAllText(StatePath));
            state["Demos"][0]["Start"] = DateTime.Today.AddDays(-31);
            File.WriteAllText(StatePath, state.ToString());

            Assert.True(MobileGetter.GetUserEmployees(null, false).IsDemoExpired);
            Assert.True(Licensing.MobileDemoExpired);
            Synchronize();
            Assert.Equal(0, Ws.Session.GetQuery<DbEvent>().Count());
            Assert.Equal(ResultCode.DemoExpired, AddToMobile(ana).ResultCode);
        }

        // The instructions of an empty list, built before the window is shown, name the add button.
        [Fact]
        public void TheInstructionsOfAnEmptyListNameTheAddButton()
        {
            SetMobileMode(SettingsMobileModes.Demo);
            CreateEmployee(1, "Ana");
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            if (HelpViewer.ProductIdentifier == null)
                Startup.InitializeHelp();
            using (var manager = new MobileManager())
            {
                var employees = (MobileEmployees)typeof(MobileManager).GetField("mobileEmployeesEmployees", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager);
                employees.Reload();
                manager.Show();

                var instructor = (Control)typeof(SplitContainerEx).GetProperty("Instructor", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(employees);
                Assert.Contains("<b>Agregar empleado móvil</b>", instructor.Text);
            }
        }

        // A client in Spain is quoted in euros: the billing page of the trial states the monthly price in EUR.
        [Fact]
        public void TheBillingPageQuotesAClientInSpainInEuros()
        {
            SetMobileMode(SettingsMobileModes.Demo);
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            Assert.True(MobileGetter.GetUserBilling(null, false).IsSuccess);
            var state = JObject.Parse(File.ReadAllText(StatePath));
            state["Country"] = "ES";
            ((JArray)state["PricesPerCredit"]).Add(new JObject { ["Currency"] = "EUR", ["Total"] = 6.05m, ["TaxRate"] = 0.21m, ["PaymentMethods"] = new JArray("CARD") });
            File.WriteAllText(StatePath, state.ToString());
            // The country is looked up at ServersURL, which the server of this run answers.
            new Ini(ConfigIniPath, "Config").Write("ServersURL", Servers.GetUrl(Servers.URLKey.AppsistenciaAPI).GetLeftPart(UriPartial.Authority));
            ForgetClientCountry();

            using (var billing = new MobileBilling())
            {
                billing.Reload(false);

                var info = (InfoViewer)typeof(MobileBilling).GetField("infoViewerInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(billing);
                Assert.Contains("EUR", info.HtmlBody);
            }
        }

        /// <summary>The client's country is kept once looked up; a test looks it up again from its own server.</summary>
        private static void ForgetClientCountry() =>
            typeof(ClientLocation).GetField("_CountryCode", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);

        private static InsertOrUpdateEmployee AddToMobile(DbEmployee employee) =>
            MobileGetter.InsertOrUpdateEmployee(null, false, employee.ID, employee.ShortFullName, new TimeAndAttendance.Core.TimeZone("America/Mexico_City"));

        private static ServerIdentification Identification(string password) => new ServerIdentification(Ws.SystemTable.GUID, EMail, password);

        /// <summary>Creates the account with a new captcha, answered right unless a text is given.</summary>
        private ServerResponse CreateAccount(string captcha)
        {
            var cookie = Captcha.Get().SetCookie;
            return CreateUser.Get(cookie, 0, "Taller", EMail, "secreto", Country.MX, "TALLER DEL NORTE", "XAXX010101000", "64000", "612", captcha ?? CaptchaText());
        }

        /// <summary>The text of the last captcha drawn, as the server keeps it.</summary>
        private string CaptchaText() => (string)JObject.Parse(File.ReadAllText(StatePath))["Captchas"].Last["Text"];

        private void PunchOnPhone(params string[] line)
        {
            var punch = Process.Start(new ProcessStartInfo(Server.StartInfo.FileName, $"\"{Dir.GetFullPathInAppFolder("MobileServer.exe")}\" punch \"{StatePath}\" {string.Join(" ", line)}") { UseShellExecute = false });
            punch.WaitForExit();
            Assert.Equal(0, punch.ExitCode);
        }

        private static void Synchronize()
        {
            Exception exception = null;
            EventHandler<ClientServerSyncEventArgs> gotResult = (sender, e) => exception = e.Exception ?? (e.ClientServerSync?.IsError == true ? new Exception(e.ClientServerSync.ExtendedErrorString) : null);
            MobileClientServerSynchronizer.GotResult += gotResult;
            MobileClientServerSynchronizer.SynchronizeAsync(Ws.Settings, Ws.SystemTable, true, MobileClientServerSynchronizerDelay.None);
            MobileClientServerSynchronizer.GotResult -= gotResult;
            Assert.Null(exception);
        }

        private static void SetMobileMode(SettingsMobileModes mobileMode)
        {
            Ws.Settings.MobileMode = mobileMode;
            Ws.Settings.MobileEMail = mobileMode == SettingsMobileModes.Commercial ? EMail : null;
            Ws.Settings.Store();
        }

        private const string InvoiceXML = @"<?xml version=""1.0"" encoding=""utf-8""?>
<cfdi:Comprobante xmlns:cfdi=""http://www.sat.gob.mx/cfd/4"" xmlns:tfd=""http://www.sat.gob.mx/TimbreFiscalDigital"" Version=""4.0"" Serie=""A"" Folio=""1024"" Fecha=""2026-11-30T10:15:00"" Sello=""c2VsbG8="" FormaPago=""04"" NoCertificado=""00001000000512345678"" SubTotal=""500.00"" Moneda=""MXN"" Total=""580.00"" TipoDeComprobante=""I"" Exportacion=""01"" MetodoPago=""PUE"" LugarExpedicion=""64000"">
  <cfdi:Emisor Rfc=""EKU9003173C9"" Nombre=""SERVICIOS DE PRUEBA"" RegimenFiscal=""601""/>
  <cfdi:Receptor Rfc=""XAXX010101000"" Nombre=""TALLER DEL NORTE"" DomicilioFiscalReceptor=""64000"" RegimenFiscalReceptor=""612"" UsoCFDI=""G03""/>
  <cfdi:Conceptos><cfdi:Concepto ClaveProdServ=""81112100"" Cantidad=""10"" ClaveUnidad=""E48"" Descripcion=""Créditos"" ValorUnitario=""50.00"" Importe=""500.00"" ObjetoImp=""02""/></cfdi:Conceptos>
  <cfdi:Impuestos TotalImpuestosTrasladados=""80.00""><cfdi:Traslados><cfdi:Traslado Base=""500.00"" Impuesto=""002"" TipoFactor=""Tasa"" TasaOCuota=""0.160000"" Importe=""80.00""/></cfdi:Traslados></cfdi:Impuestos>
  <cfdi:Complemento><tfd:TimbreFiscalDigital Version=""1.1"" UUID=""6F1D2B8C-0A4E-4C1B-9E3A-2B7D5C9E1F00"" FechaTimbrado=""2026-11-30T10:16:02"" RfcProvCertif=""SPR190613I52"" SelloCFD=""c2VsbG8="" NoCertificadoSAT=""00001000000509876543"" SelloSAT=""c2F0""/></cfdi:Complemento>
</cfdi:Comprobante>";
    }
}

namespace IxdaTor.TimeAndAttendance.WinForms
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Windows.Forms;
    using ConceptCave.WaitCursor;
    using DevExpress.Xpo;
    using IxdaTor.TimeAndAttendance.Core;
    using IxdaTor.Util;
    using IxdaTor.WinForms;

    /// <summary>
    /// Utilidades relativas al arranque del programa.
    /// </summary>
    public static class Startup
    {
        /// <summary>
        /// Revisa si hay librerias dependientes faltantes.
        /// </summary>
        public static void CheckDependencies()
        {
            // Visual C++ Redistributable - Basic (EXE offline)
            if (Windows.IsCurrentUserWindowsAdministrator()) {
                // The bundled Visual C++ redistributable is installed quietly only when the user
                // is an administrator and the file exists. Any failure starting it is ignored.
                var vcRedistPath = Dir.GetFullPathInAppFolder(@"Redist\vcredist_x86(2010SP1).exe");
                if (vcRedistPath.FileExists == ErrorableBool.True) {
                    Tryer.Try(() => Process.Start(vcRedistPath, "/q /norestart"));
                }
            }

            Fonts.TryInstallFont(EmbeddedFonts.DejaVuSansCondensed);

            // Debug builds skip the version check, since assemblies built locally may carry
            // different versions.
            if (Runtime.IsDebug())
                return;

            var dependencies = new[] {
                "IxdaTor.TimeAndAttendance.Core",
                "IxdaTor.TimeAndAttendance.WinForms",
                "IxdaTor.Util",
                "IxdaTor.WinForms"
            };
            // Every listed assembly must have exactly the same file version as the executing
            // assembly. Any mismatch stops startup with an exception that lists the assemblies
            // involved.
            var problematicAssemblies = AssemblyHelper.LoadAssemblies(dependencies)
                .Where(o => AssemblyName.GetAssemblyName(o.Location).Version != Assembly.GetExecutingAssembly().GetVersion());
            if (problematicAssemblies.Any()) {
                throw new InvalidOperationException(
                    "Version mismatch " + string.Join(",", problematicAssemblies.Select(o => o.FullName)));
            }
        }

        /// <summary>
        /// Realiza las revisiones iniciales antes de mostrar la ventana.
        /// </summary>
        /// <returns>Mensaje de error, null si fue exitoso.</returns>
        public static string GetInitialCheckError()
        {
            string result = null;

            // Solo sirve hasta el 2099
            if (DateTime.Now is var now && (now < new DateTime(2020, 1, 1) || now > new DateTime(2099, 12, 31))) {
                result = Local.GetString("Corrija la fecha del equipo e intente de nuevo.");
            }

            return result;
        }

        /// <summary>
        /// Inicializa las partes del <see cref="TimeAndAttendance.Core"/>.
        /// </summary>
        public static void InitializeCoreSystem()
        {
            ProductFeature.Initialize(Product.ProductId, Product.Country);

            // Cursor de espera con retardo
            ApplicationWaitCursor.Cursor = Cursors.WaitCursor;
            // Doubles whatever delay was already set, so the wait cursor shows only for longer
            // operations.
            ApplicationWaitCursor.Delay = new TimeSpan(ApplicationWaitCursor.Delay.Ticks * 2);

            CheckDependencies();
            // Clearing the XPO defaults means no implicit default data layer or session is used.
            // Connections must be set up explicitly.
            XpoDefault.DataLayer = null;
            XpoDefault.Session = null;

            SkinApplier.ApplySkin();
            DebugConsole.EchoFilePath = ConfigIni.DebugConsoleEchoFile;

            ServicePointManager.Expect100Continue = true;
            // The OR adds TLS 1.2 to the protocols already enabled and keeps them.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            if (ConfigIni.AllowAnyServerCertificate) {
                // With this setting on, the callback accepts any server certificate.
                ServicePointManager.ServerCertificateValidationCallback =
                (object sender, X509Certificate c, X509Chain ch, System.Net.Security.SslPolicyErrors ssl) => { return true; };
            }

            // Se agrega la carpeta "Include" al PATH por si alguna DLL necesaria está ahí.
            string newPath = Dir.GetFullPathInAppFolder("Include") + ";" + Environment.GetEnvironmentVariable("PATH");
            // Changes PATH only for this process, with Include searched first when DLLs are
            // loaded.
            Environment.SetEnvironmentVariable("PATH", newPath);

            MsgBox.Caption = Product.Name;

            // Resetear caché después de abrir o salvar archivos.
            FileOpener.PostShownAction = () => Ws.ResetDatabaseVersionCache();
            FileSaver.PostShownAction = () => Ws.ResetDatabaseVersionCache();
            MsgBox.PostShownAction = () => Ws.ResetDatabaseVersionCache();

            // Para que el constructor de la clase calcule sus propiedades costosas en el momento de arranque.
            _ = HWFingerprint.BaseBoardBasedId;

            // Probar si la licencia concede usar el reporte personalizado.
            CustomReport.InitializeCustomReport();
        }

        /// <summary>
        /// Iniciar el sistema de ayuda.
        /// </summary>
        public static void InitializeHelp()
        {
            HelpViewer.LoadGZipXML(MiscellaneousResources.InHelp);
            // Uses the enum member name of the product ID. An ID with no matching member gives
            // null.
            HelpViewer.ProductIdentifier = Enum.GetName(typeof(ProductIds), Product.ProductId);

            foreach (var (key, value) in Bitmap16x16.GetAll()) {
                HelpViewer.LoadGlobalIcon(key, value);
            }

            // Esto hará que la aplicación que muestre el archivo de ayuda CHM use la última versión del IE para dibujar el contenido.
            Tryer.Try(() => {
                InternetExplorerBrowserEmulation.SetBrowserEmulationVersion("hh.exe");
            });
        }
    }
}

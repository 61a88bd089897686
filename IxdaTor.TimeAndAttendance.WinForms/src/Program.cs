using System;
using System.Threading;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Start of the program: checks, splash with the initialization of the core, then the main
    /// window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Exceptions that nobody caught are logged and shown, from the UI thread and from any
            // other.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => InformUnhandledException(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => InformUnhandledException(e.ExceptionObject as Exception);

            // The strings of the program are Spanish; the splash already reads the country.
            LocalBase.Initialize(Thread.CurrentThread, Product.Country, LocalBase.LanguageES);

            var initialCheckError = Startup.GetInitialCheckError();
            if (initialCheckError != null)
            {
                MsgBox.Alert(null, initialCheckError);
                return;
            }

            Splash.ShowModal(() =>
            {
                Startup.InitializeCoreSystem();
                Startup.InitializeHelp();
            });

            Application.Run(new MainForm());
        }

        private static void InformUnhandledException(Exception exception)
        {
            UnhandledExceptionInformer.ShowModal(exception, Product.Name, Product.WebsiteURL, "soporte@" + Product.WebsiteHost);
        }
    }
}

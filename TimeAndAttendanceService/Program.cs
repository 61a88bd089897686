using System;
using System.IO;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Service;

namespace IxdaTor.TimeAndAttendance.Service
{
    /// <summary>
    /// Runs the service body (ServiceActivator) under the Windows service manager, which starts the
    /// program with the argument "service", and in the console otherwise until Ctrl+C.
    /// "install [--sudo]" and "uninstall" register it with the service manager; a failure exits
    /// with a non-zero code and its reason on the standard error.
    /// </summary>
    public static class Program
    {
        private const string ServiceArgument = "service";

        private static FileStream LockFile;

        public static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0].ToLowerInvariant() : string.Empty)
            {
                case "install":
                    // The settings page offers install only to an administrator, so --sudo asks
                    // for nothing more.
                    return RunServiceControl(string.Format("create {0} binPath= \"\\\"{1}\\\" {2}\" start= auto DisplayName= \"{3}\"",
                        ServiceWorker.ServiceName, typeof(Program).Assembly.Location, ServiceArgument, Local.ServiceAppName));

                case "uninstall":
                    return RunServiceControl("delete " + ServiceWorker.ServiceName);

                case ServiceArgument:
                    ServiceBase.Run(new WindowsService());
                    return 0;

                case "":
                    var stopped = new ManualResetEvent(false);
                    Console.CancelKeyPress += (sender, e) =>
                    {
                        e.Cancel = true;
                        stopped.Set();
                    };
                    Start();
                    Console.WriteLine(Local.GetString("{0} en ejecución; Ctrl+C lo detiene.", Local.ServiceAppName));
                    stopped.WaitOne();
                    Stop();
                    return 0;

                default:
                    Console.Error.WriteLine("TimeAndAttendanceService.exe [install [--sudo] | uninstall]");
                    return 1;
            }
        }

        /// <summary>
        /// Holds the lock file in the program folder while the service runs; the settings page reads
        /// the machine name from it to tell that the service runs elsewhere.
        /// </summary>
        public static void Start()
        {
            LockFile = File.Open(Dir.GetFullPathInAppFolder("TimeAndAttendanceService.lock"), FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            var machineName = Encoding.UTF8.GetBytes(Environment.MachineName);
            LockFile.Write(machineName, 0, machineName.Length);
            LockFile.Flush();

            ServiceActivator.Start();
        }

        public static void Stop()
        {
            ServiceActivator.Stop();

            LockFile?.Dispose();
            LockFile = null;
        }

        private static int RunServiceControl(string arguments)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Console.Error.WriteLine(Local.GetString("Este equipo no tiene el administrador de servicios de Windows; inicie el servicio en la consola con TimeAndAttendanceService.exe."));
                return 1;
            }

            var result = ProcessEx.Run("sc.exe", arguments, out var standardOutput, out var standardError);
            Console.Out.Write(standardOutput);
            Console.Error.Write(standardError);
            return result;
        }

        private sealed class WindowsService
            : ServiceBase
        {
            public WindowsService()
            {
                ServiceName = ServiceWorker.ServiceName;
            }

            protected override void OnStart(string[] args)
            {
                Program.Start();
            }

            protected override void OnStop()
            {
                Program.Stop();
            }
        }
    }
}

using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Xpo.DB;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.Util;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// The start connects to the database of Config.ini through DatabaseInterface, as MainForm
    /// does once shown; the demo menu item creates Demo.ta2 the same way. The connection shows a
    /// progress window that closes itself (under a display, as CI gives with xvfb-run). Mono's
    /// forms hang when another thread uses forms meanwhile, and Ws is static: this runs alone.
    /// </summary>
    [CollectionDefinition("Start", DisableParallelization = true)]
    public class StartCollection { }

    [Collection("Start")]
    public class StartTests : IDisposable
    {
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));

        private readonly string ConfigIniPath = Dir.GetFullPathInAppFolder("Config.ini");

        private readonly string ConfigIniBefore;

        public StartTests()
        {
            Directory.CreateDirectory(Folder);
            ConfigIniBefore = File.Exists(ConfigIniPath) ? File.ReadAllText(ConfigIniPath) : null;
            new Ini(ConfigIniPath, "Config").Write("Database", Path.Combine(Folder, "Default.ta2"));
        }

        public void Dispose()
        {
            Ws.Disconnect();
            WindowsFormsSynchronizationContext.AutoInstall = true;

            if (ConfigIniBefore == null)
                File.Delete(ConfigIniPath);
            else
                File.WriteAllText(ConfigIniPath, ConfigIniBefore);

            Tryer.Try(() => Directory.Delete(Folder, true));
        }

        // A refused licence opens the product keys window, so a run that hangs fails in time.
        [Fact]
        public void TheDemoDatabaseIsCreatedThenOpenedAtTheNextStartAsTheDefault()
        {
            var demo = new ConnectionParameters(Path.Combine(Folder, "Demo.ta2"), AutoCreateOption.DatabaseAndSchema);
            Exception error = null;
            var thread = new Thread(() => error = Record.Exception(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
                Assert.Equal(ConnectToDatabaseResult.Success, DatabaseInterface.ConnectToDatabase(null, demo, false));
                Assert.True(Ws.SystemTable.Demo);
                Assert.Equal(DemoMaker.DemoEmployeesCount, Ws.Session.Count<DbEmployee>());
                DatabaseInterface.SaveConnectionParametersInConfigIni(null, demo, true);
                DatabaseInterface.Disconnect();

                Assert.Equal(ConnectToDatabaseResult.Success, DatabaseInterface.ConnectToDatabase(null, ConnectionParameters.Default, false));
                Assert.True(Ws.IsConnected);
                Assert.Equal(demo, Ws.ConnectionParameters);
                Assert.True(Ws.SystemTable.Demo);
            })) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "The start did not end in time.");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Mono's forms post to the thread that made forms first, here another test's: this thread
        // takes its own posts instead, as the one UI thread of the program does.
        private class ThisThreadContext : SynchronizationContext
        {
            private readonly Control Control = new Control();

            public ThisThreadContext() => Control.CreateControl();

            public override void Post(SendOrPostCallback d, object state) => Control.BeginInvoke(d, state);

            public override void Send(SendOrPostCallback d, object state) => Control.Invoke(d, state);
        }
    }
}

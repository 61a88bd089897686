using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.WinForms;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// A lost connection, answered by the main window as in the program, and a file that is not a
    /// database. The connection is lost by overwriting the database file under the connected
    /// session, and comes back when the file is put back. The message boxes are answered by a timer
    /// as the user would; forms run alone, as in the start tests.
    /// </summary>
    [Collection("Start")]
    public class ReconnectTests : TestDatabase
    {
        private readonly string DatabasePath;

        private readonly byte[] DatabaseBytes;

        public ReconnectTests()
        {
            Connect("Reconnect.ta2");
            Assert.True(Ws.LogIn(Ws.Administrator.Name, string.Empty));
            DatabasePath = Ws.ConnectionParameters.Database;
            DatabaseBytes = File.ReadAllBytes(DatabasePath);
        }

        // Retry while the database is away asks again; Retry once it is back reconnects, logs
        // the user in again, and the next save lands (Nuevo of a grid checks the connection first).
        [Fact]
        public void RetryAsksAgainWhileTheDatabaseIsAwayAndReconnectsOnceItIsBack()
        {
            var asked = 0;
            using (new MainForm())
            using (Answer(() => { if (++asked == 2) File.WriteAllBytes(DatabasePath, DatabaseBytes); return DialogResult.Retry; }))
            {
                var grid = new XPCollection<DbNonWorkingDay>(Ws.Session);
                File.WriteAllBytes(DatabasePath, new byte[DatabaseBytes.Length]);
                Assert.False(Ws.EnsureValidConnection(grid));
            }

            Assert.Equal(2, asked);
            Assert.True(Ws.IsCurrentUserLoggedIn);
            new DbNonWorkingDay(Ws.Session) { Date = new DateTime(2026, 12, 25), Comment = "Navidad" }.Store();
            using (var session = new Session(Ws.Session.DataLayer))
                Assert.Equal("Navidad", session.GetQuery<DbNonWorkingDay>().Single().Comment);
        }

        // Cancel closes the lost connection, and the program opens a database again.
        [Fact]
        public void CancelDisconnectsAndTheProgramOpensADatabaseAgain()
        {
            using (new MainForm())
            using (Answer(() => DialogResult.Cancel))
            {
                var grid = new XPCollection<DbNonWorkingDay>(Ws.Session);
                File.WriteAllBytes(DatabasePath, new byte[DatabaseBytes.Length]);
                Assert.False(Ws.EnsureValidConnection(grid));
                Assert.False(Ws.IsConnected);
            }

            File.WriteAllBytes(DatabasePath, DatabaseBytes);
            Connect("Reconnect.ta2", AutoCreateOption.None);
            Assert.True(Ws.EnsureValidConnection());
        }

        // Base de datos > Abrir on a text file gives the program's own format message.
        [Fact]
        public void AFileThatIsNotADatabaseGetsTheFormatMessage()
        {
            var path = Path.Combine(Folder, "Texto.ta2");
            File.WriteAllText(path, "Esto no es una base de datos.");

            using (var processor = new BackgroundProcessor())
                Assert.EndsWith(Local.GetString("El recurso especificado no tiene el formato correcto."), DatabaseInterface.Connect(processor, new ConnectionParameters(path)));
        }

        /// <summary>
        /// Answers each message box with what the function gives, as the user would.
        /// </summary>
        private static Timer Answer(Func<DialogResult> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal && o.DialogResult == DialogResult.None);
                if (box != null)
                    box.DialogResult = answer();
            };
            timer.Start();
            return timer;
        }
    }
}

using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using IxdaTor.TimeAndAttendance.Core;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace IxdaTor.Tests
{
    /// <summary>
    /// The client-server setup: a .ta2 file copied into another database, and a server connection saved in
    /// Config.ini and the registry, read back at the next start.
    /// </summary>
    [Collection("Ws")]
    public class ClientServerSetupTests : TestDatabase
    {
        private readonly string Database = "i21setup-" + Guid.NewGuid().ToString("N");

        public ClientServerSetupTests() : base(keepConfigIni: true)
        {
        }

        public override void Dispose()
        {
            var registryProxy = RegistryProxy.GetSoftwareRegistryProxy(Registry.LocalMachine, Product.ManufacturerId, Product.InternalName);
            foreach (var subKey in registryProxy.GetSubKeyNames("DbConnection").Where(o => registryProxy.ReadString("DbConnection\\" + o, "Database") == Database))
                registryProxy.DeleteSubKeyTree("DbConnection\\" + subKey);
            base.Dispose();
        }

        // The source opened afresh, as the setup program opens the file, is copied over a connection handed to
        // XPO, as the server connectors do; the copy then opens as the program opens a database, whose tables are
        // not created on use.
        [Fact]
        public void ACopiedDatabaseHasEveryTableAndItsRows()
        {
            Connect("Source.ta2");
            CreateEmployee(new DateTime(2026, 1, 5));
            new DbNonWorkingDay(Ws.Session) { Date = new DateTime(2026, 12, 24), Comment = "Nochebuena" }.Store();
            Connect("Source.ta2", AutoCreateOption.None);
            var counts = DatabaseDescription.GetTableTypes().ToDictionary(o => o, o => Ws.Session.Count(o));

            using (var dataLayer = XpoDefault.GetDataLayer(new SQLiteConnection("Data Source=" + Path.Combine(Folder, "Copy.ta2")), AutoCreateOption.DatabaseAndSchema))
            using (var destination = new Session(dataLayer))
                Assert.Null(new DatabaseCopier().Copy(Ws.Session, destination, false, false));

            Connect("Copy.ta2", AutoCreateOption.None);
            Assert.Equal(counts, DatabaseDescription.GetTableTypes().ToDictionary(o => o, o => Ws.Session.Count(o)));
            Assert.Equal("Nochebuena", Ws.Session.GetQuery<DbNonWorkingDay>().Single().Comment);
        }

        // Without SSH the host, user and password of SSH are null, in Config.ini and in the registry.
        [Fact]
        public void ASavedServerConnectionIsTheDefaultAtTheNextStart()
        {
            var saved = new ConnectionParameters(typeof(MySqlConnection), "127.0.0.1", 3306, Database, "ta", new NetworkCredential(string.Empty, "ta").SecurePassword, 0, false, AutoCreateOption.None);
            saved.Save();

            var loaded = ConnectionParameters.Default;
            Assert.Equal(saved, loaded);
            Assert.True(loaded.IsValid);
            Assert.Equal("ta", loaded.User);
            Assert.Null(loaded.SSHHost);
        }
    }
}

/*
 * Configures the database server connection from the command line. Main checks the arguments and,
 * when a .ta2 file is given, copies it into the server through Copy. It then opens and closes a
 * connection through Ws as a test, and only after that saves the parameters to Config.ini. A local
 * function rebuilds the same parameters for each step; the copy step lets the database and schema
 * be created, the test and save steps do not. Any failure prints its message and returns 1;
 * success returns 0.
 */
using System;
using System.Data.SQLite;
using System.Globalization;
using System.Net;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.ClientServerSetup
{
    /// <summary>
    /// Sets up the server connection of the program and of the service beside it: given a .ta2
    /// file, copies it into the server database first; then checks that the program connects and
    /// saves the connection. A failure exits with a non-zero code and its reason.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Seven arguments mean no file and eight mean one file; the engine name is matched
            // ignoring case, so "MySQL" is accepted.
            if (args.Length < 7 || args.Length > 8 || !(args[0].EqualsIgnoreCase("mysql") || args[0].EqualsIgnoreCase("firebird")))
            {
                Console.Error.WriteLine("ClientServerSetup.exe mysql|firebird <host> <port> <database> <user> <password> <branch, 0 any> [<file.ta2>]");
                return 1;
            }

            ProductFeature.Initialize(Product.ProductId, Product.Country);

            // Port and branch are parsed with the invariant culture, so "3306" reads the same
            // under any locale. A non-numeric value throws on the first call, which happens inside
            // the try, so it is reported like any other failure.
            ConnectionParameters connectionParameters(AutoCreateOption autoCreateOption) => new ConnectionParameters(
                args[0].EqualsIgnoreCase("mysql") ? typeof(MySqlConnection) : typeof(FbConnection), args[1], int.Parse(args[2], CultureInfo.InvariantCulture), args[3],
                args[4], new NetworkCredential(string.Empty, args[5]).SecurePassword, int.Parse(args[6], CultureInfo.InvariantCulture), false, autoCreateOption);

            // The copy must run first, because the test connection below uses
            // AutoCreateOption.None and would not create a missing schema.
            try
            {
                // The copy creates the database where the server's connector can (Firebird).
                if (args.Length == 8 && Copy(args[7], connectionParameters(AutoCreateOption.DatabaseAndSchema)) is string error)
                {
                    DatabaseCopier.PrintError(error);
                    return 1;
                }

                Ws.Connect(connectionParameters(AutoCreateOption.None), null);
                Ws.Disconnect();
            }
            catch (DatabaseNotFoundException)
            {
                DatabaseCopier.PrintError(string.Format(CultureInfo.CurrentCulture, Local.GetString("Error al abrir la base de datos \"{0}\"."), args[7])
                    + " " + Local.GetString("No se encontró el recurso especificado."));
                return 1;
            }
            catch (Exception ex)
            {
                // Only the innermost message is printed, so a driver error wrapped by the data
                // layer shows its own reason.
                DatabaseCopier.PrintError(ex.GetInnermostException().Message);
                return 1;
            }

            // This line is reached only after the test connection succeeded, so a failing setup
            // never saves its parameters.
            connectionParameters(AutoCreateOption.None).Save();
            Console.WriteLine(Local.GetString("Conexión guardada en {0}.", Dir.GetFullPathInAppFolder("Config.ini")));
            return 0;
        }

        private static string Copy(string file, ConnectionParameters destination)
        {
            using (var sourceLayer = Connector.GetConnector(typeof(SQLiteConnection)).GetConnectionLayer(new ConnectionParameters(file)))
            using (var destinationLayer = Connector.GetConnector(destination.DbConnectionType).GetConnectionLayer(destination))
            using (var sourceSession = new Session(sourceLayer.DataLayer))
            using (var destinationSession = new Session(destinationLayer.DataLayer))
            {
                // At record 0 a new line starts with the table name; later calls return the cursor
                // to the line start and rewrite it, for example "Employees: 40/120".
                var databaseCopier = new DatabaseCopier
                {
                    ProgressChangedCallback = (tableName, currentRecord, totalRecords) =>
                        Console.Write(currentRecord == 0 ? Environment.NewLine + tableName : $"\r{tableName}: {currentRecord}/{totalRecords}")
                };
                // A null result means success, since Main's "is string error" pattern matches only
                // a non-null string.
                var error = databaseCopier.Copy(sourceSession, destinationSession, false, false);
                Console.WriteLine();
                return error;
            }
        }
    }
}

using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using SqlKata;
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.Text;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    [RelatedType(typeof(SQLiteConnection))]
    public class SQLiteConnector : Connector
    {
        /// <summary>
        /// Prevents the file being opened with ordinary SQLite tools; it does not make the file
        /// confidential, since the value is embedded in the program.
        /// </summary>
        public static byte[] GetDefaultPassword()
            => Encoding.ASCII.GetBytes("DEFAULT_PASSWORD_PLACEHOLDER"); // Esto no signfica que se encuentre seguro el archivo .vi3 embed en el código del fuente (ya que cualquier persona puede ver este fuente) pero al menos se evitia que sea posible abrirlo con las aplicaciones legales para abrir archivos SQLite como "DB Browser for SQLite", "HeidiSQL" o "SQLiteManager" o cualquier otra aplicación de código abierto. Eventualmente se puede modificar este código para cambiar la contraseña por defecto.

        /// <summary>
        /// Tries the default password, then a legacy one, then no password, and uses the first that
        /// can read sqlite_master. If every attempt fails, the first SQLite error is rethrown (a
        /// file that is not a database as a wrong format), else the last failure.
        /// </summary>
        public override ConnectionLayer GetConnectionLayer(ConnectionParameters connectionParameters)
        {
            if (connectionParameters == null)
                throw new ArgumentNullException(nameof(connectionParameters));

            if (connectionParameters.DbConnectionType != typeof(SQLiteConnection))
                throw new NotSupportedException();

            Exception exception = null;

            // Unless the file may be created, a missing file is reported before any password is
            // tried.
            if (connectionParameters.AutoCreateOption != AutoCreateOption.DatabaseAndSchema && !Dir.FileExistsSafe(connectionParameters.Database))
                throw new DatabaseNotFoundException();

            foreach (var password in new[] { GetDefaultPassword(), Encoding.ASCII.GetBytes("LEGACY_PASSWORD_PLACEHOLDER"), Array.Empty<byte>() })
            {
                // The connection is recreated for each attempt, so a password set on a failed
                // connection cannot affect the next try.
                var connection = new SQLiteConnection($"Data Source={connectionParameters.Database};FailIfMissing={(connectionParameters.AutoCreateOption == AutoCreateOption.DatabaseAndSchema ? "False" : "True")};", true);
                connection.SetPassword(password);
                try
                {
                    using (var command = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master;", connection))
                    {
                        command.Connection.Open();
                        try { command.ExecuteScalar(); }
                        finally { command.Connection.Close(); }
                    }

                    // The password is set again before the connection is handed to XPO.
                    connection.SetPassword(password);
                    var dl = XpoDefault.GetDataLayer(connection, connectionParameters.AutoCreateOption);
                    Initialize(dl, connectionParameters.AutoCreateOption == DevExpress.Xpo.DB.AutoCreateOption.DatabaseAndSchema || connectionParameters.AutoCreateOption == DevExpress.Xpo.DB.AutoCreateOption.SchemaOnly);
                    return new ConnectionLayer(dl);
                }
                catch (Exception exception1)
                { if (!(exception is SQLiteException)) exception = exception1.InnerException as SQLiteException ?? exception1; }
            }

            throw exception is SQLiteException { ResultCode: SQLiteErrorCode.NotADb } ? new InvalidDatabaseFormatException() : exception;
        }

        /// <summary>
        /// Returns the stored version, or null when the query fails or no row exists.
        /// </summary>
        public override int? GetDatabaseVersion(Session session)
        {
            if (!(session?.Connection is SQLiteConnection connection))
                throw new ArgumentNullException(nameof(session));

            // Inside an explicit transaction the table is not queried and 28 is returned.
            if (IsSessionInExplicitTransaction(session))
                return DatabaseFormat.ExpectedVersion;

            var query = new Query(DatabaseDescription.GetMapTo<DbSystem>()).Select(nameof(DbSystem.Version)).ToSQL(session);

            using var command = new SQLiteCommand(query, connection);

            var wasConnectionOpen = command.Connection.State == System.Data.ConnectionState.Open;
            // A connection opened here gets the default password and is closed again; one already
            // open is left as it was.
            if (!wasConnectionOpen)
            {
                command.Connection.SetPassword(GetDefaultPassword());
                command.Connection.Open();
            }

            try
            {
                var result = command.ExecuteScalar();
                return result != null ? Convert.ToInt32(result, CultureInfo.InvariantCulture) : (int?)null;
            }
            catch (SQLiteException)
            { return null; }
            finally
            {
                if (!wasConnectionOpen)
                    command.Connection.Close();
            }
        }

        /// <summary>
        /// Seeds initial data when the schema was just created or when a marker table EMPTY exists,
        /// then drops the marker inside the same transaction.
        /// </summary>
        private static void Initialize(IDataLayer dataLayer, bool create)
        {
            using var session = new Session(dataLayer);
            using var transaction = new Transaction(session);

            if (create || (session.ExecuteScalar("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = 'EMPTY';") is long value && value == 1L))
                DatabaseFormat.CreateInitialData(session, true);

            session.ExecuteNonQuery("DROP TABLE IF EXISTS EMPTY;");

            transaction.Commit();
        }
    }
}

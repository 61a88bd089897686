/*
 * Builds an XPO data layer over a Firebird connection and reads the schema version stored in that
 * database. GetConnectionLayer turns ConnectionParameters into a Firebird connection string, can
 * create the database file first, and wraps the resulting XPO data layer in a ConnectionLayer.
 * GetDatabaseVersion runs a one-column query against the table mapped to DbSystem over the
 * session's own connection. It returns null whenever that query fails, which the
 * connection-monitoring code in Ws treats as a lost connection.
 */
using System.Data.Common;
using DevExpress.Xpo.DB;
using DevExpress.Xpo;
using System;
using IxdaTor.Util;
using System.Linq;

namespace IxdaTor.TimeAndAttendance.Core {
    [RelatedType(typeof(FirebirdSql.Data.FirebirdClient.FbConnection))]
    public class FirebirdConnector : Connector {
        /// <summary>
        /// The port Firebird servers listen on unless configured otherwise.
        /// </summary>
        public const int DefaultPort = 3050;
        /// <summary>
        /// The name of Firebird's built-in administrator account.
        /// </summary>
        public const string DefaultUser = "SYSDBA";

        public override ConnectionLayer GetConnectionLayer(ConnectionParameters connectionParameters) {
            if (connectionParameters == null) {
                throw new ArgumentNullException(nameof(connectionParameters));
            }

            // Only Firebird parameters are accepted, so parameters for another provider cannot be
            // turned into a Firebird connection string.
            if (connectionParameters.DbConnectionType != typeof(FirebirdSql.Data.FirebirdClient.FbConnection)) {
                throw new NotSupportedException();
            }

            FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder connectionStringBuilder = null;

            // The decrypted password exists only inside this callback, so the builder is created
            // and assigned there. Database uses Firebird's host:path form, which names the server
            // and the database file in a single value.
            connectionParameters.Password.UseDecryptedSecureString(o => {
                return connectionStringBuilder = new FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder {
                    Database = $"{connectionParameters.Host}:{connectionParameters.Database}",
                    UserID = connectionParameters.User,
                    Password = new System.Text.StringBuilder(o).ToString(),
                    Port = connectionParameters.Port
                };
            });

            // Only DatabaseAndSchema creates the file, with a 4096-byte page size, forced writes
            // on and overwrite off, so an existing database is not replaced.
            if (connectionParameters.AutoCreateOption == AutoCreateOption.DatabaseAndSchema) {
                FirebirdSql.Data.FirebirdClient.FbConnection.CreateDatabase(connectionStringBuilder.ConnectionString, 4096, true, false);
            }

            return new ConnectionLayer(XpoDefault.GetDataLayer(new FirebirdSql.Data.FirebirdClient.FbConnection(connectionStringBuilder.ConnectionString), connectionParameters.AutoCreateOption));
        }

        public override int? GetDatabaseVersion(DevExpress.Xpo.Session session) {
            var connection = session?.Connection as FirebirdSql.Data.FirebirdClient.FbConnection;

            if (connection == null) {
                throw new ArgumentNullException(nameof(session));
            }

            if (IsSessionInExplicitTransaction(session)) {
                return DatabaseFormat.ExpectedVersion;
            }

            // SqlKata builds a SELECT of the Version column from whatever table DbSystem maps to,
            // rendered as SQL for this session.
            using (var dbCommand = new FirebirdSql.Data.FirebirdClient.FbCommand(new SqlKata.Query(DatabaseDescription.GetMapTo<DbSystem>()).Select("Version").ToSQL(session), connection)) {
                // Remembers whether the connection was already open, so the finally block closes
                // only a connection this method opened and leaves an open XPO connection as it
                // was.
                bool isAlreadyOpen = dbCommand.Connection.State == System.Data.ConnectionState.Open;

                try {
                    try {
                        if (isAlreadyOpen == false) {
                            dbCommand.Connection.Open();
                        }

                        return (int?)dbCommand.ExecuteScalar();
                    } catch (FirebirdSql.Data.FirebirdClient.FbException) {
                        return null;
                    } catch (InvalidOperationException) {
                        return null;
                    }
                } finally {
                    if (isAlreadyOpen == false) {
                        dbCommand.Connection.Close();
                    }
                }
            }
        }
    }
}

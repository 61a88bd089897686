/*
 * Describes a database connection either as a SQLite file path or as a client-server host with
 * credentials, a branch and optional SSL/SSH settings. Every public constructor runs the private
 * one, which stores the connection type and normalizes SQLite paths. Default rebuilds an instance
 * from ConfigIni and Config. Save writes an instance back and clears the keys that don't apply to
 * its kind. Equality and hashing compare only database, connection type, host and port, so
 * instances differing in user, password or branch are equal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;

using DevExpress.Xpo.DB;

using IxdaTor.Util;

using SQLite = System.Data.SQLite.SQLiteConnection;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class ConnectionParameters
    {
        /// <summary>
        /// IsValid rejects only InvalidIDBrach, so a branch of 0 counts as valid.
        /// </summary>
        public const int AnyIDBrach = 0;
        public const int InvalidIDBrach = int.MinValue;

        public ConnectionParameters(string database, AutoCreateOption autoCreateOption) : this(typeof(SQLite), database)
        {
            // None is upgraded to creating database and schema only when the file exists with
            // length 0. A missing file gives -1 from GetFileLength and stays None.
            AutoCreateOption = autoCreateOption == AutoCreateOption.None && GetFileLength(database) == 0L ? AutoCreateOption.DatabaseAndSchema : autoCreateOption;
        }

        public ConnectionParameters(string database) : this(database, AutoCreateOption.None)
        { }

        public ConnectionParameters(Type dbConnectionType, string host, int port, string database, string user, SecureString password, int idBranch, bool ssl, AutoCreateOption autoCreateOption)
            : this(dbConnectionType, host, port, database, user, password, idBranch, ssl, null, null, null, autoCreateOption)
        { }

        public ConnectionParameters(Type dbConnectionType, string host, int port, string database, string user, SecureString password, int idBranch, bool ssl, string sshHost, string sshUser, SecureString sshPassword, AutoCreateOption autoCreateOption) : this(dbConnectionType, database)
        {
            Host = host;
            IDBranch = idBranch;
            Password = password;
            Port = port;
            User = user;

            // The password is made read-only so it can no longer be changed. A null password stays
            // null, and IsValid rejects that for client-server connections.
            if (Password?.IsReadOnly() == false)
                Password.MakeReadOnly();

            SSHHost = sshHost;
            SSHPassword = sshPassword;
            SSHUser = sshUser;
            SSL = ssl;

            AutoCreateOption = autoCreateOption;
        }

        private ConnectionParameters(Type dbConnectionType, string uri)
        {
            DbConnectionType = dbConnectionType;

            // Only SQLite paths go through Dir.GetCaseSensitivePath; other types keep the database
            // string as given.
            if (dbConnectionType == typeof(SQLite))
                Database = Dir.GetCaseSensitivePath(uri);
            else
                Database = uri;
        }

        public static ConnectionParameters Default
        {
            get
            {
                ConnectionParameters result;

                // SQLite settings come from ConfigIni alone. Other types hand the ConfigIni values
                // to Config.GetConnectionParameters to build the instance.
                if (ConfigIni.DbConnectionType == typeof(SQLite))
                    result = new ConnectionParameters(ConfigIni.Database);
                else
                    result = Config.GetConnectionParameters(ConfigIni.DbConnectionType, ConfigIni.Host, ConfigIni.Port, ConfigIni.Database, ConfigIni.SSL, ConfigIni.SSHHost);

                return result;
            }
        }

        public AutoCreateOption AutoCreateOption { get; }

        public string Database { get; }

        public Type DbConnectionType { get; }

        public string Host { get; }

        public int IDBranch { get; }

        public bool IsClientServerDatabase => !IsFileDatabase;

        public bool IsEmpty => Database.IsNullOrWhiteSpace();

        public bool IsFileDatabase => DbConnectionType == typeof(SQLite);

        /// <summary>
        /// SQLite needs a rooted path that FilePath accepts, so a relative "data.db" fails.
        /// Client-server needs a host, a port above 0, a database, a user, a non-null password and
        /// any branch except InvalidIDBrach. SSL and SSH fields are not checked.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (DbConnectionType == typeof(SQLite))
                {
                    return !Database.IsNullOrWhiteSpace()
                        && Path.IsPathRooted(Database)
                        && ((FilePath)Database).IsValid;
                }

                return !Host.IsNullOrWhiteSpace()
                    && Port > 0
                    && !Database.IsNullOrWhiteSpace()
                    && !User.IsNullOrWhiteSpace()
                    && Password != null
                    && IDBranch != InvalidIDBrach;
            }
        }

        public SecureString Password { get; }

        public int Port { get; }

        public string SSHHost { get; }

        public SecureString SSHPassword { get; }

        public string SSHUser { get; }

        public bool SSL { get; }

        public string User { get; }

        /// <summary>
        /// Database and Host are compared ignoring case, matching the case-insensitive string
        /// hashes in GetHashCode.
        /// </summary>
        public override bool Equals(object obj) => obj is ConnectionParameters other &&
                    Database.EqualsIgnoreCase(other.Database) &&
                    DbConnectionType == other.DbConnectionType &&
                    string.Equals(Host, other.Host, StringComparison.OrdinalIgnoreCase) &&
                    Port == other.Port;

        /// <summary>
        /// The hash uses the same fields as Equals, with case-insensitive string hashes.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 821940698;
            hashCode = hashCode * -1521134295 + (Database == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Database));
            hashCode = hashCode * -1521134295 + EqualityComparer<Type>.Default.GetHashCode(DbConnectionType);
            hashCode = hashCode * -1521134295 + (Host == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Host));
            hashCode = hashCode * -1521134295 + Port.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// For SQLite, the path is stored relative to the application folder and written only when
        /// it differs ignoring case. The client-server keys and any Config connection parameters
        /// are then removed.
        /// </summary>
        public void Save()
        {
            if (DbConnectionType == typeof(SQLite))
            {
                var database = Dir.GetCaseSensitivePath(Database);
                database = Dir.ToRelativePath(Dir.GetAppDir(), database);

                if (!ConfigIni.Database.EqualsIgnoreCase(database))
                    ConfigIni.Database = database;

                ConfigIni.Delete(nameof(DbConnectionType));
                ConfigIni.Delete(nameof(Host));
                ConfigIni.Delete(nameof(Port));
                ConfigIni.Delete(nameof(SSHHost));
                ConfigIni.Delete(nameof(SSL));
                Config.DeleteConnectionParameters();
            }
            else
            {
                ConfigIni.Database = Database;
                ConfigIni.DbConnectionType = DbConnectionType;
                ConfigIni.Host = Host;
                ConfigIni.Port = Port;
                ConfigIni.SSHHost = SSHHost;

                // SSL is written only when true; false removes the key instead.
                if (SSL)
                    ConfigIni.SSL = SSL;
                else
                    ConfigIni.Delete(nameof(SSL));
                // Previously stored Config parameters are deleted before this instance is written.
                Config.DeleteConnectionParameters();
                Config.Write(this);
            }
        }

        public override string ToString() => Database;

        /// <summary>
        /// Returns -1 both for a missing file and for any error while checking, so only an existing
        /// empty file yields 0.
        /// </summary>
        private long GetFileLength(string filePath)
        {
            try { return File.Exists(filePath) ? new FileInfo(filePath).Length : -1; }
            catch { return -1; }
        }
    }
}

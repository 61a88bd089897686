using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Settings of section [Config] of Config.ini, beside the program. A missing file or key
    /// gives the default: a SQLite database in the data folder, switches off, numbers zero.
    /// </summary>
    public static class ConfigIni
    {
        private const string DEFAULT_DATABASE_FILE_NAME = "TimeAndAttendance.ta2";

        private static readonly Type[] DbConnectionTypes = { typeof(SQLiteConnection), typeof(MySqlConnection), typeof(FbConnection) };

        public static bool AllowAnyServerCertificate => Ini.Read(nameof(AllowAnyServerCertificate), false);

        public static int AllowClockInTheDayBeforeMinutes => Ini.Read(nameof(AllowClockInTheDayBeforeMinutes), 0);

        public static bool CustomReportDebug => Ini.Read(nameof(CustomReportDebug), false);

        public static string CustomReportPath => Ini.Read(nameof(CustomReportPath), (string)null);

        public static int DailyOvertimeWholeMinutes => Ini.Read(nameof(DailyOvertimeWholeMinutes), 0);

        /// <summary>
        /// A relative file path is taken from the program folder, where Save leaves it.
        /// </summary>
        public static string Database
        {
            get
            {
                var database = Ini.Read(nameof(Database), (string)null);

                if (database.IsNullOrWhiteSpace())
                    return Path.Combine(CustomPath.DefaultDataDirectory, DEFAULT_DATABASE_FILE_NAME);

                if (DbConnectionType == typeof(SQLiteConnection) && !Path.IsPathRooted(database))
                    return Path.Combine(Dir.GetAppDir(), database);

                return database;
            }
            set { Ini.Write(nameof(Database), value); }
        }

        /// <summary>
        /// Stored by type name; an unknown or missing name means SQLite.
        /// </summary>
        public static Type DbConnectionType
        {
            get
            {
                var name = Ini.Read(nameof(DbConnectionType), (string)null);
                return DbConnectionTypes.FirstOrDefault(o => o.Name.EqualsIgnoreCase(name)) ?? typeof(SQLiteConnection);
            }
            set { Ini.Write(nameof(DbConnectionType), value?.Name); }
        }

        public static string DebugConsoleEchoFile => Ini.Read(nameof(DebugConsoleEchoFile), (string)null);

        public static bool DisableFKAttendPassword => Ini.Read(nameof(DisableFKAttendPassword), false);

        public static bool DisableStandaloneTimeClockEncryption => Ini.Read(nameof(DisableStandaloneTimeClockEncryption), false);

        public static bool ExcludeIrrelevantTimeCards => Ini.Read(nameof(ExcludeIrrelevantTimeCards), false);

        public static bool HideHelpPanel => Ini.Read(nameof(HideHelpPanel), false);

        /// <summary>
        /// Where the program's servers answer (the stand-ins on this machine).
        /// </summary>
        public static string ServersURL => Ini.Read(nameof(ServersURL), "http://localhost:8088");

        /// <summary>
        /// The product's web site, where updateInfo.json is read (on this machine).
        /// </summary>
        public static string WebsiteURL => Ini.Read(nameof(WebsiteURL), "http://localhost/");

        public static string Host
        {
            get { return Ini.Read(nameof(Host), (string)null); }
            set { Ini.Write(nameof(Host), value); }
        }

        public static int Port
        {
            get { return Ini.Read(nameof(Port), 0); }
            set { Ini.Write(nameof(Port), value); }
        }

        public static bool PrintPreview => Ini.Read(nameof(PrintPreview), false);

        public static string SSHHost
        {
            get { return Ini.Read(nameof(SSHHost), (string)null); }
            set { Ini.Write(nameof(SSHHost), value); }
        }

        public static bool SSL
        {
            get { return Ini.Read(nameof(SSL), false); }
            set { Ini.Write(nameof(SSL), value); }
        }

        private static Ini Ini => new Ini(Dir.GetFullPathInAppFolder("Config.ini"), "Config");

        public static void Delete(string key) => Ini.Delete(key);
    }
}

/*
 * Debug hook over MySQL command execution. Each of the three execute overrides can print the SQL
 * text and break into the debugger, then passes the call to BaseCommandInterceptor unchanged. The
 * switches are static, so they apply to every instance. They are not cleared after an interception
 * and stay in effect until set back to false.
 */
using MySql.Data.MySqlClient;
using System.Data;

namespace IxdaTor.TimeAndAttendance.Core {
    public class MySQLInterceptor : BaseCommandInterceptor {
        public static bool BreakOnNextInterception { get; set; } = false;
        /// <summary>
        /// Evaluated once, when the type is first used.
        /// </summary>
        public static bool Enabled { get; } = IxdaTor.Util.Runtime.IsDebug();
        public static bool PrintNextInterception { get; set; } = false;

        /// <summary>
        /// Holds the interceptor made by the latest InitInistance call; each call replaces it.
        /// </summary>
        private static MySQLInterceptor Instance;

        public static void InitInistance(MySqlConnection connection) {
            Instance = new MySQLInterceptor();
            Instance.Init(connection);
        }

        public override bool ExecuteNonQuery(string sql, ref int returnValue) {
            if (PrintNextInterception) {
                IxdaTor.Util.DebugEx.Print(sql);
            }

            // Printing happens in any build, but the debugger break happens only in debug builds.
            if (IxdaTor.Util.Runtime.IsDebug() && BreakOnNextInterception) {
                System.Diagnostics.Debugger.Break();
            }

            // Both the result and returnValue come from the base implementation, so the
            // interceptor never alters the command.
            return base.ExecuteNonQuery(sql, ref returnValue);
        }

        public override bool ExecuteReader(string sql, CommandBehavior behavior, ref MySqlDataReader returnValue) {
            if (PrintNextInterception) {
                IxdaTor.Util.DebugEx.Print(sql);
            }

            if (IxdaTor.Util.Runtime.IsDebug() && BreakOnNextInterception) {
                System.Diagnostics.Debugger.Break();
            }

            return base.ExecuteReader(sql, behavior, ref returnValue);
        }

        public override bool ExecuteScalar(string sql, ref object returnValue) {
            if (PrintNextInterception) {
                IxdaTor.Util.DebugEx.Print(sql);
            }

            if (IxdaTor.Util.Runtime.IsDebug() && BreakOnNextInterception) {
                System.Diagnostics.Debugger.Break();
            }

            return base.ExecuteScalar(sql, ref returnValue);
        }

        private static string GetStack() {
            return new System.Diagnostics.StackTrace().ToString();
        }
    }
}

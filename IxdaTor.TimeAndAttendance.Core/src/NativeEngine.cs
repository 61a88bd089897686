/*
 * Picks the engine by the exact runtime type of the session's connection: SQLite, MySQL or
 * Firebird. Subclasses of those connection types do not match, and any other type throws
 * NotImplementedException.
 */
using System;
using System.Data.SQLite;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;

namespace IxdaTor.TimeAndAttendance.Core
{
    internal class NativeEngine
    {
        #region Methods

        public static INativeEngine CreateInstance(DevExpress.Xpo.Session session)
        {
            var connectionType = session.Connection.GetType();

            if (connectionType == typeof(SQLiteConnection))
            {
                return new SQLiteEngine(session);
            }
            if (connectionType == typeof(MySqlConnection))
            {
                return new MySQLEngine(session);
            }
            if (connectionType == typeof(FbConnection))
            {
                return new FirebirdEngine(session);
            }
            throw new NotImplementedException();
        }

        #endregion Methods
    }
}

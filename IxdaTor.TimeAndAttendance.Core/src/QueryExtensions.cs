/*
 * Adds SqlKata query helpers: a select that uses a persistent type's mapped table name, a
 * one-column update, and compilation to SQL text with a compiler chosen by the session's
 * connection type. SQLite and Firebird connections share the SQLite compiler, MySQL connections
 * use the MySQL compiler, and other connections throw.
 */
using SqlKata;
using DevExpress.Xpo;
using SqlKata.Compilers;
using FirebirdSql.Data.FirebirdClient;
using System.Data.SQLite;
using MySql.Data.MySqlClient;

namespace IxdaTor.TimeAndAttendance.Core
{
    public static class QueryExtensions
    {
        public static Query SelectEx<TTable>(this Query me, params string[] columns) where TTable : PersistentObject
        {
            if (me == null) throw new System.ArgumentNullException(nameof(me));
            // The FROM table is the name mapped to TTable, so callers do not need to know the
            // database name.
            return me.From(DatabaseDescription.GetMapTo<TTable>()).Select(columns);
        }

        public static Query AsUpdate(this Query me, string column, object value)
        {
            if (me == null) throw new System.ArgumentNullException(nameof(me));
            return me.AsUpdate(new string[] { column }, new object[] { value });
        }

        public static string ToSQL(this Query me, Session session)
        {
            if (session == null) throw new System.ArgumentNullException(nameof(session));

            System.Type connectionType = session.Connection.GetType();
            Compiler compiler;
            // The connection type must match exactly, so subclasses of these connection types are
            // not recognized.
            if (connectionType == typeof(SQLiteConnection) || connectionType == typeof(FbConnection)) compiler = new SqliteCompiler();
            else if (connectionType == typeof(MySqlConnection)) compiler = new MySqlCompiler();
            else throw new System.NotImplementedException();

            // Only the SQL text is returned, without the compiled query's bindings.
            return compiler.Compile(me).Sql;
        }
    }
}

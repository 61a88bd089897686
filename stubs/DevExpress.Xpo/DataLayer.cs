// Stand-in for XPO written for this project: the data layer over one open ADO.NET connection, with the SQL dialects.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public static class XpoDefault
    {
        public static IDataLayer DataLayer { get; set; }
        public static Session Session { get; set; }

        public static IDataLayer GetDataLayer(IDbConnection connection, AutoCreateOption autoCreateOption)
        {
            return new ConnectionDataLayer(connection, autoCreateOption);
        }
    }
}

namespace DevExpress.Xpo.DB
{
    /// <summary>
    /// Has far fewer members than XPO's IDataLayer, which can also select data and update the
    /// schema; here schema work is only on ConnectionDataLayer.
    /// </summary>
    public interface IDataLayer : IDisposable
    {
        IDbConnection Connection { get; }
        XPDictionary Dictionary { get; }
        AutoCreateOption AutoCreateOption { get; }
        ModificationResult ModifyData(params ModificationStatement[] dmlStatements);
    }

    /// <summary>Keeps the given connection open; every session on it shares its transaction.</summary>
    internal sealed class ConnectionDataLayer : IDataLayer
    {
        readonly HashSet<XPClassInfo> checkedSchema = new HashSet<XPClassInfo>();

        public ConnectionDataLayer(IDbConnection connection, AutoCreateOption autoCreateOption)
        {
            Connection = connection ?? throw new ArgumentNullException(nameof(connection));
            AutoCreateOption = autoCreateOption;
            Dialect = Dialect.For(connection);
            if (connection.State != ConnectionState.Open) connection.Open();
            Dialect.OnOpen(this);
        }

        public IDbConnection Connection { get; private set; }
        public XPDictionary Dictionary { get; } = new XPDictionary();
        public AutoCreateOption AutoCreateOption { get; }
        internal Dialect Dialect { get; }
        internal IDbTransaction Transaction { get; set; }
        internal int SavepointCounter { get; set; }

        internal void EnsureOpen()
        {
            if (Connection == null) throw new ObjectDisposedException(nameof(IDataLayer));
            if (Connection.State != ConnectionState.Open) { Connection.Open(); Dialect.OnOpen(this); }
        }

        internal IDbCommand CreateCommand(string sql, IList<object> parameters)
        {
            EnsureOpen();
            var command = Connection.CreateCommand();
            command.Transaction = Transaction;
            if (parameters != null && parameters.Count > 0)
            {
                if (!Regex.IsMatch(sql, @"@p\d")) sql = ReplacePositional(sql);
                for (var i = 0; i < parameters.Count; i++)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i.ToString(CultureInfo.InvariantCulture);
                    parameter.Value = Dialect.ToParameter(parameters[i]) ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
            }
            command.CommandText = sql;
            return command;
        }

        /// <summary>Turns positional ? placeholders outside quotes into @p0, @p1...</summary>
        static string ReplacePositional(string sql)
        {
            var builder = new StringBuilder();
            var index = 0;
            char quote = '\0';
            foreach (var c in sql)
            {
                if (quote != '\0') { if (c == quote) quote = '\0'; builder.Append(c); }
                else if (c == '\'' || c == '"' || c == '`') { quote = c; builder.Append(c); }
                else if (c == '?') builder.Append("@p" + (index++).ToString(CultureInfo.InvariantCulture));
                else builder.Append(c);
            }
            return builder.ToString();
        }

        T Run<T>(string sql, IList<object> parameters, Func<IDbCommand, T> action)
        {
            using (var command = CreateCommand(sql, parameters))
            {
                try { return action(command); }
                catch (Exception e) when (!(e is ObjectDisposedException))
                {
                    var text = parameters == null ? "" : string.Join(",", parameters.Select(p => p?.ToString() ?? "null"));
                    if (Dialect.IsSchemaError(e)) throw new SchemaCorrectionNeededException(command.CommandText, text, e);
                    throw new SqlExecutionErrorException(command.CommandText, text, e);
                }
            }
        }

        internal int ExecuteNonQuery(string sql, IList<object> parameters) => Run(sql, parameters, c => c.ExecuteNonQuery());

        internal object ExecuteScalar(string sql, IList<object> parameters) => Run(sql, parameters, c => { var v = c.ExecuteScalar(); return v is DBNull ? null : v; });

        internal List<object[]> Select(string sql, IList<object> parameters, List<string> columnNames = null, List<Type> columnTypes = null)
        {
            return Run(sql, parameters, c =>
            {
                var rows = new List<object[]>();
                using (var reader = c.ExecuteReader())
                {
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        columnNames?.Add(reader.GetName(i));
                        columnTypes?.Add(reader.GetFieldType(i));
                    }
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        for (var i = 0; i < values.Length; i++) if (values[i] is DBNull) values[i] = null;
                        rows.Add(values);
                    }
                }
                return rows;
            });
        }

        internal void EnsureSchema(XPClassInfo classInfo)
        {
            if (AutoCreateOption == AutoCreateOption.None || AutoCreateOption == AutoCreateOption.SchemaAlreadyExists || classInfo.Table == null) return;
            lock (checkedSchema) if (checkedSchema.Contains(classInfo)) return;
            UpdateSchema(new[] { classInfo });
        }

        /// <summary>Creates missing tables, columns and indexes of the classes.</summary>
        internal void UpdateSchema(IEnumerable<XPClassInfo> classes)
        {
            foreach (var classInfo in classes.Where(c => c.Table != null))
            {
                var existing = Dialect.GetColumns(this, classInfo.TableName);
                if (existing.Count == 0)
                {
                    var columns = new List<string> { Dialect.KeyColumn(Dialect.ColumnName(classInfo.KeyProperty.MappingField)) };
                    columns.AddRange(classInfo.Columns.Where(m => !m.IsKey).Select(m => Dialect.Quote(Dialect.ColumnName(m.MappingField)) + " " + Dialect.ColumnType(m)));
                    ExecuteDdl("CREATE TABLE " + Dialect.Quote(classInfo.TableName) + " (" + string.Join(", ", columns) + ")");
                }
                else
                {
                    foreach (var member in classInfo.Columns.Where(m => !existing.Contains(Dialect.ColumnName(m.MappingField), StringComparer.OrdinalIgnoreCase)))
                    {
                        ExecuteDdl(Dialect.AddColumn(classInfo.TableName, member));
                    }
                }
                foreach (var member in classInfo.Columns.Where(m => m.Indexed != null))
                {
                    var fields = new[] { member.MappingField }.Concat(member.Indexed.AdditionalFields.Select(f => classInfo.FindMember(f)?.MappingField ?? f)).Select(Dialect.ColumnName).ToArray();
                    var name = "i" + member.MappingField + "_" + classInfo.TableName;
                    if (Dialect.IndexExists(this, name, classInfo.TableName)) continue;
                    ExecuteDdl(Dialect.CreateIndex(name, classInfo.TableName, fields, member.Indexed.Unique));
                }
                lock (checkedSchema) checkedSchema.Add(classInfo);
            }
        }

        /// <summary>Where new tables are only usable once committed, schema changes commit on a connection of their own.</summary>
        void ExecuteDdl(string sql)
        {
            if (Transaction == null || !Dialect.DdlOutsideTransaction || !(Connection is ICloneable cloneable))
            {
                ExecuteNonQuery(sql, null);
                return;
            }
            using (var own = new ConnectionDataLayer((IDbConnection)cloneable.Clone(), AutoCreateOption.None))
            {
                own.ExecuteNonQuery(sql, null);
                own.Dispose();
            }
        }

        /// <summary>
        /// Unlike XPO, whose ModifyData runs the insert, update and delete statements it is given,
        /// this one treats every statement as a delete. It loads the objects that match the
        /// statement's class and criteria in a new Session, deletes them one by one and returns how
        /// many it removed.
        /// </summary>
        public ModificationResult ModifyData(params ModificationStatement[] dmlStatements)
        {
            var affected = 0;
            foreach (var statement in dmlStatements)
            {
                using (var session = new Session(this))
                {
                    foreach (var o in session.LoadObjects(statement.ClassInfo, statement.Criteria, null, 0).Cast<object>().ToList())
                    {
                        session.DeleteRow((XPBaseObject)o);
                        affected++;
                    }
                }
            }
            return new ModificationResult(affected);
        }

        public void Dispose()
        {
            if (Connection == null) return;
            try { Transaction?.Dispose(); } catch { }
            Transaction = null;
            try { if (Connection.State != ConnectionState.Closed) Connection.Close(); }
            catch (ObjectDisposedException) { }
            Connection = null;
        }
    }

    /// <summary>What differs between SQLite, MySQL/MariaDB and Firebird.</summary>
    internal class Dialect
    {
        public static Dialect For(IDbConnection connection)
        {
            var name = connection.GetType().FullName;
            if (name.StartsWith("MySql.", StringComparison.Ordinal)) return new MySqlDialect();
            if (name.StartsWith("FirebirdSql.", StringComparison.Ordinal)) return new FirebirdDialect();
            return new Dialect();
        }

        public virtual void OnOpen(ConnectionDataLayer layer) => layer.ExecuteNonQuery("PRAGMA busy_timeout = 10000", null);
        public virtual string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
        public virtual string ColumnName(string name) => name;
        public virtual string KeyColumn(string name) => Quote(name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
        public virtual string LastIdentity => "SELECT last_insert_rowid()";
        public virtual bool InsertReturning => false;
        public virtual bool DdlOutsideTransaction => false;
        public virtual string Lower => "lower";
        public virtual string Upper => "upper";
        public virtual string AddColumn(string table, XPMemberInfo member) => "ALTER TABLE " + Quote(table) + " ADD COLUMN " + Quote(ColumnName(member.MappingField)) + " " + ColumnType(member);
        public virtual string CreateIndex(string name, string table, string[] fields, bool unique) =>
            "CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + Quote(name) + " ON " + Quote(table) + " (" + string.Join(", ", fields.Select(Quote)) + ")";
        public virtual string Limit(string sql, int top) => sql + " LIMIT " + top.ToString(CultureInfo.InvariantCulture);

        public virtual string ColumnType(XPMemberInfo member)
        {
            var t = member.StorageType;
            if (t == typeof(bool)) return "bit";
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) || t == typeof(ushort)) return "int";
            if (t == typeof(long) || t == typeof(ulong) || t == typeof(uint)) return "numeric(20,0)";
            if (t == typeof(double) || t == typeof(TimeSpan)) return "double";
            if (t == typeof(float)) return "float";
            if (t == typeof(decimal)) return "money";
            if (t == typeof(DateTime)) return "datetime";
            if (t == typeof(Guid)) return "char(36)";
            if (t == typeof(char)) return "nchar(1)";
            if (t == typeof(byte[])) return "image";
            return member.Size <= 0 ? "text" : "nvarchar(" + member.Size.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public virtual List<string> GetColumns(ConnectionDataLayer layer, string table) =>
            layer.Select("PRAGMA table_info(" + Quote(table) + ")", null).Select(r => (string)r[1]).ToList();

        public virtual bool IndexExists(ConnectionDataLayer layer, string name, string table) =>
            Convert.ToInt64(layer.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'index' AND name = ?", new object[] { name }), CultureInfo.InvariantCulture) != 0;

        public virtual bool IsSchemaError(Exception e) => Regex.IsMatch(e.Message, "no such (table|column)", RegexOptions.IgnoreCase);

        public virtual object ToParameter(object value)
        {
            switch (value)
            {
                case null: return null;
                case Enum e: return Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType()), CultureInfo.InvariantCulture);
                case TimeSpan span: return span.TotalSeconds;
                case Guid guid: return guid.ToString();
                case ulong u: return unchecked((long)u);
                case XPBaseObject o: return o.Session?.GetKeyValue(o);
                default: return value;
            }
        }
    }

    internal sealed class MySqlDialect : Dialect
    {
        public override void OnOpen(ConnectionDataLayer layer) { }
        public override string Quote(string name) => "`" + name.Replace("`", "``") + "`";
        public override string KeyColumn(string name) => Quote(name) + " INT NOT NULL AUTO_INCREMENT PRIMARY KEY";
        public override string LastIdentity => "SELECT LAST_INSERT_ID()";
        public override string AddColumn(string table, XPMemberInfo member) => "ALTER TABLE " + Quote(table) + " ADD " + Quote(ColumnName(member.MappingField)) + " " + ColumnType(member);

        public override string ColumnType(XPMemberInfo member)
        {
            var t = member.StorageType;
            if (t == typeof(bool)) return "BIT";
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) || t == typeof(ushort)) return "INT";
            if (t == typeof(long) || t == typeof(uint)) return "BIGINT";
            if (t == typeof(ulong)) return "BIGINT UNSIGNED";
            if (t == typeof(double) || t == typeof(TimeSpan)) return "DOUBLE";
            if (t == typeof(float)) return "FLOAT";
            if (t == typeof(decimal)) return "DECIMAL(28,8)";
            if (t == typeof(DateTime)) return "DATETIME";
            if (t == typeof(Guid)) return "CHAR(36)";
            if (t == typeof(char)) return "CHAR(1)";
            if (t == typeof(byte[])) return "LONGBLOB";
            return member.Size <= 0 || member.Size > 4000 ? "LONGTEXT" : "VARCHAR(" + member.Size.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public override List<string> GetColumns(ConnectionDataLayer layer, string table) =>
            layer.Select("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = ?", new object[] { table }).Select(r => Convert.ToString(r[0], CultureInfo.InvariantCulture)).ToList();

        public override bool IndexExists(ConnectionDataLayer layer, string name, string table) =>
            Convert.ToInt64(layer.ExecuteScalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.STATISTICS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = ? AND INDEX_NAME = ?", new object[] { table, name }), CultureInfo.InvariantCulture) != 0;

        public override string CreateIndex(string name, string table, string[] fields, bool unique) =>
            "CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + Quote(name) + " ON " + Quote(table) + " (" + string.Join(", ", fields.Select(f => Quote(f))) + ")";

        public override bool IsSchemaError(Exception e) => Regex.IsMatch(e.Message, "doesn't exist|Unknown column", RegexOptions.IgnoreCase);

        public override object ToParameter(object value) => value is ulong ? value : base.ToParameter(value);
    }

    internal sealed class FirebirdDialect : Dialect
    {
        public override void OnOpen(ConnectionDataLayer layer) { }
        public override string KeyColumn(string name) => Quote(name) + " INTEGER GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY";
        public override bool InsertReturning => true;
        public override bool DdlOutsideTransaction => true;

        /// <summary>Firebird names have at most 31 characters: longer ones keep 22 and get a checksum of the whole name.</summary>
        public override string ColumnName(string name)
        {
            if (name.Length <= 31) return name;
            var crc = 0xFFFFFFFFu;
            foreach (var b in Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (var k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return name.Substring(0, 22) + "_" + (~crc).ToString("X8", CultureInfo.InvariantCulture);
        }
        public override string AddColumn(string table, XPMemberInfo member) => "ALTER TABLE " + Quote(table) + " ADD " + Quote(ColumnName(member.MappingField)) + " " + ColumnType(member);
        public override string Limit(string sql, int top) => sql + " ROWS " + top.ToString(CultureInfo.InvariantCulture);
        public override string CreateIndex(string name, string table, string[] fields, bool unique) => base.CreateIndex(name.Length > 31 ? name.Substring(0, 31) : name, table, fields, unique);

        public override string ColumnType(XPMemberInfo member)
        {
            var t = member.StorageType;
            if (t == typeof(bool)) return "CHAR(1)";
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) || t == typeof(ushort)) return "INTEGER";
            if (t == typeof(long) || t == typeof(ulong) || t == typeof(uint)) return "BIGINT";
            if (t == typeof(double) || t == typeof(TimeSpan)) return "DOUBLE PRECISION";
            if (t == typeof(float)) return "FLOAT";
            if (t == typeof(decimal)) return "DECIMAL(18,4)";
            if (t == typeof(DateTime)) return "TIMESTAMP";
            if (t == typeof(Guid)) return "CHAR(36)";
            if (t == typeof(char)) return "CHAR(1)";
            if (t == typeof(byte[])) return "BLOB SUB_TYPE BINARY";
            return member.Size <= 0 || member.Size > 8000 ? "BLOB SUB_TYPE TEXT" : "VARCHAR(" + member.Size.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public override List<string> GetColumns(ConnectionDataLayer layer, string table) =>
            layer.Select("SELECT TRIM(RDB$FIELD_NAME) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = ?", new object[] { table }).Select(r => Convert.ToString(r[0], CultureInfo.InvariantCulture)).ToList();

        public override bool IndexExists(ConnectionDataLayer layer, string name, string table) =>
            Convert.ToInt64(layer.ExecuteScalar("SELECT COUNT(*) FROM RDB$INDICES WHERE RDB$INDEX_NAME = ?", new object[] { name.Length > 31 ? name.Substring(0, 31) : name }), CultureInfo.InvariantCulture) != 0;

        public override bool IsSchemaError(Exception e) => Regex.IsMatch(e.Message, "Table unknown|Column unknown", RegexOptions.IgnoreCase);

        public override object ToParameter(object value) => value is bool b ? (b ? "1" : "0") : base.ToParameter(value);
    }
}

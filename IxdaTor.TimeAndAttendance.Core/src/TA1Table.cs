/*
 * Loads every user table of a Jet database into memory as rows of typed values, keyed by primary
 * key. GetAll opens the file read-only, trying a list of candidate passwords, and builds a
 * TA1Table for each table not in its ignore list. Each TA1Table reads its column schema first and
 * then all rows, and each TA1Row wraps every cell using the column's recorded type. The file also
 * holds small data holders for history entries and schedule assignments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {
    /// <summary>
    /// The reader must already be positioned on a row. One field is created per column in ordinal
    /// order, passing the column type recorded by the table along with the raw cell.
    /// </summary>
    public class TA1Row {
        public TA1Row(
            TA1Table table,
            OleDbDataReader reader
        ) {
            if (reader == null)
                throw new ArgumentNullException(nameof(reader));

            this.Table = table ?? throw new ArgumentNullException(nameof(table));
            this.Fields = new TA1ValueBase[this.Table.ColumnValueMap.Count];

            for (var i = 0; (i < table.ColumnValueMap.Count); i++) {
                this.Fields[i] = TA1ValueBase.Create(
                    table.ColumnTypeMap[i],
                    reader[i]
                );
            }
        }

        /// <summary>
        /// Yields column name and value pairs in the key order of the table's column dictionary.
        /// </summary>
        public IEnumerable<(string Key, object Value)> Data {
            get {
                foreach (var key in this.Table.ColumnValueMap.Keys)
                    yield return (key, this[key].Value);
            }
        }

        public int PrimaryKey => ((int)this[this.Table.PrimaryKeyName]);

        public TA1Table Table { get; }

        internal TA1ValueBase[] Fields { get; private set; }

        public TA1ValueBase this[int ordinal] => this.Fields[ordinal];

        public TA1ValueBase this[string columnName] => this.Fields[this.Table.ColumnValueMap[columnName]];

        /// <summary>
        /// Builds the column name from a prefix and a number formatted with the invariant culture,
        /// so ("Hora", 2) looks up column "Hora2". The lookup ignores case, as every name lookup
        /// here does.
        /// </summary>
        public TA1ValueBase this[string columnPrefix, int index] => this.Fields[this.Table.ColumnValueMap[columnPrefix + index.ToString(CultureInfo.InvariantCulture)]];
    }

    public class TA1Table : IEnumerable<TA1Row> {
        public TA1Table(
            OleDbConnection connection,
            string name
        ) {
            this.Name = name;
            // Column names are matched without regard to case, so the row indexers accept any
            // casing of a name.
            this.ColumnValueMap = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
            this.ColumnTypeMap = new List<Type>();
            this.Rows = new Dictionary<int, TA1Row>();

            // Brackets in the table name are doubled so that a name containing ']' stays a single
            // quoted identifier. KeyInfo is requested so that the schema table carries the IsKey
            // column.
            using (var cmd = new OleDbCommand("SELECT * FROM [" + Name.Replace("]", "]]") + "];", connection)) {
                using (var reader = cmd.ExecuteReader(CommandBehavior.KeyInfo)) {
                    foreach (DataRow row in reader.GetSchemaTable().Rows) {
                        var columnName = (string)row["ColumnName"];
                        var ordinal = (int)row["ColumnOrdinal"];
                        var type = (Type)row["DataType"];

                        this.ColumnValueMap.Add(columnName, ordinal);

                        // Fields are later filled by position, so schema rows must arrive in
                        // ordinal order 0, 1, 2…; any gap or reordering aborts the load.
                        if (this.ColumnTypeMap.Count != ordinal)
                            throw new Exception("El índice de columna no coincide con la posición de la columna en la tabla");

                        this.ColumnTypeMap.Add(type);

                        // If several columns are keys, the last one listed wins; if there are
                        // none, the first column becomes the primary key.
                        if ((bool)row["IsKey"])
                            this.PrimaryKeyName = columnName;
                    }

                    if (this.PrimaryKeyName == null)
                        this.PrimaryKeyName = this.ColumnValueMap.Keys.First();

                    if (reader.HasRows) {
                        while (reader.Read()) {
                            TA1Row row = null;

                            try {
                                row = new TA1Row(this, reader);
                            } catch {
                                // A row that fails to convert is skipped only in the table named
                                // exactly Evento; in any other table the failure ends the load.
                                if (!(new[] { "Evento" }.Contains(Name)))
                                    throw;
                            }

                            // Rows are keyed by the integer primary key. When two rows share a
                            // key, the first one read is kept and later ones are dropped.
                            if ((row != null) && (!this.Rows.ContainsKey(row.PrimaryKey)))
                                this.Rows.Add(row.PrimaryKey, row);
                        }
                    }
                }
            }
        }

        public Dictionary<string, int> ColumnValueMap { get; }

        public List<Type> ColumnTypeMap { get; }

        public int Count => this.Rows.Count;

        public string Name { get; }

        public string PrimaryKeyName { get; private set; }

        public Dictionary<int, TA1Row> Rows { get; }

        public IEnumerator<TA1Row> GetEnumerator() => this.Rows.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();

        internal static Dictionary<string, TA1Table> GetAll(
            IxdaTor.Util.IProcessor processor,
            string sourcePath
        ) {
            // These table names are skipped regardless of case.
            var ignoredTables = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase) { "Aviso", "Errores de pegado", "MSysCompactError" };

            processor.Caption = Local.GetString("Abriendo base de datos fuente...");

            var tables = new Dictionary<string, TA1Table>(StringComparer.InvariantCultureIgnoreCase);

            using (var sourceConnection = GetConnection(sourcePath)) {
                // Only schema entries whose TABLE_TYPE is TABLE are read; entries of any other
                // type, such as views, are left out.
                foreach (var row in sourceConnection.GetSchema("Tables").Rows.Cast<DataRow>().Where(o => (string)o["TABLE_TYPE"] == "TABLE")) {
                    var name = (string)row["TABLE_NAME"];

                    if (ignoredTables.Contains(name))
                        continue;

                    processor.Caption = Local.GetString("Leyendo tabla fuente \"{0}\"...", name);
                    var source = new TA1Table(sourceConnection, name);

                    // Add throws if two table names differ only in case, since the dictionary
                    // ignores case. Each constructor reads its rows in full, so the returned
                    // tables do not need the connection that closes after this loop.
                    tables.Add(name, source);
                }
            }

            return tables;
        }

        private static OleDbConnection GetConnection(string path) {
            var passwords = new string[] { String.Empty, "<JET_DB_PASSWORD_1>", "<JET_DB_PASSWORD_2>", "<JET_DB_PASSWORD_3>" };

            OleDbException passwordException = null;

            // Each candidate password is tried in order, and the first connection that opens is
            // returned. A connection that fails is disposed before the next try.
            foreach (var password in passwords) {
                var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Jet OLEDB:Database Password=" + password + ";Mode=Read;");

                try {
                    connection.Open();
                    return connection;
                } catch (OleDbException ex1) {
                    // The first error is always kept. A later one replaces it only if its message
                    // does not mention a password, so the thrown exception favours a non-password
                    // error over a wrong-password one.
                    if ((passwordException == null) || (!ex1.Message.ContainsIgnoreCase("password")))
                        passwordException = ex1;

                    connection.Dispose();
                }
            }

            throw passwordException;
        }
    }

    [System.Diagnostics.DebuggerDisplay("{Value}")]
    public class TA1Value<TVal> : TA1ValueBase {
        private TVal InnerValue { get; set; }

        public TA1Value(
            object value
        ) {
            // DBNull marks a null cell and leaves InnerValue at its default. Any other object is
            // cast directly, so a cell whose runtime type differs from TVal throws
            // InvalidCastException.
            if (value == DBNull.Value)
                this.IsNull = true;
            else
                this.InnerValue = (TVal)value;
        }

        public override object Value => this.IsNull ? null : ((object)this.InnerValue);
    }

    [System.Diagnostics.DebuggerDisplay("DateTime = {DateTime}, Status = {Status}")]
    public class HistoryItem {
        private DateTime _DateTime;

        public HistoryItem(
            DateTime dateTime,
            EventStatuses status
        ) {
            this.DateTime = dateTime;
            this.Status = status;
        }

        /// <summary>
        /// DateTime reports the stored time passed through RemoveSeconds, while RealDateTime
        /// returns it unchanged.
        /// </summary>
        public DateTime DateTime { get => this._DateTime.RemoveSeconds(); private set => this._DateTime = value; }

        public DateTime RealDateTime => this._DateTime;

        public EventStatuses Status { get; private set; }
    }

    public class ScheduleAssignmentPatch {
        /// <summary>
        /// The parameterless constructor leaves Schedule null, while the other constructor rejects
        /// a null schedule.
        /// </summary>
        public ScheduleAssignmentPatch() { }

        public ScheduleAssignmentPatch(
            DateTime assignmentDate,
            DbSchedule schedule
        ) {
            this.AssignmentDate = assignmentDate;
            this.Schedule = schedule ?? throw new ArgumentNullException(nameof(schedule));
        }

        public DateTime AssignmentDate { get; set; }

        public DbSchedule Schedule { get; set; }
    }
}

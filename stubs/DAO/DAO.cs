// Stand-in for DAO, the COM library of the Jet database engine (Windows only, not served by any registry). No Jet
// engine runs here: creating the engine throws PlatformNotSupportedException, so no other object of the library
// can come to exist; the types carry the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DAO
{
    public enum DataTypeEnum
    {
        dbBoolean = 1,
        dbByte = 2,
        dbInteger = 3,
        dbLong = 4,
        dbDouble = 7,
        dbDate = 8,
        dbText = 10,
        dbMemo = 12
    }

    [Flags]
    public enum FieldAttributeEnum
    {
        dbAutoIncrField = 16
    }

    public enum RecordsetTypeEnum
    {
        dbOpenTable = 1,
        dbOpenDynaset = 2
    }

    public class DBEngine
    {
        /// <summary>
        /// Creating the engine throws PlatformNotSupportedException in this stub, unlike DAO, where
        /// it starts the Jet engine; since the other classes have only private constructors, no
        /// Database, Recordset or other object can be had, and their methods throw the same
        /// exception.
        /// </summary>
        public DBEngine() => throw Unavailable();

        internal static Exception Unavailable() => new PlatformNotSupportedException("The Jet database engine (DAO) is not available on this platform.");

        public void SetOption(int option, object value) => throw Unavailable();

        public Database OpenDatabase(string name, object options, object readOnly, object connect) => throw Unavailable();

        public void CompactDatabase(string srcName, string dstName, object dstLocale, object options, object srcLocale) => throw Unavailable();
    }

    public class Database
    {
        private Database() { }

        public TableDefs TableDefs { get; }

        public TableDef CreateTableDef(string name) => throw DBEngine.Unavailable();

        public void Execute(string query) => throw DBEngine.Unavailable();

        public Recordset OpenRecordset(string name) => throw DBEngine.Unavailable();

        public Recordset OpenRecordset(string name, RecordsetTypeEnum type) => throw DBEngine.Unavailable();

        public void NewPassword(string oldPassword, string newPassword) => throw DBEngine.Unavailable();

        public void Close() => throw DBEngine.Unavailable();
    }

    public class TableDefs
    {
        private TableDefs() { }

        public TableDef this[string name] => throw DBEngine.Unavailable();

        public void Append(TableDef tableDef) => throw DBEngine.Unavailable();
    }

    public class TableDef
    {
        private TableDef() { }

        public Fields Fields { get; }

        public Indexes Indexes { get; }

        public Field CreateField(string name, object type, object size = null) => throw DBEngine.Unavailable();

        public Index CreateIndex(string name) => throw DBEngine.Unavailable();
    }

    public class Fields : IEnumerable
    {
        private Fields() { }

        public Field this[object item] => throw DBEngine.Unavailable();

        public void Append(Field field) => throw DBEngine.Unavailable();

        public void Delete(string name) => throw DBEngine.Unavailable();

        public IEnumerator GetEnumerator() => throw DBEngine.Unavailable();
    }

    public class Field
    {
        private Field() { }

        public string Name { get; set; }

        public object DefaultValue { get; set; }

        public bool AllowZeroLength { get; set; }

        public int Attributes { get; set; }

        public object Value { get; set; }
    }

    public class Indexes
    {
        private Indexes() { }

        public void Append(Index index) => throw DBEngine.Unavailable();
    }

    public class Index
    {
        private Index() { }

        public Fields Fields { get; }

        public bool Unique { get; set; }

        public bool Primary { get; set; }

        public Field CreateField(string name) => throw DBEngine.Unavailable();
    }

    public class Recordset
    {
        private Recordset() { }

        public bool EOF { get; }

        public int RecordCount { get; }

        public Fields Fields { get; }

        public void Edit() => throw DBEngine.Unavailable();

        public void Update() => throw DBEngine.Unavailable();

        public void AddNew() => throw DBEngine.Unavailable();

        public void MoveFirst() => throw DBEngine.Unavailable();

        public void MoveNext() => throw DBEngine.Unavailable();

        public void Close() => throw DBEngine.Unavailable();
    }
}

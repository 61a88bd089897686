/*
 * Adds columns to a MySQL table from the property's CLR type. AddColumn checks whether the column
 * exists, picks a SQL type, runs ALTER TABLE through the session and then calls CreateIndex.
 * CreateIndex returns at once for properties without [Indexed] and throws for the rest. The
 * remaining schema operations are not supported.
 */
using DevExpress.Xpo;
using MySql.Data.MySqlClient;
using SqlKata.Compilers;
using System;
using System.Collections.Generic;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// The type arguments tie the shared base engine to the MySQL connection and command classes.
    /// </summary>
    class MySQLEngine : NativeEngine<MySqlConnection, MySqlCommand>
    {
        public MySQLEngine(Session session) : base(session) { }

        public override void CreateIndex<TTable>(string propertyName)
        {
            // Columns without [Indexed] need no index; adding an index is not supported here and
            // throws.
            if (typeof(TTable).GetAttributeOfMember<IndexedAttribute>(propertyName) == null) return;

            throw new NotImplementedException();
        }

        public override bool AddColumn<TTable>(string propertyName)
        {
            // Returns false when the column already exists, so repeated calls add nothing.
            if (ColumnExists<TTable>(GetFieldName<TTable>(propertyName)))
            {
                return false;
            }

            string dbString;
            // References to other persistent objects are stored as INT, holding the referenced
            // row's ID.
            Type type = GetCLRColumnType<TTable>(propertyName);

            if (type.IsEnum)
            {
                type = Enum.GetUnderlyingType(type);
            }

            // Booleans become BIT here, while the Firebird engine uses CHAR(1). Enums use their
            // underlying type.
            if (type.EqualsTo<bool>()) dbString = "BIT";
            else if (type.Is<int>()) dbString = "INT";
            else if (type.Is<PersistentObject>()) dbString = "INT";
            else if (type.Is<long>()) dbString = "BIGINT";
            else throw new NotImplementedException(string.Format("Unsupported type {0} for property {1}.{2}", type, typeof(TTable).Name, propertyName));

            string fieldName = GetFieldName<TTable>(propertyName);

            // Unlike the Firebird engine, table and column names are not quoted, and long field
            // names are used in full without shortening.
            string cmd = $"ALTER TABLE {GetMapTo<TTable>()} ADD COLUMN {fieldName} {dbString};";
            Session.ExecuteNonQuery(cmd);
            // For an [Indexed] property this throws after the ALTER TABLE has already run, so the
            // new column stays.
            CreateIndex<TTable>(propertyName);
            return true;
        }

        /// <summary>
        /// This and the table operations below throw NotImplementedException.
        /// </summary>
        public override void DropColumns<TTable>(IEnumerable<string> fieldNames)
        {
            throw new NotImplementedException();
        }

        public override void RenameColumn<TTable>(string oldName, string newName)
        {
            throw new NotImplementedException();
        }

        protected override void CreateTable<TTable>()
        {
            throw new NotImplementedException();
        }

        public override void DropTable(string tableName)
        {
            throw new NotImplementedException();
        }

        public override void RenameTable(string oldName, string newName)
        {
            throw new NotImplementedException();
        }
    }
}

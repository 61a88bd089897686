/*
 * Base for the provider-specific engines. It is generic over the connection and command types, so
 * ADO.NET commands can be built by reflection and run on the session's own connection. It supplies
 * shared helpers: checks for existing tables and columns, adding a table or a column with an
 * initial value, and updates and scalar reads written with SqlKata and rendered by ToSQL(Session).
 * Subclasses supply the dialect-specific statements: creating tables, adding, dropping and
 * renaming columns, indexes and tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Reflection;
using IxdaTor.Util;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Metadata.Helpers;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using SqlKata;
using SqlKata.Compilers;

namespace IxdaTor.TimeAndAttendance.Core
{
    internal abstract class NativeEngine<TConnection, TCommand> : NativeEngine, INativeEngine
    where TConnection : DbConnection
    where TCommand : DbCommand
    {
        #region Constructors

        public NativeEngine(Session session)
        {
            Session = session;
        }

        #endregion Constructors

        #region Properties

        public Session Session { get; }

        #endregion Properties

        #region Abstract Methods

        public abstract bool AddColumn<TTable>(string propertyName) where TTable : PersistentObject;

        public abstract void CreateIndex<TTable>(string propertyName) where TTable : PersistentObject;

        public abstract void DropColumns<TTable>(IEnumerable<string> fieldNames) where TTable : PersistentObject;

        /// <summary>
        /// The cast to IEnumerable selects the abstract overload. Without it, a string[] argument
        /// would bind back to this params overload and recurse forever.
        /// </summary>
        public void DropColumns<TTable>(params string[] fieldNames) where TTable : PersistentObject => DropColumns<TTable>((IEnumerable<string>)fieldNames);

        public abstract void DropTable(string tableName);

        public abstract void RenameColumn<TTable>(string oldName, string newName) where TTable : PersistentObject;

        public abstract void RenameTable(string oldName, string newName);

        protected abstract void CreateTable<TTable>() where TTable : PersistentObject;

        #endregion Abstract Methods

        #region Methods

        /// <summary>
        /// With setDefaultValue true, the new column is filled with the default declared for the
        /// property. With false, existing rows are left as the abstract AddColumn leaves them.
        /// </summary>
        public bool AddColumn<TTable>(bool setDefaultValue, string propertyName) where TTable : PersistentObject
        {
            if (setDefaultValue)
            {
                object defaultValue = typeof(TTable).GetDefaultValueOfMember(propertyName);
                return AddColumn<TTable>(propertyName, defaultValue);
            }
            return AddColumn<TTable>(propertyName);
        }

        public bool AddColumn<TTable>(string propertyName, object valueToSet) where TTable : PersistentObject
        {
            // The value is written only when the column was newly added; otherwise nothing is
            // written and false is returned.
            if (AddColumn<TTable>(propertyName))
            {
                var converter = GetValueConverter<TTable>(propertyName);
                if (converter != null)
                {
                    // For example, a TimeZone value for TimeClockTimeZone is turned into the
                    // converter's storage form before it is written.
                    valueToSet = converter.ConvertToStorageType(valueToSet);
                }
                // This update has no WHERE clause, so every existing row gets the value.
                Update<TTable>(propertyName, valueToSet);
                return true;
            }
            return false;
        }

        public void AddTable<TTable>() where TTable : PersistentObject
        {
            // The table must exist before AddColumns runs, because AddColumns queries the table
            // for each column.
            CreateTable<TTable>();
            AddColumns<TTable>();
        }

        public virtual bool ColumnExists<TTable>(string propertyName) where TTable : PersistentObject
        {
            // A Query with no selected columns selects every column. Running it with SchemaOnly
            // returns only column metadata, so no rows are read.
            string sql = new Query(GetMapTo<TTable>()).ToSQL(Session);

            // Builds TCommand through its (string, connection) constructor; a command type without
            // that constructor makes Activator throw.
            var command = (TCommand)Activator.CreateInstance(typeof(TCommand),
                sql, (TConnection)Session.DataLayer.Connection);

            DbDataReader reader = null;

            try
            {
                reader = command.ExecuteReader(CommandBehavior.SchemaOnly);

                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Compares the given name with each column name, ignoring case.
                    if (reader.GetName(i).EqualsIgnoreCase(propertyName))
                    {
                        return true;
                    }
                }
            }
            finally
            {
                // reader stays null when ExecuteReader throws, so it is closed only if it was
                // opened; the command is disposed in every case.
                if (reader?.IsClosed == false)
                {
                    reader.Close();
                }
                command.Dispose();
            }
            return false;
        }

        public void DropColumn<TTable>(string fieldName) where TTable : PersistentObject
        {
            DropColumns<TTable>(new string[] { fieldName });
        }

        public object SelectScalar<TTable>(int id, string fieldName) where TTable : PersistentObject
        {
            // The '?' placeholder in the WHERE on the key column is bound to id when the statement
            // runs.
            string sql = new Query(GetMapTo<TTable>())
                .Select(fieldName)
                .Where(DatabaseDescription.KeyPropertyName, '?')
                .ToSQL(Session);

            return Session.ExecuteScalar(sql, id);
        }

        public bool TableExists<TTable>() where TTable : PersistentObject
        {
            string mapTo = DatabaseDescription.GetMapTo<TTable>();

            foreach (DataRow row in ((TConnection)Session.DataLayer.Connection)
                .GetSchema("Tables").Rows)
            {
                // Table names are compared without regard to case against the provider's "Tables"
                // schema collection.
                if (((string)row["TABLE_NAME"]).EqualsIgnoreCase(mapTo))
                {
                    return true;
                }
            }
            return false;
        }

        public virtual void Update<TTable>(string fieldName, object value)
        where TTable : PersistentObject
        {
            // Passes through a hook that, by default, returns the name unchanged.
            fieldName = GetXPOFixedFieldName(typeof(TTable), fieldName);

            // There is no WHERE clause, so every row is updated.
            string sql = new Query(GetMapTo<TTable>())
                .AsUpdate(fieldName, '?')
                .ToSQL(Session);

            Session.ExecuteNonQuery(sql, value);
        }

        public virtual void Update<TTable>(string fieldName, object value, object whereFieldEqualsValue)
        where TTable : PersistentObject
        {
            // The same column is used in SET and WHERE. For example, Update("Status", 2, 1)
            // changes every 1 in Status to 2.
            string sql = new Query(GetMapTo<TTable>())
                .AsUpdate(fieldName, '?')
                .Where(fieldName, '?')
                .ToSQL(Session);

            Session.ExecuteNonQuery(sql, value, whereFieldEqualsValue);
        }

        protected static string GetMapTo<TTable>() where TTable : PersistentObject
        {
            return DatabaseDescription.GetMapTo<TTable>();
        }

        protected virtual void AddColumns<TTable>() where TTable : PersistentObject
        {
            // Adds each persistent property that has no column yet, except the optimistic-lock
            // field. New columns get no value here.
            foreach (XPMemberInfo property in DatabaseDescription.GetPersistentProperties<TTable>(Session))
            {
                if (!ColumnExists<TTable>(property.Name)
                    && property.Name != DatabaseDescription.GetOptimisticLockFieldName<TTable>(Session))
                {
                    AddColumn<TTable>(property.Name);
                }
            }
        }

        protected Type GetCLRColumnType<TTable>(string propertyName) where TTable : PersistentObject
        {
            // A property with a converter is stored as the converter's storage type; any other
            // property is stored as its declared CLR type.
            var converter = GetValueConverter<TTable>(propertyName);
            if (converter != null)
            {
                return converter.StorageType;
            }
            return typeof(TTable).GetProperty(propertyName).PropertyType;
        }

        protected string GetFieldName<TTable>(string propertyName) where TTable : PersistentObject
        {
            // Uses the member's MapTo when it is set, and otherwise the property name.
            return DatabaseDescription.GetMapTo<TTable>(propertyName) ?? propertyName;
        }

        protected ValueConverter GetValueConverter<TTable>(string propertyName) where TTable : PersistentObject
        {
            var attribute = typeof(TTable).GetAttributeOfMember<ValueConverterAttribute>(propertyName);
            if (attribute != null)
            {
                // A new converter is built on each call, through its parameterless constructor.
                return (ValueConverter)Activator.CreateInstance(attribute.ConverterType);
            }
            return null;
        }

        protected virtual string GetXPOFixedFieldName(Type tableType, string fieldName)
        {
            return fieldName;
        }

        #endregion Methods
    }
}

/*
 * Opens a DAO database file by trying candidate passwords in turn. It then offers schema changes
 * (new tables with a primary key, new fields with an optional index and backfill), query execution
 * and password changes, all over that one connection. The constructor opens the file at once, so
 * every other method can rely on Connection once construction succeeds, and a failure to open is
 * thrown from the constructor. Recordsets are handed out wrapped in RecordsetWrapper. One DBEngine
 * is created per process and shared by every instance.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using IxdaTor.Util;

namespace IxdaTor.TA1Updater
{
    internal class Database
    {
        private readonly string FilePath;
        /// <summary>
        /// Holds the password that last opened or was set on the file, because DAO's NewPassword
        /// needs the current one alongside the new one.
        /// </summary>
        private string Password;

        public Database(string filePath)
        {
            FilePath = filePath;
            Open();
        }

        /// <summary>
        /// Backing field for the shared engine, created on first access to DBEngine and reused for
        /// every later Database.
        /// </summary>
        private static DBEngine _DBEngine;
        [DebuggerHidden]
        public static DBEngine DBEngine
        {
            get
            {
                if (_DBEngine == null)
                {
                    _DBEngine = (DBEngine)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00000100-0000-0010-8000-00AA006D2EA4")));
                    _DBEngine.SetOption(62, int.MaxValue);
                }

                return _DBEngine;
            }
        }

        public DAO.Database Connection { get; private set; }

        /// <summary>
        /// When notSupported is true, the call returns without changes if the table already has a
        /// field of that name, compared ignoring case; when false, no existence check is made.
        /// </summary>
        public void CreateField(
            string table,
            string name,
            DataTypeEnum type,
            int size = 0,
            bool setUnique = false,
            object defaultValue = null,
            bool setNull = false,
            object setDefaultValue = null,
            FieldAttributeEnum dao = 0,
            bool notSupported = false)
        {
            if (notSupported)
            {
                bool fieldExists = Connection.TableDefs[table].Fields.Cast<Field>().Any(o => o.Name.EqualsIgnoreCase(name));
                if (fieldExists)
                {
                    return;
                }
            }

            var field = Connection.TableDefs[table].CreateField(name, (int)type, size);

            if (defaultValue != null)
            {
                field.DefaultValue = defaultValue;
            }

            // AllowZeroLength is set only for text and memo fields; setNull decides whether those
            // fields accept empty strings.
            if (type == DataTypeEnum.dbText || type == DataTypeEnum.dbMemo)
            {
                field.AllowZeroLength = setNull;
            }

            if (dao != 0)
            {
                field.Attributes = (int)dao;
            }

            Connection.TableDefs[table].Fields.Append(field);

            // The index takes the field's own name and covers just that one field.
            if (setUnique)
            {
                var index = Connection.TableDefs[table].CreateIndex(name);
                var indexField = index.CreateField(name);
                index.Unique = false;
                index.Fields.Append(indexField);
                Connection.TableDefs[table].Indexes.Append(index);
            }

            // Backfill runs after the field is appended, since the SELECT needs the new column to
            // exist.
            if (setDefaultValue != null)
            {
                var rs = Connection.OpenRecordset(@"SELECT [" + name + "] FROM " + table + ";");
                // Writes setDefaultValue into every existing row one at a time; an empty table leaves
                // the loop at once.
                while (!rs.EOF)
                {
                    rs.Edit();
                    rs.Fields[name].Value = setDefaultValue;
                    rs.Update();
                    rs.MoveNext();
                }
                rs.Close();
            }
        }

        public void CreateTable(string tableName, string primaryKeyName, DataTypeEnum primaryKeyType)
        {
            CreateTable(tableName, primaryKeyName, primaryKeyType, 0);
        }

        public void CreateTable(string tableName, string primaryKeyName, DataTypeEnum primaryKeyType, FieldAttributeEnum primaryKeyAttributes)
        {
            var newTable = Connection.CreateTableDef(tableName);
            var primaryKeyField = newTable.CreateField(primaryKeyName, primaryKeyType);
            primaryKeyField.Attributes = (int)primaryKeyAttributes;
            var primaryKeyIndex = newTable.CreateIndex(primaryKeyName);
            var primaryKeyIndexField = primaryKeyIndex.CreateField(primaryKeyName);
            primaryKeyIndex.Primary = true;
            newTable.Fields.Append(primaryKeyField);
            // The index field is appended before the index joins the table; the table is saved only
            // when appended to TableDefs.
            primaryKeyIndex.Fields.Append(primaryKeyIndexField);
            newTable.Indexes.Append(primaryKeyIndex);
            Connection.TableDefs.Append(newTable);
        }

        public void ExecuteNonQuery(string query)
        {
            Connection.Execute(query);
        }

        /// <summary>
        /// Gives default(T) when the query returns no rows; otherwise it casts the first column of
        /// the first row directly to T, so a stored value of another type throws
        /// InvalidCastException.
        /// </summary>
        public T ExecuteScalar<T>(string query)
        {
            var result = default(T);
            var recordset = OpenRecordset(query);
            if (!recordset.EOF)
            {
                result = (T)recordset[0];
            }
            recordset.Close();
            return result;
        }

        /// <summary>
        /// Opened as a dynaset, so the wrapper's Edit, AddNew and Update can write rows back.
        /// </summary>
        public RecordsetWrapper OpenRecordset(string name)
        {
            return new RecordsetWrapper(Connection.OpenRecordset(name, RecordsetTypeEnum.dbOpenDynaset));
        }

        /// <summary>
        /// Password changes only after NewPassword returns, so a failed change keeps the old value
        /// for later calls.
        /// </summary>
        public void SetNewPassword(string newPassword)
        {
            Connection.NewPassword(Password, newPassword);
            Password = newPassword;
        }

        internal void Close()
        {
            Connection.Close();
        }

        /// <summary>
        /// Tries each entry of PossiblePasswords in order and keeps the first that opens the file,
        /// in exclusive, read-write mode. Only COM errors with this one code move on to the next
        /// candidate; any other error propagates at once. If every candidate fails, the first such
        /// error is rethrown.
        /// </summary>
        private void Open()
        {
            COMException lastException = null;
            foreach (var password in PossiblePasswords)
            {
                try
                {
                    Connection = DBEngine.OpenDatabase(FilePath, true, false, @";pwd=" + password + ";");
                    Password = password;
                    return;
                }
                catch (COMException ex) when (ex.ErrorCode == -2146825257)
                {
                    // Keeps the first matching failure; later ones are dropped.
                    lastException = lastException ?? ex;
                }
            }

            throw lastException;
        }

        /// <summary>
        /// Order matters: Open stops at the first entry that succeeds.
        /// </summary>
        public static IEnumerable<string> PossiblePasswords { get; } =
        (new[] {
            "<DATABASE_PASSWORD_1>",
            "",
            "<DATABASE_PASSWORD_2>",
            "<DATABASE_PASSWORD_3>",
            "<DATABASE_PASSWORD_4>",
        }).AsEnumerable();
    }
}

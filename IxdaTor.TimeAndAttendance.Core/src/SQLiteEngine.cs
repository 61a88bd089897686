/*
 * Carries out SQLite schema changes through the session: adding columns with a type chosen from
 * the property's storage type, creating indexes from IndexedAttribute, and dropping or renaming
 * tables and columns. Columns are dropped by rebuilding the table. CopyTable edits the stored
 * CREATE TABLE text to leave those columns out, creates the copy, and moves the rows and the
 * AUTOINCREMENT counter; then the original is dropped and the copy takes its name. Renaming a
 * column adds the new column, copies the values across and drops the old one. New tables start
 * with only the key and lock columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using DevExpress.Xpo;
using IxdaTor.Util;
using SQLiteConnection = System.Data.SQLite.SQLiteConnection;
using SQLiteCommand = System.Data.SQLite.SQLiteCommand;

namespace IxdaTor.TimeAndAttendance.Core
{
	class SQLiteEngine : NativeEngine<SQLiteConnection, SQLiteCommand>
	{
		public SQLiteEngine(Session session) : base(session)
		{
		}

		public override bool AddColumn<TTable>(string propertyName)
		{
			// Returns false, changing nothing, when the mapped column already exists.
			if (ColumnExists<TTable>(GetFieldName<TTable>(propertyName)))
			{
				return false;
			}

			var valueConverter = GetValueConverter<TTable>(propertyName);
			// A value converter's storage type takes precedence over the property type; enums are
			// stored as their underlying type, e.g. an int-based enum becomes int.
			var storageType = valueConverter?.StorageType ?? typeof(TTable).GetProperty(propertyName).PropertyType;

			if (storageType.IsEnum)
			{
				storageType = Enum.GetUnderlyingType(storageType);
			}

			string columnTypeDefinition;
			if (storageType.EqualsTo<int>())
			{
				columnTypeDefinition = "int";
			}
			else if (storageType.EqualsTo<ulong>() || storageType.EqualsTo<long>())
			{
				columnTypeDefinition = "numeric(20,0)";
			}
			else if (storageType.EqualsTo<DateTime>())
			{
				columnTypeDefinition = "numeric(20,0)";
			}
			else if (storageType.EqualsTo<string>())
			{
				// Strings with no Size, or with Size 0, become text; e.g. [Size(50)] gives
				// nvarchar(50).
				var size = typeof(TTable).GetAttributeOfMember<SizeAttribute>(propertyName)?.Size ?? 0;
				if (size == 0)
				{
					columnTypeDefinition = "text";
				}
				else
				{
					columnTypeDefinition = $"nvarchar({size})";
				}
			}
			else if (storageType.EqualsTo<byte[]>())
			{
				columnTypeDefinition = "image";
			}
			else if (storageType.EqualsTo<bool>())
			{
				columnTypeDefinition = "bit";
			}
			else if (storageType.Is<PersistentObject>())
			{
				// A reference to a persistent object is stored in an int column.
				columnTypeDefinition = "int";
			}
			else
			{
				// Any other type, e.g. double, throws.
				throw new NotImplementedException($"Unsupported type {storageType} for property {typeof(TTable).Name}.{propertyName}");
			}

			var fieldName = GetFieldName<TTable>(propertyName);
			var sql = "ALTER TABLE " + GetMapTo<TTable>() + " ADD COLUMN " + fieldName + " " + columnTypeDefinition + ";";
			Session.ExecuteNonQuery(sql);
			
			// Adds an index only when the property has IndexedAttribute.
			CreateIndex<TTable>(propertyName);
			return true;
		}
		
		public override void CreateIndex<TTable>(string propertyName)
		{
			var indexedAttribute = typeof(TTable).GetAttributeOfMember<IndexedAttribute>(propertyName);
			if (indexedAttribute == null)
			{
				return;
			}

			var fieldName = GetFieldName<TTable>(propertyName);
			var mapTo = GetMapTo<TTable>();
			// E.g. field Code in table Employee gives the index name iCode_Employee.
			var indexName = "i" + fieldName + "_" + mapTo;

			if (IndexExists(indexName))
			{
				return;
			}

			var unique = indexedAttribute.Unique ? "UNIQUE" : string.Empty;
			var sql = "CREATE " + unique + " INDEX [" + indexName + "] on [" + mapTo + "]([" + fieldName + "]);";

			Session.ExecuteNonQuery(sql);
		}

		public override void DropColumns<TTable>(IEnumerable<string> fieldNames)
		{
			// Nothing is done when none of the listed columns exists.
			if (!fieldNames.Any(o => ColumnExists<TTable>(o)))
			{
				return;
			}

			// The copy is named after the table plus a GUID-derived suffix, so each rebuild uses a
			// fresh name.
			var providisoryTableName = GetMapTo<TTable>() + Guid.NewGuid().ToString().ReplaceEx(@"\W", string.Empty);
			this.CopyTable<TTable>(providisoryTableName, fieldNames);
			DropTable(GetMapTo<TTable>());
			RenameTable(providisoryTableName, GetMapTo<TTable>());
		}

		public override void DropTable(string tableName)
		{
			var sql = "DROP TABLE " + tableName;
			this.Session.ExecuteNonQuery(sql);
		}

        public override void RenameColumn<TTable>(string oldName, string newName)
        {
	        // Runs only when the new column is missing, so repeating the call changes nothing;
	        // newName goes to AddColumn as a property name.
	        if (!this.ColumnExists<TTable>(newName))
	        {
		        AddColumn<TTable>(newName);
		        Session.ExecuteNonQuery("UPDATE " + GetMapTo<TTable>() + " SET " + newName + " = " + oldName + ";");
		        DropColumn<TTable>(oldName);
	        }
        }

        public override void RenameTable(string oldName, string newName)
        {
            this.Session.ExecuteNonQuery("ALTER TABLE " + oldName + " RENAME TO " + newName + ";");
        }
        
        protected override void CreateTable<TTable>()
		{
			// Only the key and lock columns are created; all other columns come from AddColumn.
			this.Session.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS " + GetMapTo<TTable>() + " (" +
										 DatabaseDescription.KeyPropertyName + " INTEGER PRIMARY KEY AUTOINCREMENT," +
										 DatabaseDescription.GetOptimisticLockFieldName<TTable>(this.Session) + " int);");
		}

		void CopyTable<TTable>(string destinationName, IEnumerable<string> excludedFields) where TTable : PersistentObject
		{
			string sourceName = GetMapTo<TTable>();
			var tableInfo = new SQLiteTableInfo(this.Session, sourceName);
			string sql =
				this.Session.ExecuteScalar("SELECT sql FROM sqlite_master where type = 'table' AND name = ?;",
					sourceName) as string;
			// The stored statement must start with CREATE TABLE and the source name, optionally in
			// brackets or quotes; that prefix is then replaced with the destination name.
			string regexSelect = @"CREATE TABLE [\[\""]{0,1}" + sourceName + @"[\]\""]{0,1}";

			Match match = Regex.Match(sql, regexSelect);
			if (!match.Success || match.Index != 0)
			{
				throw new Exception("Creation squema not recognized");
			}

			sql = "CREATE TABLE " + destinationName +
				" " + sql.Substring(match.Value.Length) + ";";

			foreach (string fieldName in excludedFields)
			{
				string type = tableInfo.GetType(fieldName);
				// Finds the column definition: the name between delimiters ([, space or quote),
				// then its declared type, ignoring case. E.g. from "(K INTEGER PRIMARY KEY
				// AUTOINCREMENT, A int, B text)", removing A drops " A int," and removing B drops
				// ", B text".
				match =
					Regex.Match(sql,
						@"[\[ ""]" + fieldName + @"[\] ""][ ]*" + Regex.Escape(type), RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					throw new InvalidDatabaseFormatException();
				}

				int index = match.Index;
				// Removes the column definition up to and including the next comma. For the last
				// column it removes from the preceding comma up to the closing parenthesis.
				int endIndex = sql.IndexOf(',', index + match.Length);
				if (endIndex < 0)
				{
					index = sql.LastIndexOf(',', index);
					endIndex = sql.LastIndexOf(')');
				}
				else
				{
					endIndex = endIndex + 1;
				}
				sql = sql.Remove(index, endIndex - index);
			}
			this.Session.ExecuteNonQuery(sql);

			// The columns are listed in the copy's order, which keeps the source's order, so the
			// positional SELECT lines up with them.
			var existingFieldNames = GetFieldNames(destinationName);
			sql = "INSERT INTO " + destinationName + " SELECT " + string.Join(", ", existingFieldNames) + " FROM " +
				sourceName + ";";
			this.Session.ExecuteNonQuery(sql);

			// Copies the source's AUTOINCREMENT counter to the copy, so new keys continue from the
			// source's counter rather than from the highest copied key.
			sql = "UPDATE sqlite_sequence SET seq = (SELECT seq FROM sqlite_sequence WHERE name = ?) WHERE name = ?;";
			this.Session.ExecuteNonQuery(sql, sourceName, destinationName);
		}

		IEnumerable<string> GetFieldNames(string tableName)
		{
			string sql = "PRAGMA table_info(" +
				tableName + ");";
			return this.Session.ExecuteQueryWithMetadata(sql).ResultSet[1].Rows.Select(o => ((object[])o.Values)[1]).Cast<string>();
		}

		bool IndexExists(string indexName)
		{
			var sql = "PRAGMA index_info(" + indexName + ");";
			return this.Session.ExecuteQuery(sql).ResultSet[0].Rows.Length != 0;
		}
	}
}

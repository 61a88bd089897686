/*
 * Adapts schema changes to Firebird, where identifiers are limited to 31 characters. AddColumn
 * checks for an existing column by querying it, maps the property's CLR type to a Firebird column
 * type, and runs ALTER TABLE with quoted names. Names longer than 31 characters are replaced with
 * fixed short names for three known properties. Indexes, column drops and renames, and table
 * creation, dropping and renaming are not supported and throw.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    class FirebirdEngine : NativeEngine<FbConnection, FbCommand>
    {
        public FirebirdEngine(Session session) : base(session) { }

        /// <summary>
        /// Properties without IndexedAttribute need no index and return quietly; an indexed
        /// property throws.
        /// </summary>
        public override void CreateIndex<TTable>(string propertyName)
        {
            if (typeof(TTable).GetAttributeOfMember<IndexedAttribute>(propertyName) == null) return;

            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns false and changes nothing if the column already exists; otherwise it adds the
        /// column and returns true.
        /// </summary>
        public override bool AddColumn<TTable>(string propertyName)
        {
            if (ColumnExists<TTable>(GetFieldName<TTable>(propertyName)))
            {
                return false;
            }

            string dbString;
            Type type = GetCLRColumnType<TTable>(propertyName);

            // An enum column is stored as its underlying integral type, so an int-backed enum
            // becomes INT.
            if (type.IsEnum)
            {
                type = Enum.GetUnderlyingType(type);
            }
            
            // Booleans must be exactly bool and become CHAR(1); object references are stored as
            // their integer key.
            if (type.EqualsTo<bool>()) dbString = "CHAR(1)";
            else if (type.Is<int>()) dbString = "INT";
            else if (type.Is<PersistentObject>()) dbString = "INT";
            else if (type.Is<long>()) dbString = "BIGINT";
            else throw new NotImplementedException(string.Format("Unsupported type {0} for property {1}.{2}", type, typeof(TTable).Name, propertyName));

            string fieldName = GetFieldName<TTable>(propertyName);
            // Firebird rejects identifiers longer than 31 characters, so long names are swapped
            // for their fixed short form.
            if (fieldName.Length > 31)
            {
                fieldName = GetXPOFixedFieldName(typeof(TTable), fieldName);
            }

            // Quoted identifiers keep their exact case in Firebird, so the table and column names
            // must match the mapped names character for character.
            string cmd = $"ALTER TABLE \"{GetMapTo<TTable>()}\" ADD \"{fieldName}\" {dbString};";
            Session.ExecuteNonQuery(cmd);
            CreateIndex<TTable>(propertyName);
            return true;
        }

        /// <summary>
        /// Returns names of 31 characters or fewer unchanged, returns a fixed short name for three
        /// specific long properties, and returns null for any other long name.
        /// </summary>
        protected override string GetXPOFixedFieldName(Type tableType, string fieldName)
        {
            if (fieldName.Length <= 31)
            {
                return fieldName;
            }

            if (tableType.Equals(typeof(DbEmployee)) && fieldName.Equals(nameof(DbEmployee.ForceBiometricIdentificationInTimeClock)))
            {
                return "ForceBiometricIdentifi_AD9F86CB";
            }

            if (tableType.Equals(typeof(DbBranch)) && fieldName.Equals(nameof(DbBranch.EnableBiometricIdentificationInTimeClock)))
            {
                return "EnableBiometricIdentif_ACF526BA";
            }

            if (tableType.Equals(typeof(DbSettings)) && fieldName.Equals(nameof(DbSettings.AllowUnrestrictedAccessToTimeClockTimeCard)))
            {
                return "AllowUnrestrictedAcces_E6ABAAAE";
            }

            return null;
        }

        /// <summary>
        /// Checks for a column by running a SELECT on it against a key that is expected to match
        /// nothing (int.MinValue). A SchemaCorrectionNeededException means the column does not
        /// exist.
        /// </summary>
        public override bool ColumnExists<TTable>(string propertyName)
        {
            if (propertyName.Length > 31)
            {
                propertyName = GetXPOFixedFieldName(typeof(TTable), propertyName);
                // A long name without a fixed short form cannot be looked up.
                if (propertyName == null)
                {
                    throw new Exception("Long property name requires special treatmentin Firebird.");
                }
            }

            try
            {
                // The query is compiled with the SQLite compiler that ToSQL picks for Firebird
                // connections.
                string query = new SqlKata.Query(GetMapTo<TTable>()).Select(propertyName).Where(DatabaseDescription.KeyPropertyName, '?').ToSQL(Session);
                Session.ExecuteScalar(query, int.MinValue);
                return true;
            }
            catch (SchemaCorrectionNeededException)
            {
                return false;
            }
        }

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

/*
 * Schema changes that a database-specific engine carries out. Tables are named by persistent class
 * and columns by property name, except where raw table names are taken.
 */
using System.Collections.Generic;
using IxdaTor.Util;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using MySql.Data.MySqlClient;
using SqlKata;
using SqlKata.Compilers;

namespace IxdaTor.TimeAndAttendance.Core
{
    internal partial interface INativeEngine
    {
        #region Methods

        /// <summary>
        /// The result tells whether a column was actually added. NativeEngine uses it to decide
        /// whether to fill the new column.
        /// </summary>
        bool AddColumn<TTable>(string propertyName) where TTable : PersistentObject;

        void CreateIndex<TTable>(string propertyName) where TTable : PersistentObject;

        void DropColumns<TTable>(IEnumerable<string> fieldNames) where TTable : PersistentObject;

        void DropTable(string tableName);

        void RenameColumn<TTable>(string oldName, string newName) where TTable : PersistentObject;

        void RenameTable(string oldName, string newName);

        #endregion Methods
    }
}

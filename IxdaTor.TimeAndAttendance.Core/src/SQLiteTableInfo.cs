namespace IxdaTor.TimeAndAttendance.Core
{
    using DevExpress.Xpo;

    public class SQLiteTableInfo
    {
        private readonly RawData TableInfo;

        public SQLiteTableInfo(Session session, string tableName)
        {
            var quotedTableName = "\"" + tableName?.Replace("\"", "\"\"") + "\"";
            var result = session.ExecuteQuery($"PRAGMA table_info({quotedTableName});");

            TableInfo = new RawData(result);
        }

        /// <summary>
        /// Compares the name column (index 1) case-sensitively and returns the type column (index
        /// 2), or null when no row matches.
        /// </summary>
        public string GetType(string columnName)
        {
            for (int i = 0; i < TableInfo.Count; i++)
            {
                if ((string)TableInfo[1, i] == columnName)
                    return (string)TableInfo[2, i];
            }

            return null;
        }
    }
}

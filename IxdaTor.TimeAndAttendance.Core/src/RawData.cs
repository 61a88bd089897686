/*
 * Copies the rows of an XPO query result into nested read-only lists that are indexed by column
 * and then by row.
 */
using System.Linq;
namespace IxdaTor.TimeAndAttendance.Core
{
    public class RawData
    {
        /// <summary>
        /// The rows of the first result set of a query; ExecuteQuery gives no column names, so
        /// columns are read by index.
        /// </summary>
        public RawData(DevExpress.Xpo.DB.SelectedData selectedData)
        {
            // A null result, or one with no result sets, gives zero rows; only the first result
            // set is read.
            var rows = selectedData?.ResultSet.FirstOrDefault()?.Rows ?? new DevExpress.Xpo.DB.SelectStatementResultRow[0];

            ColumnNames = new System.Collections.ObjectModel.ReadOnlyCollection<string>(new string[0]);
            Values = rows.Select(o => new System.Collections.ObjectModel.ReadOnlyCollection<object>(o.Values)).ToList().AsReadOnly();
        }

        #region Properties

        public System.Collections.ObjectModel.ReadOnlyCollection<string> ColumnNames { get; }
        public int Count
        {
            get { return Values.Count; }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<System.Collections.ObjectModel.ReadOnlyCollection<object>> Values { get; }
        public object this[string columnName, int rowIndex]
        {
            get { return this[ColumnNames.IndexOf(columnName), rowIndex]; }
        }

        public object this[int columnIndex, int rowIndex]
        {
            // The indexer takes the column first, but Values is stored row-first, so the indexes
            // are swapped here.
            get { return Values[rowIndex][columnIndex]; }
        }

        #endregion Properties
    }
}

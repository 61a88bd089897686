namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Rows of values in column order; Values[row][column].
    /// </summary>
    public class RawData
    {
        #region Properties

        public System.Collections.ObjectModel.ReadOnlyCollection<string> ColumnNames { get; }
        public int Count
        {
            get { return Values.Count; }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<System.Collections.ObjectModel.ReadOnlyCollection<object>> Values { get; }
        public object this[string columnName, int rowIndex]
        {
            // An unknown column name gives index -1, so reading it throws.
            get { return this[ColumnNames.IndexOf(columnName), rowIndex]; }
        }

        public object this[int columnIndex, int rowIndex]
        {
            get { return Values[rowIndex][columnIndex]; }
        }

        #endregion Properties
    }
}

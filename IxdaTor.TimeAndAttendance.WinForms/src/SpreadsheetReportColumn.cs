/*
 * Describes one column of the report sheet: a report field, the column index on the sheet, an
 * optional date, and a flag for columns merged into another one. The Identifier string is rebuilt
 * on every read, so changing Date or the field changes the key.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Структура одного столбца в отчете для спредшита.
    /// </summary>
    [DictionaryKey(nameof(Identifier))]
    [DebuggerDisplay("{Identifier}")]
    public class SpreadsheetReportColumn
    {
        #region Constructors

        public SpreadsheetReportColumn(ReportField reportField, int index, DateTime date)
            : this(reportField, index, date, false)
        {
        }

        public SpreadsheetReportColumn(ReportField reportField, int index, DateTime date, bool isMergedIntoAnotherColumn)
        {
            Date = date;
            Index = index;
            ReportField = reportField;
            IsMergedIntoAnotherColumn = isMergedIntoAnotherColumn;
        }

        #endregion Constructors

        #region Properties

        public DateTime Date { get; set; }

        public string Identifier => ReportFieldIdentifierToReportColumnIdentifier(ReportField, Date);

        public int Index { get; set; }

        public bool IsMergedIntoAnotherColumn { get; }

        public ReportField ReportField { get; private set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The key is the field's runtime type name, a dot, and the field's Identifier, for example
        /// "DayReportField.Hours". If the date is not default(DateTime), an underscore and the date
        /// as yyyy-MM-dd in the invariant culture are appended. A default date adds no suffix. A
        /// null field throws ArgumentNullException.
        /// </summary>
        public static string ReportFieldIdentifierToReportColumnIdentifier(ReportField reportField, DateTime date) =>
            reportField == null
                ? throw new ArgumentNullException(nameof(reportField))
                : $"{reportField.GetType().Name}.{reportField.Identifier}{(date == default(DateTime) ? string.Empty : $"_{date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}")}";

        #endregion Methods
    }
}

/*
 * Holds the spreadsheet ranges of a report sheet. Other code in the assembly sets the header, data
 * and cell ranges through internal setters. The data sections are built on each read: their
 * columns come from a header range and their rows from ReportsData, so each section is null until
 * both are set. ReportsDays splits the day section into equal blocks, one for each dated group of
 * day fields. After a sheet row is deleted, UpdateAfterRowRemoval moves the stored ranges up. The
 * computed sections follow, because they are derived from the stored ranges.
 */
using DevExpress.Spreadsheet;
using System.Collections.Generic;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Структура всех видов диапазонов спредшита вторичного отчета (<see cref="TimeAndAttendance.Core.Report" />).
    /// </summary>
    public class SpreadsheetReportRanges
    {
        #region Fields

        /// <summary>
        /// Supplies the worksheet, the configuration and the ordered report columns that every
        /// computed range is measured against.
        /// </summary>
        private readonly SpreadsheetReport Source;

        #endregion Fields

        #region Constructors

        public SpreadsheetReportRanges(SpreadsheetReport source)
        {
            Source = source;
        }

        #endregion Constructors

        #region Properties

        public Range DocumentHeader { get; internal set; }

        public Cell FreeText { get; internal set; }

        public Range ReportsData { get; internal set; }

        public Range ReportsDay => GetReportsDataSection(ReportsHeaderDay);

        public IEnumerable<Range> ReportsDays
        {
            get
            {
                // With no day header or no data rows, the sequence is empty instead of null.
                if (ReportsHeaderDay == null || ReportsDay == null)
                {
                    yield break;
                }
                // The block width is the number of fields shown for each day.
                var columnsPerDay = Source.Config.DayFields.Length;
                var reportsDayRange = ReportsDay;

                // The loop runs up to and including RightColumnIndex. With 3 fields per day and a first day
                // column of 5, the blocks start at 5, 8, 11 and so on.
                for (int i = Source.ReportColumns.First(o => o.ReportField is DayReportField).Index; i <= ReportsHeaderDay.RightColumnIndex; i += columnsPerDay)
                {
                    // Each block spans from the top of the day header to the bottom of the data
                    // rows, so one block covers one day's headers and values.
                    var range = Source.Sheet.Range.FromLTRB(i, ReportsHeaderDay.TopRowIndex, i + columnsPerDay - 1, reportsDayRange.BottomRowIndex);
                    yield return range;
                }
            }
        }

        public Range Reports => ReportsHeader.Combine(ReportsData);

        public Range ReportsEmployee => GetReportsDataSection(ReportsHeaderEmployee);

        public Range ReportsEvent => GetReportsDataSection(ReportsHeaderEvent);

        public Range ReportsHeader { get; internal set; }

        public Range ReportsHeaderDay { get; internal set; }

        public Range ReportsHeaderEmployee { get; internal set; }

        public Range ReportsHeaderEvent { get; internal set; }

        public Range ReportsHeaderTotal { get; internal set; }

        public Range ReportsTotal => GetReportsDataSection(ReportsHeaderTotal);

        public Cell SpreadsheetName { get; internal set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Takes only columns whose field has exactly the given runtime type, not a subtype, and
        /// skips merged columns. The range runs from the lowest to the highest index. For indices
        /// 4, 5 and 7 the width is 7 − 4 + 1 = 4, so column 6 is included. Returns null when no
        /// column matches.
        /// </summary>
        public Range GetRange(System.Type reportFieldType, int topRow, int height)
        {
            var columns = Source.ReportColumns
                .Where(o => o.IsMergedIntoAnotherColumn == false && o.ReportField.GetType() == reportFieldType)
                .OrderBy(o => o.Index);
            if (columns.Any())
            {
                var firstColumn = columns.First().Index;
                var secondColumn = columns.Last().Index;
                return Source.Range(topRow, firstColumn, height, secondColumn - firstColumn + 1);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// One row across the full width of the data area. ReportsData must already be set.
        /// </summary>
        public Range GetReportsDataRow(int rowIndex) => Source.Sheet.Range.FromLTRB(ReportsData.LeftColumnIndex, rowIndex, ReportsData.RightColumnIndex, rowIndex);

        /// <summary>
        /// Walks every Range-typed property by reflection. Only ranges whose top row lies below the
        /// removed row move up by one. For example, rows 10–20 become 9–19 when row 5 is removed. A
        /// range that starts at or above the removed row stays as it is. Properties without a
        /// setter are skipped, which leaves the computed sections alone.
        /// </summary>
        public void UpdateAfterRowRemoval(int removedRow)
        {
            using (var enumerator = GetType().GetPropertiesOfType<Range>().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var current = enumerator.Current;
                    var range = (Range)current.GetValue(this);
                    if (range != null && range.TopRowIndex > removedRow)
                    {
                        if (current.SetMethod != null)
                        {
                            Tryer.Try(() => current.SetValue(this, range.Worksheet.Range.FromLTRB(range.LeftColumnIndex, range.TopRowIndex - 1, range.RightColumnIndex, range.BottomRowIndex - 1)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Combines the header's columns with the data's rows. The result is null when either input
        /// is missing.
        /// </summary>
        private Range GetReportsDataSection(Range header)
        {
            if (header == null || ReportsData == null)
            {
                return null;
            }
            return Source.Sheet.Range.FromLTRB(header.LeftColumnIndex, ReportsData.TopRowIndex, header.RightColumnIndex, ReportsData.BottomRowIndex);
        }

        #endregion Methods
    }
}

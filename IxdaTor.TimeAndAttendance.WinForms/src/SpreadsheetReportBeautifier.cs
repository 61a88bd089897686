/*
 * Post-processes a generated spreadsheet report in place. It deletes redundant blank rows, styles
 * the header, day, event and total sections, and marks rated values with styles or data bars. It
 * then draws borders, freezes panes and fits column widths. The static Beautify wraps a
 * SpreadsheetReport whose Sheet, Cells, Ranges and ReportColumns every step reads and mutates.
 * Data rows are told apart by the Tag of their column-0 cell, which holds a Report, ReportDay or
 * ReportEvent. The steps run in the fixed order set by the private Beautify.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class SpreadsheetReportBeautifier
    {
        /// <summary>
        /// Creates a new instance per call, so the styles are built from this report alone.
        /// </summary>
        public static void Beautify(SpreadsheetReport source)
        {
            var beautifier = new SpreadsheetReportBeautifier(source);
            beautifier.Beautify();
        }

        /// <summary>
        /// Runs last, after every text, merge and style change, so the widths it sets reflect the
        /// final content.
        /// </summary>
        protected void AutoFit()
        {
            Source.AutoFit();

            var area = Source.UsedRange;
            // Adds 0.75 of a character to each used column so auto-fitted text does not touch the
            // cell edge.
            for (var columnIndex = area.LeftColumnIndex; columnIndex <= area.RightColumnIndex; columnIndex++) Sheet.Columns[columnIndex].WidthInCharacters += 0.75;

            // Coordinate columns are set to the width of their caption, overriding the auto-fit
            // width taken from the long numeric values.
            if (Source.ReportColumns.TryGetValue(EventReportField.GeoEventLatitude.Identifier, out SpreadsheetReportColumn column)) Sheet.Columns[column.Index].WidthInCharacters = EventReportField.GeoEventLatitude.Caption.Length;
            if (Source.ReportColumns.TryGetValue(EventReportField.GeoEventLongitude.Identifier, out column)) Sheet.Columns[column.Index].WidthInCharacters = EventReportField.GeoEventLongitude.Caption.Length;

            // Only multi-row headers have group captions in their top row that can be wider than
            // the columns beneath them.
            if (Ranges.ReportsHeader.RowCount > 1)
                for (var columnIndex = 0; columnIndex < Ranges.ReportsHeader.ColumnCount; columnIndex++)
                {
                    var cell = Ranges.ReportsHeader[0, columnIndex];

                    // Only a caption merged across several columns within a single row is widened
                    // here.
                    if (cell.GetMergedRanges().SingleOrDefault() is Range mergedRange && mergedRange.ColumnCount > 1 && mergedRange.RowCount == 1)
                    {
                        var cellsWidths = mergedRange.Sum(o => o.ColumnWidthInCharacters);
                        // Example: a 20-character caption over three columns totalling 14
                        // characters gives (20 - 14) * 0.9 = 5.4, so each column grows by 1.8.
                        var excess = (cell.DisplayText.Length - cellsWidths) * 0.9;

                        if (excess > 0)
                            foreach (var headerCell in mergedRange) Sheet.Columns[headerCell.LeftColumnIndex].WidthInCharacters += excess / mergedRange.Count();
                    }
                }

            // Merging is done after the column widths are settled, because the number of columns
            // merged depends on those widths.
            MergeAdyacentColumnsBasedOnText(Ranges.FreeText);
            MergeAdyacentColumnsBasedOnText(Ranges.SpreadsheetName);


            Ranges.ReportsHeader.AutoFitRows();

            // A column is widened only when its field definition and the report configuration both
            // carry ExtendedWidth. It gets 70 characters when fewer than 8 non-employee columns
            // exist, otherwise 35.
            foreach (var optionalColumn in Source.ReportColumns.Where(o => o.ReportField.Flags.HasFlag(ReportFieldFlags.ExtendedWidth) && GetConfigFlags(o.ReportField).HasFlag(ReportFieldFlags.ExtendedWidth)))
                Sheet.Columns[optionalColumn.Index].WidthInCharacters = Source.ReportColumns.Where(o => o.ReportField.SourceType != typeof(DbEmployee)).Count() < 8 ? 70 : 35;
        }

        /// <summary>
        /// Styles are derived from the same report, so they must be created before any step runs.
        /// </summary>
        public SpreadsheetReportBeautifier(SpreadsheetReport source)
        {
            this.Source = source;
            Styles = new SpreadsheetReportStyles(source);
        }

        private CellCollection Cells
        {
            get { return Source.Cells; }
        }

        SpreadsheetReport Source { get; }

        SpreadsheetReportRanges Ranges
        {
            get { return Source.Ranges; }
        }

        SpreadsheetReportStyles Styles { get; }

        Worksheet Sheet
        {
            get { return Source.Sheet; }
        }

        /// <summary>
        /// A null style is silently skipped, for example when no rating style applies to a value.
        /// </summary>
        private static void ApplyStyle(Range destination, SpreadsheetReportStyle style)
        {
            if (style != null) style.Apply(destination);
        }

        /// <summary>
        /// The "y" test picks only number formats that show a year, so time-only values keep their
        /// default alignment.
        /// </summary>
        void AlignDates()
        {
            // Cells alignment are set to none horizontal align so we can check if value (CellLogicalValue) is datetime and has years in number format to align left
            foreach (var cell in Source.UsedRange.ExistingCells)
                if (cell.Value.IsDateTime && cell.Alignment.Horizontal == SpreadsheetHorizontalAlignment.General && cell.NumberFormat.Contains("y"))
                    cell.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Left;
        }

        /// <summary>
        /// The order matters. Rows are removed first because DeleteRow shifts the cached ranges.
        /// Alignment is checked before any step changes it. Outer borders come before the row
        /// borders and inner borders, which only draw where no border exists yet.
        /// </summary>
        void Beautify()
        {
            // Must precede all styling, since every later step addresses rows through Ranges.
            RemoveBlankLines();

            // Do not move around the calls order...
            AlignDates();

            BeautifyReportsHeader();
            BeautifyReportsEvents();
            BeautifyReportsDays();
            BeautifyReportsTotals();

            // These two steps split rated columns: chart-enabled fields get data bars, and the
            // others get per-cell rating styles.
            StylizeValues();
            MakeCharts();

            // Medium outer borders are drawn first so the thin and dashed borders added later
            // never overwrite them.
            DrawOuterBorders();
            BeautifyVerticalReportsRows();
            BeautifyDocumentHeader();

            DrawInnerBorders();
            FreezePanes();

            // Sets vertical centring for the whole used range, including the merged and wrapped
            // header cells.
            Source.UsedRange.Alignment.Vertical = SpreadsheetVerticalAlignment.Center;

            AutoFit();
        }

        /// <summary>
        /// Styles the entire row of the spreadsheet name and merges the first row of each header
        /// section across as many columns as the used range has.
        /// </summary>
        void BeautifyDocumentHeader()
        {
            ApplyStyle(Ranges.SpreadsheetName.EntireRow(), Styles.SpreadsheetName);
            ApplyStyle(Ranges.FreeText, Styles.FreeText);

            // A null section is skipped, so reports without free text still get their name merged.
            foreach (var headerSection in new[] { Ranges.SpreadsheetName, Ranges.FreeText }.Where(o => o != null))
                Source.MergeCells(headerSection.TopRowIndex, headerSection.LeftColumnIndex, 1, Source.UsedRange.ColumnCount);
        }

        /// <summary>
        /// Fills and colours the day cells of days that were not attended. Cells that already hold
        /// a value are left untouched, styling included.
        /// </summary>
        void BeautifyReportsDays()
        {
            if (Ranges.ReportsData == null) return;

            foreach (var column in GetReportColumns<DayReportField>())
            {
                var field = (DayReportField)column.ReportField;

                foreach (var day in Ranges.ReportsData.Where(o => o.ColumnIndex == column.Index))
                    if (GetRelatedTag(day) is ReportDay reportDay && !reportDay.IsAttended)
                    {
                        SpreadsheetReportStyle style;

                        // Penalty permissions and absences share one style. Any status not listed
                        // falls back to the Unattended style.
                        if (reportDay.AttendanceStatus == DayAttendanceStatus.PenaltyPermission || reportDay.AttendanceStatus == DayAttendanceStatus.Absence)
                            style = Styles.Absence;
                        else if (reportDay.AttendanceStatus == DayAttendanceStatus.DisabilityPermission)
                            style = Styles.DisabilityPermission;
                        else if (reportDay.AttendanceStatus == DayAttendanceStatus.NonWorkingDay)
                            style = Styles.NonWorkingDay;
                        else if (reportDay.AttendanceStatus == DayAttendanceStatus.Rest)
                            style = Styles.Rest;
                        else if (reportDay.AttendanceStatus == DayAttendanceStatus.VacationPermission)
                            style = Styles.VacationPermission;
                        else
                            style = Styles.Unattended;

                        if (day.Value.IsEmpty)
                        {
                            // Boolean fields stay blank; other fields show the status name in
                            // upper case, and a null name becomes an empty string.
                            if (field.ValueType != typeof(bool)) day.Value = (ReportStringifier.AttendanceStatusToString(reportDay.AttendanceStatus) ?? string.Empty).ToUpper(CultureInfo.CurrentCulture);
                            ApplyStyle(day, style);
                        }
                    }
            }
        }

        /// <summary>
        /// Marks Sunday dates in the event Date column with the weekend style. Saturdays are not
        /// marked.
        /// </summary>
        void BeautifyReportsEvents()
        {
            if (Ranges.ReportsData == null) return;

            // SingleOrDefault yields null when the report has no Date column and throws if it has
            // more than one.
            var entryTypeColumn = Source.ReportColumns.SingleOrDefault(o => o.ReportField == EventReportField.Date);

            if (entryTypeColumn != null)
            {
                for (var row = Ranges.ReportsData.TopRowIndex; row <= Ranges.ReportsData.BottomRowIndex; row++)
                {
                    var content = Cells[row, entryTypeColumn.Index];

                    // Text or empty cells in the date column are skipped.
                    if (content.Value.IsDateTime)
                        if (content.Value.DateTimeValue.DayOfWeek == DayOfWeek.Sunday)
                            ApplyStyle(content, Styles.WeekendDate);
                }
            }
        }

        /// <summary>
        /// Employee and event headers are styled as whole blocks, while day and total headers get
        /// separate styles for their top and bottom rows.
        /// </summary>
        void BeautifyReportsHeader()
        {
            ApplyStyle(Ranges.ReportsHeaderEmployee, Styles.ReportsHeaderEmployee);
            ApplyStyle(Ranges.ReportsHeaderEvent, Styles.ReportsHeaderEvent);
            ApplyStyle(Ranges.ReportsHeaderDay.TopRow(), Styles.ReportsHeaderDayTop);
            ApplyStyle(Ranges.ReportsHeaderDay.BottomRow(), Styles.ReportsHeaderDayBottom);
            ApplyStyle(Ranges.ReportsHeaderTotal.TopRow(), Styles.ReportsHeaderTotalTop);
            ApplyStyle(Ranges.ReportsHeaderTotal.BottomRow(), Styles.ReportsHeaderTotalBottom);

            // Long captions in the bottom header row wrap, and the row height is then fitted so
            // the wrapped lines stay visible.
            Sheet.Rows[Ranges.ReportsHeader.BottomRowIndex].Alignment.WrapText = true;
            Sheet.Rows.AutoFit(Ranges.ReportsHeader.BottomRowIndex, Ranges.ReportsHeader.BottomRowIndex); // Range method is buggy in DevExpress v14.2.9

            Ranges.ReportsHeader.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
        }

        /// <summary>
        /// Hatches cells that have no meaning for their row kind. Total columns are hatched on day
        /// and event rows, and day and event columns are hatched on report rows.
        /// </summary>
        void BeautifyReportsTotals()
        {
            if (Ranges.ReportsData == null) return;

            void styleAsUnusable(Cell cell)
            {
                // A default colour means no fill was set, so white is used as the background
                // behind the gray hatch. An existing fill colour is kept.
                cell.Fill.BackgroundColor = (cell.Fill.BackgroundColor == default ? Color.White : cell.Fill.BackgroundColor);
                cell.Fill.FillType = FillType.Pattern;
                cell.Fill.PatternColor = Color.Gray;
                cell.Fill.PatternType = PatternType.LightUp;
            }

            var dayColumns = GetReportColumns<DayReportField>();
            var totalColumns = GetReportColumns<TotalReportField>();
            var eventColumns = GetReportColumns<EventReportField>();

            for (var row = Ranges.ReportsData.TopRowIndex; row <= Ranges.ReportsData.BottomRowIndex; row++)
            {
                var entry = Cells[row, 0].Tag;

                // A total column merged into another column is left alone, because its cells
                // belong to the other column.
                foreach (var totalColumn in totalColumns)
                    if ((entry is ReportDay || entry is ReportEvent) && !totalColumn.IsMergedIntoAnotherColumn)
                        styleAsUnusable(Cells[row, totalColumn.Index]);

                // A day column that shares its index with a total column holds the total on report
                // rows, so it is not hatched.
                foreach (var dayColumn in dayColumns)
                    if (entry is Report && !totalColumns.Any(o => o.Index == dayColumn.Index))
                        styleAsUnusable(Cells[row, dayColumn.Index]);

                foreach (var eventColumn in eventColumns)
                    if (entry is Report)
                        styleAsUnusable(Cells[row, eventColumn.Index]);
            }
        }

        /// <summary>
        /// Only for vertical layouts. Separates employees and days with bottom borders and bolds
        /// summary rows. Every data row's column-0 tag must be a Report, ReportDay or ReportEvent,
        /// or the cast to Report throws.
        /// </summary>
        void BeautifyVerticalReportsRows()
        {
            if (!Source.Config.IsVerticalOrientation || Ranges.ReportsData == null) return;

            var employeeRowsByDate = new Dictionary<DbEmployee, Dictionary<DateTime, List<int>>>();

            for (var row = Ranges.ReportsData.TopRowIndex; row <= Ranges.ReportsData.BottomRowIndex; row++)
            {
                var entry = Cells[row, 0].Tag;
                // Event rows are attributed to their day, and report rows have no day.
                var reportDay = entry as ReportDay ?? (entry as ReportEvent)?.Day;
                var employee = reportDay?.Report.Employee ?? ((Report)entry).Employee;

                if (!employeeRowsByDate.TryGetValue(employee, out var rowsByDate))
                {
                    rowsByDate = new Dictionary<DateTime, List<int>>();
                    employeeRowsByDate.Add(employee, rowsByDate);
                }

                // Report rows have no date and are grouped under default(DateTime), so they form
                // their own group per employee.
                var date = reportDay?.Date ?? default;

                if (!rowsByDate.TryGetValue(date, out var rows))
                {
                    rows = new List<int>();
                    rowsByDate.Add(date, rows);
                }

                rows.Add(row);
            }

            var employeeBorders = new List<(int Row, BorderLineStyle Style)>();
            // Counts date groups per employee, not rows. An employee with two days plus a report
            // row scores 3, so every employee's last row gets a thin border.
            var employeeMaxRows = employeeRowsByDate.Select(o => o.Value.Count).Max();

            if (employeeMaxRows > 1)
            {
                foreach (var employee in employeeRowsByDate.Keys)
                {
                    var employeeMaxRow = employeeRowsByDate[employee].Max(o => o.Value.Max());
                    employeeBorders.Add((employeeMaxRow, BorderLineStyle.Thin));
                }
            }

            // The largest row count in any single date group. A value above 1 means some days span
            // several event rows, so each group's last row gets a dashed border.
            var dayMaxRows = employeeRowsByDate.Values.SelectMany(o => o.Values).Select(o => o.Count).Max();

            if (dayMaxRows > 1)
            {
                foreach (var employee in employeeRowsByDate.Values)
                    foreach (var date in employee.Keys)
                    {
                        var dayMaxRow = employee[date].Max(o => o);
                        employeeBorders.Add((dayMaxRow, BorderLineStyle.Dashed));
                    }
            }

            // Employee borders were added first, so a row that ends both an employee and a day
            // keeps the thin line. Rows that already have a border keep it.
            foreach (var entry in employeeBorders)
            {
                var range = Sheet.Range.FromLTRB(Ranges.ReportsData.LeftColumnIndex, entry.Row, Ranges.ReportsData.RightColumnIndex, entry.Row);

                if (range.Borders.BottomBorder.LineStyle == BorderLineStyle.None)
                    range.Borders.BottomBorder.LineStyle = entry.Style;
            }

            // When days span several rows, day rows are bolded and report rows are bolded and
            // enlarged. Otherwise only report rows are highlighted, and only when employees span
            // several rows.
            for (var row = Ranges.ReportsData.TopRowIndex; row <= Ranges.ReportsData.BottomRowIndex; row++)
                if (dayMaxRows > 1)
                {
                    if (Cells[row, 0].Tag is ReportDay || Cells[row, 0].Tag is Report)
                        HighlightReportsDataRow(row, Cells[row, 0].Tag is Report);
                }
                else
                    if (employeeMaxRows > 1 && Cells[row, 0].Tag is Report)
                    HighlightReportsDataRow(row, true);
        }

        /// <summary>
        /// Negative rows are ignored. After deleting, the cached report ranges must be shifted,
        /// or every later step would address the wrong rows.
        /// </summary>
        void DeleteRow(int row)
        {
            if (row < 0) return;

            // Deleting the entire row shifts every row below it up by one.
            Sheet.DeleteCells(Cells[row, 0], DeleteMode.EntireRow);
            Ranges.UpdateAfterRowRemoval(row);
        }

        /// <summary>
        /// Adds a thin border, 10% darker than the fill, around solid-filled report cells on each
        /// side where neither the cell nor its neighbour has a border.
        /// </summary>
        void DrawInnerBorders()
        {
            var area = Source.UsedRange;

            // Cells are ordered by average RGB, darkest first; for example a fill of (200, 100, 0)
            // averages 100. A darker cell draws a shared edge first, so its lighter neighbour sees
            // that edge and skips it.
            foreach (var reportCell in Ranges.Reports.Where(o => o.FillColor != default && o.Fill.PatternType == PatternType.Solid).OrderBy(o => (o.FillColor.R + o.FillColor.G + o.FillColor.B) / 3))
            {
                var borders = new[] { reportCell.Borders.TopBorder, reportCell.Borders.RightBorder, reportCell.Borders.BottomBorder, reportCell.Borders.LeftBorder };

                for (var index = 0; index < borders.Length; index++)
                {
                    var border = borders[index];

                    if (border.LineStyle == BorderLineStyle.None)
                    {
                        Border neighborBorder = null;

                        // At the edges of the used range there is no neighbour, so neighborBorder
                        // stays null and no border is drawn there.
                        if (index == 0 && reportCell.RowIndex > area.TopRowIndex) neighborBorder = Cells[reportCell.RowIndex - 1, reportCell.ColumnIndex].Borders.BottomBorder;
                        if (index == 1 && reportCell.ColumnIndex < area.RightColumnIndex) neighborBorder = Cells[reportCell.RowIndex, reportCell.ColumnIndex + 1].Borders.LeftBorder;
                        if (index == 2 && reportCell.RowIndex < area.BottomRowIndex) neighborBorder = Cells[reportCell.RowIndex + 1, reportCell.ColumnIndex].Borders.TopBorder;
                        if (index == 3 && reportCell.ColumnIndex > area.LeftColumnIndex) neighborBorder = Cells[reportCell.RowIndex, reportCell.ColumnIndex - 1].Borders.RightBorder;

                        if (neighborBorder != null && neighborBorder.LineStyle == BorderLineStyle.None)
                        {
                            border.Color = reportCell.FillColor.AdjustBrightness(-0.1);
                            border.LineStyle = BorderLineStyle.Thin;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Boxes each header block, each data section and each per-day block with a medium border.
        /// </summary>
        void DrawOuterBorders()
        {
            var mediumStyle = BorderLineStyle.Medium;

            Ranges.ReportsHeaderEmployee.SetAllBorders(mediumStyle);
            Ranges.ReportsHeaderEvent.SetAllBorders(mediumStyle);
            Ranges.ReportsHeaderDay.SetAllBorders(mediumStyle);
            Ranges.ReportsHeaderTotal.SetAllBorders(mediumStyle);
            Ranges.ReportsEmployee.SetAllBorders(mediumStyle);
            Ranges.ReportsEvent.SetAllBorders(mediumStyle);
            Ranges.ReportsDay.SetAllBorders(mediumStyle);
            Ranges.ReportsTotal.SetAllBorders(mediumStyle);

            // Each per-day block gets its own box, so days are separated by medium lines.
            foreach (var days in Ranges.ReportsDays) days.SetAllBorders(mediumStyle);
        }

        /// <summary>
        /// Freezes the header rows only when there are at least 30 rows, and the first column only
        /// when there are at least 15 columns.
        /// </summary>
        void FreezePanes()
        {
            var area = Source.UsedRange;

            if (area.RowCount >= 30 && area.ColumnCount >= 15)
                Sheet.FreezePanes(Ranges.ReportsHeader.BottomRowIndex, 1);
            else if (area.RowCount >= 30)
                Sheet.FreezeRows(Ranges.ReportsHeader.BottomRowIndex);
            else if (area.ColumnCount >= 15)
                Sheet.FreezeColumns(1);
        }

        /// <summary>
        /// Reads the configuration flags for a field from the day and total field settings. Single
        /// throws when the field is absent or listed twice, so only day and total fields may be
        /// passed.
        /// </summary>
        ReportFieldFlags GetConfigFlags(ReportField reportField)
        {
            var settings = Source.Config.DayFields.Union(Source.Config.TotalFields).Single(o => o.Field == reportField);
            return settings.Flags;
        }

        /// <summary>
        /// In horizontal layouts each cell carries its own tag. In vertical layouts the tag of the
        /// row's column-0 cell describes the whole row.
        /// </summary>
        object GetRelatedTag(Cell cell)
        {
            if (Source.Config.IsHorizontalOrientation)
                return cell.Tag;
            return Sheet.Cells[cell.RowIndex, 0].Tag;
        }

        /// <summary>
        /// Returns a lazy query that is evaluated again on each enumeration, including every Any
        /// call inside a loop.
        /// </summary>
        IEnumerable<SpreadsheetReportColumn> GetReportColumns<TReportField>()
        {
            return Source.ReportColumns.Where(o => o.ReportField is TReportField);
        }

        /// <summary>
        /// Bolds every data column of the row, and the BigFont style is applied on top when
        /// requested.
        /// </summary>
        void HighlightReportsDataRow(int row, bool increaseFontSize)
        {
            for (var column = Ranges.ReportsData.LeftColumnIndex; column <= Ranges.ReportsData.RightColumnIndex; column++)
            {
                var cell = Sheet.Cells[row, column];

                cell.Font.Bold = true;
                if (increaseFontSize) ApplyStyle(cell, Styles.BigFont);
            }
        }

        /// <summary>
        /// Only cell values are checked, so cells that are formatted but empty still count as
        /// blank.
        /// </summary>
        bool IsRowBlank(int row)
        {
            var area = Source.UsedRange;

            for (var column = area.LeftColumnIndex; column <= area.RightColumnIndex; column++)
                if (!Cells[row, column].Value.IsEmpty)
                    return false;

            return true;
        }

        /// <summary>
        /// Adds one data-bar format per chart-enabled day or total field. Its cells are those whose
        /// row kind matches the field kind: day rows for day fields and report rows for total
        /// fields.
        /// </summary>
        void MakeCharts()
        {
            if (Ranges.ReportsData == null) return;

            var cellsByField = new Dictionary<ReportField, IList<Cell>>();

            foreach (var column in Source.ReportColumns.Where(o => o.ReportField is DayReportField || o.ReportField is TotalReportField).Where(o => o.ReportField.Flags.HasFlag(ReportFieldFlags.Chart) && GetConfigFlags(o.ReportField).HasFlag(ReportFieldFlags.Chart)))
                for (var rowIndex = Ranges.ReportsData.TopRowIndex; rowIndex <= Ranges.ReportsData.BottomRowIndex; rowIndex++)
                {
                    var cell = Cells[rowIndex, column.Index];
                    var entry = Cells[rowIndex, 0].Tag;

                    if (entry is ReportDay && column.ReportField is DayReportField || entry is Report && column.ReportField is TotalReportField)
                    {
                        if (!cellsByField.TryGetValue(column.ReportField, out IList<Cell> cells))
                        {
                            cells = new List<Cell>();
                            cellsByField.Add(column.ReportField, cells);
                        }

                        cells.Add(cell);
                    }
                }

            // Palette positions start at the configuration ID modulo each palette's length. For
            // example, ID 7 with three good colours starts at index 1, so different configurations
            // get different colours.
            var goodChartIndex = Source.Config.ID % Styles.GoodChartColors.Length;
            var badChartIndex = Source.Config.ID % Styles.BadChartColors.Length;
            var neutralChartIndex = Source.Config.ID % Styles.NeutralChartColors.Length;

            foreach (var field in cellsByField.Keys)
            {
                var area = Sheet.Range.Union(cellsByField[field]);
                var rateCondition = field.Rater?.Condition ?? ReportFieldRatingConditions.Null;
                // A neutral colour is taken and its index advanced for every field, even when a
                // bad or good colour then replaces it.
                var color = Styles.NeutralChartColors[neutralChartIndex++ % Styles.NeutralChartColors.Length];

                if (rateCondition == ReportFieldRatingConditions.BadIfGreater || rateCondition == ReportFieldRatingConditions.BadIfLesser)
                    color = Styles.BadChartColors[badChartIndex++ % Styles.BadChartColors.Length];
                else if (rateCondition == ReportFieldRatingConditions.GoodIfGreater || rateCondition == ReportFieldRatingConditions.GoodIfLesser || rateCondition == ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess)
                    color = Styles.GoodChartColors[goodChartIndex++ % Styles.GoodChartColors.Length];

                var min = area.Min(o => Convert.ToDouble(o.Value.NumericValue));
                var max = area.Max(o => Convert.ToDouble(o.Value.NumericValue));
                
                ConditionalFormattingValue min2, max2;

                // For rate fields whose values are all below 1, the bar scale is fixed at min(0,
                // min) to max(1, max). Values of 0.2 to 0.8 therefore scale from 0 to 1, written
                // with a '.' decimal point.
                if (field.Rater?.TestValue is Rate && max < 1)
                {
                    var minStr = Math.Min(0, min).ToString("N5", CultureInfo.InvariantCulture);
                    var maxStr = Math.Max(1, max).ToString("N5", CultureInfo.InvariantCulture);

                    min2 = Sheet.ConditionalFormattings.CreateValue(ConditionalFormattingValueType.Number, minStr);
                    max2 = Sheet.ConditionalFormattings.CreateValue(ConditionalFormattingValueType.Number, maxStr);
                }
                else
                {
                    min2 = Sheet.ConditionalFormattings.CreateValue(ConditionalFormattingValueType.Auto);
                    max2 = Sheet.ConditionalFormattings.CreateValue(ConditionalFormattingValueType.Auto);
                }

                var cond = Sheet.ConditionalFormattings.AddDataBarConditionalFormatting(area, min2, max2, color);

                // Solid bars that can span from zero to the full cell width.
                cond.GradientFill = false;
                cond.MaxLength = 100;
                cond.MinLength = 0;

                // For neutral-if-equal fields tested against zero, negative values get the next
                // bad colour.
                if (rateCondition == ReportFieldRatingConditions.NeutralIfEqualGoodIfGreaterBadIfLess && field.Rater.TestValueIsZero()) cond.NegativeBarColor = Styles.BadChartColors[badChartIndex++ % Styles.BadChartColors.Length];
            }
        }

        /// <summary>
        /// Unmerges the cell, then merges it across as many columns as its text needs, starting
        /// from its left column.
        /// </summary>
        void MergeAdyacentColumnsBasedOnText(Cell cell)
        {
            if (cell == null) return;
            if (cell.IsMerged) cell.UnMerge();

            var calculatedCellsWidth = 0;
            var columnsWidth = 0.0;

            // Each column counts its width scaled by the normal font size over the cell font size,
            // times 1.1. With width 10, a 10pt normal font and a 20pt cell font, each column adds
            // 5.5, so a 12-character text needs 3 columns.
            for (var column = cell.LeftColumnIndex; columnsWidth <= cell.DisplayText.Length; column++)
            {
                calculatedCellsWidth++;
                columnsWidth += Sheet.Cells[cell.RowIndex, column].ColumnWidthInCharacters * Styles.Normal.Font.Size / cell.Font.Size * 1.1;
            }

            if (calculatedCellsWidth > 0)
                Source.MergeCells(cell.RowIndex, cell.ColumnIndex, 1, calculatedCellsWidth);
        }

        /// <summary>
        /// Collapses each run of blank rows to a single row. Leading blank rows are removed
        /// entirely, because the row before the first is treated as blank.
        /// </summary>
        void RemoveBlankLines()
        {
            var previousRowBlank = true;

            for (var rowIndex = 0; rowIndex <= Source.UsedRange.BottomRowIndex; rowIndex++)
            {
                var rowBlank = IsRowBlank(rowIndex);

                // Decrementing the index re-checks the row that moved up. The bottom bound is read
                // again on each pass because the used range shrinks.
                if (rowBlank && previousRowBlank)
                    DeleteRow(rowIndex--);
                previousRowBlank = rowBlank;
            }

            // Remove empty row between "ReportsHeader" and remaining header stuff:
            if (Source.Config.Period && Ranges.ReportsHeader.RowCount > 1 && Ranges.ReportsHeader.TopRowIndex > 0 && IsRowBlank(Ranges.ReportsHeader.TopRowIndex - 1))
                DeleteRow(Ranges.ReportsHeader.TopRowIndex - 1);
        }

        /// <summary>
        /// Applies rating styles to rated day and total cells that are not drawn as data bars. This
        /// keeps each rated value to either a style or a chart, never both.
        /// </summary>
        void StylizeValues()
        {
            if (Ranges.ReportsData == null) return;

            var dayOrTotalColumns = Source.ReportColumns.Where(o => o.ReportField is DayReportField || o.ReportField is TotalReportField);

            for (var rowIndex = Ranges.ReportsData.TopRowIndex; rowIndex <= Ranges.ReportsData.BottomRowIndex; rowIndex++)
            {
                foreach (var column in dayOrTotalColumns.Where(o => o.ReportField.Rater != null && (!o.ReportField.Flags.HasFlag(ReportFieldFlags.Chart) || !GetConfigFlags(o.ReportField).HasFlag(ReportFieldFlags.Chart))))
                {
                    var cell = Cells[rowIndex, column.Index];
                    var entry = GetRelatedTag(cell);
                    // The value is read from the related tag only when its kind matches the field
                    // kind. Otherwise the content is null and the cell is skipped.
                    var content = entry is ReportDay && column.ReportField is DayReportField || entry is Report && column.ReportField is TotalReportField ? (IComparable)column.ReportField.GetValue(entry) : null;

                    if (content != null)
                    {
                        var style = Styles.GetRatingStyle(entry as Report, column.ReportField, content);
                        ApplyStyle(cell, style);
                    }
                }
            }
        }
    }
}

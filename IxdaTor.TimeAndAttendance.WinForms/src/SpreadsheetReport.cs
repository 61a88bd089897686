/*
 * Builds a time and attendance worksheet from a report collection and a configuration, and saves,
 * copies or searches it. SetData drives the build: it stores Config and Reports, starts a new
 * protected document, and checks that the data fits the sheet. It then writes the column header
 * row, the data rows and the document header above them. Writing the header registers each column
 * in ReportColumns with its index, and the data writers later look those indexes up by field and,
 * in horizontal layout, by day date, so the header must come first. Ranges collects the sections
 * written, and NewDocument resets both of these.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils.Commands;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using static IxdaTor.TimeAndAttendance.Core.Ws;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Represents a specialized spreadsheet for generating and displaying time and attendance reports in multiple
    /// orientations with support for events, days, and totals.
    /// </summary>
    /// <remarks>SpreadsheetReport lays out employee, event, day and total columns according to the
    /// configuration provided, and supports copying, finding and saving the resulting document.</remarks>
    public class SpreadsheetReport : SimpleSpreadsheet
    {
        /// <summary>
        /// Columns registered while the header row is written, looked up by an identifier built
        /// from the field and, in horizontal layout, the day date. Cleared by NewDocument.
        /// </summary>
        internal readonly SimpleObjectDictionary<SpreadsheetReportColumn> ReportColumns = new(false);
        /// <summary>
        /// Set by SetData. Almost every private member reads it, so none of them work before
        /// SetData has run.
        /// </summary>
        internal DbSpreadsheet Config;
        /// <summary>
        /// Recreated by NewDocument and filled with the header and data sections as they are
        /// written.
        /// </summary>
        internal SpreadsheetReportRanges Ranges;
        /// <summary>
        /// Zero-based row layout: rows above ROW_LAST_REPORTS_HEADER hold the document header and
        /// any group captions, row 10 holds the column captions, and data starts at row 11.
        /// </summary>
        private const int ROW_FIRST_REPORTS_EMPLOYEE = 11;
        /// <summary>
        /// A two-row header puts its merged group captions on row 9, one above this row.
        /// </summary>
        private const int ROW_LAST_REPORTS_HEADER = 10;
        /// <summary>
        /// Set by SetData and read by the size checks, the header writers and the data writers.
        /// </summary>
        private ReportCollection Reports;

        /// <summary>
        /// Only vertical layout has a Date column. It is needed when event rows are shown and also
        /// when day rows exist, because each day row writes its date into this column.
        /// </summary>
        public bool DateColumnVisible => Config.IsVerticalOrientation && (EventsVisible || Config.DayFields.Any());

        /// <summary>
        /// The Direction column appears only when more than one event kind is visible, for example
        /// Enter and Leave. With a single kind, every row would show the same direction.
        /// </summary>
        private bool DirectionColumnVisible => Config.IsVerticalOrientation && Config.EventVisibility.CountFlags() > 1;

        private bool EventsVisible => Config.IsVerticalOrientation && Config.EventVisibility != 0;

        /// <summary>
        /// These formats convert the configured TimeFormats values into spreadsheet number format
        /// strings through TimeFormatsInfo.
        /// </summary>
        private string NumberFormatDate => ((TimeFormatsInfo)Config.DateFormat).GetSpreadsheetNumberFormat();

        private string NumberFormatTime => ((TimeFormatsInfo)Config.TimeFormat).GetSpreadsheetNumberFormat();

        private string NumberFormatTimeSpan => ((TimeFormatsInfo)Config.TimeSpanFormat).GetSpreadsheetNumberFormat();

        /// <summary>
        /// Spans the earliest to the latest day date across all reports. Min and Max throw on an
        /// empty sequence, so SetData evaluates this only after checking that some day exists.
        /// </summary>
        private Interval ReportsDateInterval => new
        (
            Reports.SelectMany(o => o.Days).Min(o => o.Date),
            Reports.SelectMany(o => o.Days).Max(o => o.Date)
        );

        /// <summary>
        /// Determines whether the specified spreadsheet cell contains a zero or false value.
        /// </summary>
        /// <remarks>This method returns <see langword="true"/> if the cell's numeric value is zero or if
        /// the cell's boolean value is <see langword="false"/>. The cell must not be <see langword="null"/>.</remarks>
        /// <param name="cell">The cell to evaluate. Must not be <see langword="null"/>.</param>
        /// <returns><see langword="true"/> if the cell contains a numeric value of zero or a boolean value of <see
        /// langword="false"/>; otherwise, <see langword="false"/>.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="cell"/> is <see langword="null"/>.</exception>
        public static bool IsZero(Cell cell) => cell is null
            ? throw new ArgumentNullException(nameof(cell))
            : cell.Value.IsNumeric && cell.Value.NumericValue == 0 || cell.Value.IsBoolean && !cell.Value.BooleanValue;

        /// <summary>
        /// Copies the current selection to the system clipboard.
        /// </summary>
        public void Copy() => Sheet.Workbook.Clipboard.Copy();

        /// <summary>
        /// Resets the document to its initial state.
        /// </summary>
        /// <remarks>This method creates a new protected document, resets the report ranges and
        /// clears the report columns.</remarks>
        public override void NewDocument()
        {
            base.NewDocument();
            // The fresh sheet is protected straight away. Save lifts the protection only for the
            // duration of the write.
            Protect();
            // Ranges is recreated so that no range from the previous document survives.
            Ranges = new(this);
            // Column identifiers from the previous header are dropped before the next header
            // registers its own.
            ReportColumns.Clear();
        }

        /// <summary>
        /// Saves the current spreadsheet document to the specified file path.
        /// </summary>
        /// <remarks>The file format is determined by the file extension in <paramref
        /// name="filePath"/>: ".csv" and ".txt" are saved as text with a UTF-8 byte order mark, any other
        /// extension as ".xlsx".</remarks>
        /// <param name="filePath">The destination file path where the document will be saved.</param>
        /// <param name="exceptionHandler">An optional delegate that is called if an exception occurs during the save operation. If <see
        /// langword="null"/>, exceptions are propagated to the caller. The delegate receives the exception that
        /// occurred.</param>
        /// <returns><see langword="true"/> if the document is successfully saved; otherwise, <see langword="false"/>,
        /// also when <paramref name="filePath"/> is <see langword="null"/> or not valid.</returns>
        public bool Save(FilePath filePath, Action<Exception> exceptionHandler)
        {
            // A null path returns false without calling the exception handler.
            if (filePath is null)
                return false;
            bool saved = false;
            if (!filePath.IsValid)
            {
                return saved;
            }
            DocumentFormat format;
            // The extension alone picks the format. For example, "report.csv" is written as CSV,
            // while "report.xls" or a name without an extension is written as Xlsx content.
            if (filePath.HasExtension("csv"))
            {
                format = DocumentFormat.Csv;
            }
            else if (filePath.HasExtension("txt"))
            {
                format = DocumentFormat.Text;
            }
            else
            {
                format = DocumentFormat.Xlsx;
            }
            // The protection state is remembered so the sheet is written unprotected and
            // protection is restored only if it was on before.
            bool isProtected = Sheet.IsProtected;
            if (isProtected)
            {
                Unprotect();
            }
            try
            {
                SaveDocument((string)filePath, format);
                saved = true;
            }
            catch (Exception ex)
            {
                // With no handler the exception propagates. With one, the handler gets the
                // exception, saved stays false, and execution continues to restore protection.
                if (exceptionHandler is null)
                    throw;
                exceptionHandler.Invoke(ex);
            }
            if (isProtected)
            {
                Protect();
            }
            // The byte order mark is added only after a successful text or CSV write. Xlsx files
            // are left as written.
            if (saved)
            {
                switch (format)
                {
                    case DocumentFormat.Csv:
                    case DocumentFormat.Text:
                        FileOperations.AddBOMToUTF8File(filePath);
                        break;
                }
            }
            return saved;
        }

        /// <summary>
        /// Populates the spreadsheet control with data from the specified reports, using the provided configuration to
        /// control layout, formatting, and data mapping.
        /// </summary>
        /// <remarks>The method updates the spreadsheet's worksheet name, content, and formatting based on
        /// the provided configuration and data. If no reports contain days or the data exceeds spreadsheet size limits,
        /// the spreadsheet remains disabled. Afterwards the display area is set to the used range and the first
        /// not merged cell is selected.</remarks>
        /// <param name="config">The configuration settings that determine how data is arranged, formatted, and presented in the spreadsheet.
        /// Cannot be null.</param>
        /// <param name="reports">The collection of reports whose data will be displayed in the spreadsheet.</param>
        public void SetData(DbSpreadsheet config, ReportCollection reports)
        {
            // A null configuration throws before any state changes. Reports is not checked here.
            Config = config ?? throw new ArgumentNullException(nameof(config));
            Reports = reports;
            // BeginUpdate batches all changes until EndUpdate at the end of this method.
            BeginUpdate();
            // NewDocument clears the sheet, ReportColumns and Ranges, so a second call to SetData
            // starts from scratch.
            NewDocument();

            {
                // The name is cut to at most 30 characters and trimmed, then each of the
                // characters \ / ? * [ ] : is replaced by '-'. Excel rejects these characters in
                // sheet names. For example, "A/B" becomes "A-B".
                string sheetName = config.Name.Substring(0, Math.Min(30, config.Name.Length)).Trim();
                foreach (char c in @"\/?*[]:".ToCharArray())
                {
                    sheetName = sheetName.Replace(c, '-');
                }
                Tryer.Try(() => Sheet.Name = sheetName);
                // The && chain short-circuits, so the column estimate (which reads
                // ReportsDateInterval) runs only when at least one day exists. Both estimates must
                // be strictly below the sheet limits.
                Enabled =
                    Reports.SelectMany(o => o.Days).Any()
                    && GetMaxRequiredColumns() < ColumnCountLimit
                    && GetMaxRequiredRows() < RowCountLimit;
                if (Enabled = Enabled)
                {
                    // The order matters. The header registers the columns that SetReports looks
                    // up, and SetReports computes its data range from UsedRange before the
                    // document header adds rows at the top.
                    SetReportsHeader();
                    SetReports();
                    SetDocumentHeader();
                    if (Config.ClearValueZeroCells)
                    {
                        // Zero clearing runs after every value is written. Header cells hold text,
                        // so only data cells are affected.
                        ClearValueZeroCells();
                    }
                    SpreadsheetReportBeautifier.Beautify(this);
                }
            }
            // These steps run whether or not data was written, so a disabled sheet is still
            // scrolled to the top and given a selection.
            SetDisplayAreaAsUsedRange();
            Sheet.ScrollTo(0, 0);
            SelectFirstNotMergedCell(Orientation.Vertical);
            EndUpdate();
        }

        /// <summary>
        /// Opens the find dialog for locating a specified search term within the spreadsheet.
        /// </summary>
        /// <remarks>Once the dialog is open, its title is shortened to its first word and its last
        /// tab page is hidden.</remarks>
        public void ShowFindDialog()
        {
            CreateCommand(SpreadsheetCommandId.EditingFind).Execute();
            // The form opened by the command is looked up on the next idle pass, after it has been
            // created and listed in Application.OpenForms.
            Idle.ExecuteOnNextIdle(() =>
            {
                FindReplaceForm form = Application.OpenForms.OfType<FindReplaceForm>().SingleOrDefault();
                if (form is null)
                    return;
                // The title keeps only its first space-separated word. For example, "Find and
                // Replace" becomes "Find".
                form.Text = form.Text.Split(' ').FirstOrDefault();
                XtraTabControl control = form.Controls.OfType<XtraTabControl>().SingleOrDefault();
                if (control is not null)
                {
                    // Only the last tab page is hidden; the other tabs of the dialog stay visible.
                    control.TabPages.Last().PageVisible = false;
                }
            });
        }

        /// <summary>
        /// Writes every employee-sourced column for the given row. It is called for each data row,
        /// so every row repeats the employee's identity.
        /// </summary>
        private void AddEmployeeColumns(int row, DbEmployee employee)
        {
            foreach (SpreadsheetReportColumn rc in GetEmployeeReportColumns())
            {
                SetValue(row, employee, rc.ReportField);
            }
        }

        /// <summary>
        /// Acts only when the field's value is a ReportEvent. It reads that event from the source
        /// and forwards it; other value types get no link.
        /// </summary>
        private void AddLocationHyperLink(int row, object source, ReportField reportField)
        {
            if (reportField.ValueType == typeof(ReportEvent))
            {
                ReportEvent @event = (ReportEvent)reportField.GetValue(source);
                AddLocationHyperLink(row, @event, reportField);
            }
        }

        private void AddLocationHyperLink(int row, ReportEvent @event, ReportField reportField)
        {
            AddLocationHyperLink(true, row, @event, reportField);
        }

        /// <summary>
        /// A link needs the include flag, the GeolocationHyperlinks setting and an event with a
        /// GeoEvent. applicableFields then decides which columns carry the link. In vertical layout
        /// with latitude and longitude shown, the call for DateTime finds DateTime not in
        /// {Latitude, Longitude} and does nothing, while the Latitude and Longitude calls add
        /// links. Each event therefore gets links only in the first applicable choice.
        /// </summary>
        private void AddLocationHyperLink(bool include, int row, ReportEvent @event, ReportField reportField)
        {
            if (include
                && Config.GeolocationHyperlinks
                && @event?.GeoEvent is not null)
            {
                ReportField[] applicableFields = Array.Empty<ReportField>();
                if (Config.IsVerticalOrientation && Config.EventLatLng)
                {
                    applicableFields = new ReportField[] { EventReportField.GeoEventLatitude, EventReportField.GeoEventLongitude };
                }
                else if (Config.IsVerticalOrientation && Config.EventSourceIdentifierOrPlace)
                {
                    applicableFields = new ReportField[] { EventReportField.SourceIdentifierOrPlace };
                }
                else if (reportField == EventReportField.DateTime || reportField.ValueType == typeof(ReportEvent))
                {
                    applicableFields = new[] { reportField };
                }
                if (applicableFields.Contains(reportField))
                {
                    // The event's own day date selects the column, which picks the right per-day
                    // column in horizontal layout. Vertical layout ignores the date.
                    Cell cell = Cells[row, GetReportColumnIndex(@event.Day.Date, reportField)];
                    string url = Map.GetWebMapURL(@event.GeoEvent.Latitude, @event.GeoEvent.Longitude, true).ToString();
                    // The hyperlink keeps the cell's current display text, so the shown value does
                    // not change.
                    Sheet.Hyperlinks.Add(cell, url, true, cell.DisplayText);
                }
            }
        }

        private void AddReportColumn(ReportField reportField, int index, DateTime date)
        {
            ReportColumns.Add(new SpreadsheetReportColumn(reportField, index, date));
        }

        /// <summary>
        /// Clears numeric zeros and boolean false values. With a non-default BooleanFormat,
        /// booleans are written as 0 or 1, so false values are cleared as well.
        /// </summary>
        private void ClearValueZeroCells()
        {
            foreach (Cell cell in UsedRange.ExistingCells)
            {
                if (IsZero(cell))
                {
                    cell.Value = null;
                }
            }
        }

        private void CreateReportColumn(bool include, int row, ref int column, ReportField reportField, string text)
        {
            CreateReportColumn(include, row, ref column, reportField, default, text);
        }

        private void CreateReportColumn(bool include, int row, ref int column, ReportField reportField, DateTime date)
        {
            CreateReportColumn(include, row, ref column, reportField, date, default);
        }

        private void CreateReportColumn(bool include, int row, ref int column, ReportField reportField)
        {
            CreateReportColumn(include, row, ref column, reportField, default, default);
        }

        /// <summary>
        /// When include is false the column counter does not move, so later columns shift left. For
        /// example, with Company off and Branch on, Number is column 0, FullName is column 1 and
        /// Branch is column 2. Otherwise the caption (text, or the field's Caption) is written, the
        /// column is registered at the current index, and the counter advances.
        /// </summary>
        private void CreateReportColumn(bool include, int row, ref int column, ReportField reportField, DateTime date, string text)
        {
            if (!include)
            {
                return;
            }
            SetValue(row, column, text ?? reportField.Caption);
            AddReportColumn(reportField, column, date);
            column++;
        }

        /// <summary>
        /// Employee columns are those whose field source type is DbEmployee, returned in
        /// registration order.
        /// </summary>
        private IEnumerable<SpreadsheetReportColumn> GetEmployeeReportColumns()
        {
            return ReportColumns.Where(o => o.ReportField.SourceType == typeof(DbEmployee));
        }

        /// <summary>
        /// Gives an upper estimate of the columns needed: 3, plus one for each true bool property
        /// of the configuration, plus the whole days in ReportsDateInterval times the number of day
        /// fields, plus the total fields. For example, a 30-day span with 2 day fields adds 60.
        /// </summary>
        private int GetMaxRequiredColumns()
        {
            return
                3 +
                typeof(DbSpreadsheet).GetPropertiesOfType(typeof(bool)).Where(o => (bool)o.GetValue(Config)).Count() +
                (int)Math.Floor(ReportsDateInterval.Duration.TotalDays) * Config.DayFields.Length +
                Config.TotalFields.Length;
        }

        /// <summary>
        /// Gives an upper estimate of the rows needed: the header row index, plus each included
        /// event across all days, plus one row per day when day fields exist, plus one row per
        /// report when totals exist. For example, 2 reports with 5 days and 3 included events per
        /// day, with day and total fields, give 10 + 30 + 10 + 2 = 52. Day filters are not applied
        /// here.
        /// </summary>
        private int GetMaxRequiredRows()
        {
            int ret = ROW_LAST_REPORTS_HEADER;
            var reportDays = Reports.SelectMany(o => o.Days);
            ret += reportDays.SelectMany(o => o.Events).Count(o => IsEventToInclude(o));
            ret += Config.DayFields.Any() ? reportDays.Count() : 0;
            ret += Reports.Count * (Config.TotalFields.Any() ? 1 : 0);
            return ret;
        }

        private int GetReportColumnIndex(DateTime dayDate, ReportField reportField)
        {
            // Only horizontal layout puts the date into the identifier, because each day there has
            // its own block of columns. Totals and employee fields are registered without a date,
            // so they are looked up with the default date.
            string identifier = SpreadsheetReportColumn.ReportFieldIdentifierToReportColumnIdentifier(reportField, Config.IsHorizontalOrientation ? dayDate.Date : default);
            return ReportColumns[identifier].Index;
        }

        private bool IsDayToInclude(ReportDay day)
        {
            // Day rows exist only in vertical layout. They drop a rest day only when
            // ExcludeUnattendedRestDays is set and the day was not attended.
            return Config.IsHorizontalOrientation || !Config.ExcludeUnattendedRestDays || !day.IsRest || day.IsAttended;
        }

        private bool IsEventToInclude(ReportEvent @event)
        {
            SpreadsheetEventVisibilities flags = Config.EventVisibility;
            SpreadsheetEventSources source = Config.EventSource;
            // Relevance gates every visibility flag except Informative.
            bool isRelevant = @event.IsRelevant;
            // First the event must pass the source filter; created events pass it with the
            // Created source. Only then do the visibility flags decide. The In and Out flags
            // exclude events already covered by the Enter, Leave and meal flags, so each flag
            // selects its own kind of event.
            return source.HasFlag(SpreadsheetEventSources.Stationary) && !@event.SourceType.HasAnyFlag(EventSourceTypes.Administrator, EventSourceTypes.Mobile)
                || source.HasFlag(SpreadsheetEventSources.Mobile) && @event.SourceType.HasFlag(EventSourceTypes.Mobile)
                || source.HasFlag(SpreadsheetEventSources.Created) && @event.IsCreated
                || source.HasFlag(SpreadsheetEventSources.Administrator) && @event.SourceType.HasFlag(EventSourceTypes.Administrator)
                ? (flags.HasFlag(SpreadsheetEventVisibilities.Enter) && isRelevant && @event.IsEnter)
                || (flags.HasFlag(SpreadsheetEventVisibilities.In) && isRelevant && @event.IsIn && !@event.IsEnter && !@event.IsMealEnd)
                || flags.HasFlag(SpreadsheetEventVisibilities.Informative) && @event.IsInformative
                || flags.HasFlag(SpreadsheetEventVisibilities.Leave) && isRelevant && @event.IsLeave && @event.IsOut
                || flags.HasFlag(SpreadsheetEventVisibilities.MealEnd) && isRelevant && @event.IsMealEnd
                || flags.HasFlag(SpreadsheetEventVisibilities.MealStart) && isRelevant && @event.IsMealStart
                || flags.HasFlag(SpreadsheetEventVisibilities.Out) && isRelevant && @event.IsOut && !@event.IsLeave && !@event.IsMealStart
                : false;
        }

        private void SetDocumentHeader()
        {
            // The counter starts at -1 and is pre-incremented, so the first item lands on row 0.
            // Still being -1 at the end means nothing was written.
            int row = -1;
            if (Config.SpreadsheetName)
            {
                Ranges.SpreadsheetName = SetValue(++row, 0, Config.Name);
            }
            if (!Config.FreeText.IsEmptyOrNull())
            {
                Ranges.FreeText = SetValue(++row, 0, Config.FreeText);
            }
            // The period takes two rows: labels in column 0 and the interval's start and end dates
            // in column 1.
            if (Config.Period)
            {
                SetValue(++row, 0, Local.GetString("Desde"));
                SetValue(row, 1, Reports.ReportRange.Interval.Start, NumberFormatDate);
                SetValue(++row, 0, Local.GetString("Hasta"));
                SetValue(row, 1, Reports.ReportRange.Interval.End, NumberFormatDate);
            }
            // The range starts at row 0 and is set only when something was written.
            if (row >= 0)
            {
                Ranges.DocumentHeader = Range(0, 0, row + 1, ROW_LAST_REPORTS_HEADER);
            }
        }

        private void SetReports()
        {
            if (Config.IsVerticalOrientation)
            {
                SetReportsVertical();
            }
            else
            {
                SetReportsHorizontal();
            }
            // When no data row was written, the bottom of the used range is the header row, so
            // first equals last and no data range is set. For example, data on rows 11 to 20 gives
            // a range of 10 rows starting at row 11.
            int first = ROW_LAST_REPORTS_HEADER;
            int last = UsedRange.BottomRowIndex;
            if (first != last)
            {
                Ranges.ReportsData = Range
                (
                    first + 1,
                    UsedRange.LeftColumnIndex,
                    last - first,
                    UsedRange.ColumnCount
                );
            }
        }

        private void SetReportsHeader()
        {
            // Holds the merged "Día" caption cell, which may later get a "+" suffix. It stays null
            // in horizontal layout.
            Cell cell = null;
            int column = 0;
            const int row = ROW_LAST_REPORTS_HEADER;
            // Day or total fields add a second header row for merged group captions above the
            // column captions.
            int totalHeaderHeight = Config.DayFields.Any() || Config.TotalFields.Any() ? 2 : 1;
            CreateReportColumn(true, row, ref column, EmployeeReportField.Number);
            CreateReportColumn(true, row, ref column, EmployeeReportField.FullName);
            CreateReportColumn(Config.CompanyShortName, row, ref column, EmployeeReportField.Company);
            CreateReportColumn(Config.Branch, row, ref column, EmployeeReportField.Branch);
            CreateReportColumn(Config.Sorter1, row, ref column, EmployeeReportField.Sorter1, Settings.SorterName1);
            CreateReportColumn(Config.Sorter2, row, ref column, EmployeeReportField.Sorter2, Settings.SorterName2);
            CreateReportColumn(Config.Sorter3, row, ref column, EmployeeReportField.Sorter3, Settings.SorterName3);
            CreateReportColumn(Config.Sorter4, row, ref column, EmployeeReportField.Sorter4, Settings.SorterName4);
            CreateReportColumn(Config.Sorter5, row, ref column, EmployeeReportField.Sorter5, Settings.SorterName5);
            CreateReportColumn(Config.CustomField1, row, ref column, EmployeeReportField.CustomField1, Settings.CustomFieldName1);
            CreateReportColumn(Config.CustomField2, row, ref column, EmployeeReportField.CustomField2, Settings.CustomFieldName2);
            CreateReportColumn(Config.CustomField3, row, ref column, EmployeeReportField.CustomField3, Settings.CustomFieldName3);
            CreateReportColumn(Config.CustomField4, row, ref column, EmployeeReportField.CustomField4, Settings.CustomFieldName4);
            CreateReportColumn(Config.CustomField5, row, ref column, EmployeeReportField.CustomField5, Settings.CustomFieldName5);
            // Number and FullName are always included, so the employee header range covers at
            // least two columns.
            Ranges.ReportsHeaderEmployee = Range(row, 0, 1, column);
            if (Config.IsVerticalOrientation)
            {
                if (DateColumnVisible)
                {
                    CreateReportColumn(true, row, ref column, EventReportField.Date);
                }
                if (EventsVisible)
                {
                    CreateReportColumn(DirectionColumnVisible, row, ref column, EventReportField.Direction);
                    CreateReportColumn(true, row, ref column, EventReportField.DateTime, ReportStringifier.GetDateTimeColumnTitle(DirectionColumnVisible, Config.EventVisibility));
                    CreateReportColumn(Config.EventSourceType, row, ref column, EventReportField.CorrespondingEventInDatabaseSourceType);
                    CreateReportColumn(Config.EventSourceIdentifierOrPlace, row, ref column, EventReportField.SourceIdentifierOrPlace);
                    CreateReportColumn(Config.EventLatLng, row, ref column, EventReportField.GeoEventLatitude);
                    CreateReportColumn(Config.EventLatLng, row, ref column, EventReportField.GeoEventLongitude);
                }
                Ranges.ReportsHeaderEvent = Ranges.GetRange(typeof(EventReportField), row, 1);
                if (Config.DayFields.Any())
                {
                    // The "Día" caption is merged across as many columns as there are day fields,
                    // one row above the column captions.
                    cell = SetValueAndMergeColumns
                    (
                        row - 1,
                        column,
                        Local.GetString("Día"),
                        Config.DayFields.Length,
                        default
                    );
                    foreach (DayReportField rf in Config.DayFields.Select(o => o.Field))
                    {
                        CreateReportColumn(true, row, ref column, rf);
                    }
                }
            }
            else
            {
                if (Config.DayFields.Any())
                {
                    // In horizontal layout, every distinct date that passes the day filters in any
                    // report gets its own block, in ascending order. For example, 3 dates with 2
                    // day fields create 6 columns, each date caption spanning 2.
                    IEnumerable<DateTime> dates = Reports
                        .SelectMany(o => o.Days)
                        .Where(o => o.CompliesWithFilters(Config.DayFilters))
                        .Select(o => o.Date)
                        .Distinct()
                        .OrderBy(o => o);
                    if (dates.Any())
                    {
                        foreach (DateTime dayDate in dates)
                        {
                            SetValueAndMergeColumns(row - 1, column, dayDate, Config.DayFields.Length, NumberFormatDate);
                            foreach (DayReportField rf in Config.DayFields.Select(o => o.Field))
                            {
                                CreateReportColumn(true, row, ref column, rf, dayDate);
                            }
                        }
                    }
                }
            }
            // The day header range covers both header rows.
            Ranges.ReportsHeaderDay = Ranges.GetRange(typeof(DayReportField), row - 1, 2);
            if (Config.TotalFields.Any())
            {
                int colStart = column;
                int totalRemainingColumns = Config.TotalFields.Length;
                foreach (TotalReportField rf in Config.TotalFields.Select(o => o.Field))
                {
                    bool mergedIntoDayFields = default;
                    // A total field whose associated day field already has a column shares that
                    // column's index and is marked as merged, so it gets no column of its own.
                    // totalRemainingColumns counts only the totals that still get their own
                    // column.
                    if (Config.MergeTotalFieldsIntoDayFields)
                    {
                        DayReportField associatedDayReportField = AssociatedDayReportFieldAttribute.GetAssociatedDayReportField(rf);
                        if (associatedDayReportField is not null)
                        {
                            SpreadsheetReportColumn associatedColumn = Config.IsVerticalOrientation
                                ? ReportColumns.SingleOrDefault(o => o.ReportField == associatedDayReportField)
                                : ReportColumns.SingleOrDefault(o => o.ReportField is TotalReportField && o.ReportField == associatedDayReportField);
                            if (associatedColumn is object)
                            {
                                ReportColumns.Add(new SpreadsheetReportColumn(rf, associatedColumn.Index, default, true));
                                mergedIntoDayFields = true;
                                totalRemainingColumns--;
                            }
                        }
                    }
                    CreateReportColumn(!mergedIntoDayFields, row, ref column, rf);
                }
                // The "Periodo" caption spans only the unmerged totals. For example, with 3 totals
                // of which 1 is merged, the caption spans 2 columns. When every total is merged,
                // no caption is written.
                if (totalRemainingColumns > 0)
                {
                    SetValueAndMergeColumns(row - 1, colStart, Local.GetString("Periodo"), totalRemainingColumns, default);
                }
            }
            if (cell is object)
            {
                // The "+" marks that the day columns also hold merged totals.
                if (ReportColumns.Any(o => o.ReportField is TotalReportField && o.IsMergedIntoAnotherColumn))
                {
                    cell.Value = cell.Value.TextValue + "+";
                }
            }
            Ranges.ReportsHeaderTotal = Ranges.GetRange(typeof(TotalReportField), row - 1, 2);
            // The full header ends at row 10 and is one or two rows high, spanning every column
            // created.
            Ranges.ReportsHeader = Range(row - (totalHeaderHeight - 1), 0, totalHeaderHeight, column);
        }

        /// <summary>
        /// Writes one row per report. Employee columns come first, then the day fields for each
        /// filtered day in that date's block, then the totals. Day cells are tagged with their day
        /// and total cells with their report. A date that a report lacks leaves its block empty on
        /// that row.
        /// </summary>
        private void SetReportsHorizontal()
        {
            int row = ROW_FIRST_REPORTS_EMPLOYEE;
            foreach (Report report in Reports)
            {
                AddEmployeeColumns(row, report.Employee);
                int empCols = GetEmployeeReportColumns().Count();
                foreach (ReportDay day in report.Days.Where(o => o.CompliesWithFilters(Config.DayFilters)))
                {
                    foreach (DayReportField rf in Config.DayFields.Select(o => o.Field))
                    {
                        SetValue(row, day, rf).Tag = day;
                        if (rf.ValueType == typeof(ReportEvent))
                        {
                            AddLocationHyperLink(row, (ReportEvent)rf.GetValue(day), rf);
                        }
                    }
                }
                foreach (TotalReportField rf in Config.TotalFields.Select(o => o.Field))
                {
                    SetValue(row, report, rf).Tag = report;
                }
                row++;
            }
        }

        /// <summary>
        /// For each report, writes one row per included event of each filtered day, then an
        /// optional day row, then an optional total row. Column 0 of each row is tagged with its
        /// event, day or report.
        /// </summary>
        private void SetReportsVertical()
        {
            int row = ROW_FIRST_REPORTS_EMPLOYEE;
            int dateColumn = DateColumnVisible ? GetReportColumnIndex(default, EventReportField.Date) : 0;
            int lastEventColumn = DateColumnVisible
                ? ReportColumns
                    .Where(o => o.ReportField is EventReportField)
                    .Max(o => o.Index)
                : 0;
            foreach (Report report in Reports)
            {
                foreach (ReportDay day in report.Days.Where(o => o.CompliesWithFilters(Config.DayFilters)))
                {
                    foreach (ReportEvent @event in day.Events.Where(o => IsEventToInclude(o)))
                    {
                        AddEmployeeColumns(row, report.Employee);
                        if (EventsVisible)
                        {
                            Cells[row, 0].Tag = @event;
                            SetValue(row, @event, EventReportField.Date);
                            SetValue(DirectionColumnVisible, row, @event, EventReportField.Direction);
                            // The day-aware overload compares the event's date with its day's
                            // date. An event after midnight that belongs to the previous day
                            // therefore gets a time format with a date prefix.
                            SetValue(row, day, @event, EventReportField.DateTime);
                            AddLocationHyperLink(row, @event, EventReportField.DateTime);

                            SetValue(Config.EventSourceType, row, @event, EventReportField.CorrespondingEventInDatabaseSourceType);
                            SetValue(Config.EventSourceIdentifierOrPlace, row, @event, EventReportField.SourceIdentifierOrPlace);
                            AddLocationHyperLink(Config.EventSourceIdentifierOrPlace, row, @event, EventReportField.SourceIdentifierOrPlace);

                            SetValue(Config.EventLatLng, row, @event, EventReportField.GeoEventLatitude);
                            AddLocationHyperLink(Config.EventLatLng, row, @event, EventReportField.GeoEventLatitude);
                            SetValue(Config.EventLatLng, row, @event, EventReportField.GeoEventLongitude);
                            AddLocationHyperLink(Config.EventLatLng, row, @event, EventReportField.GeoEventLongitude);
                        }
                        row++;
                    }
                    // Day rows need day fields and a day that IsDayToInclude accepts. The day date
                    // goes into the Date column, which exists whenever day fields do.
                    if (Config.DayFields.Any() && IsDayToInclude(day))
                    {
                        AddEmployeeColumns(row, report.Employee);
                        Cells[row, 0].Tag = day;
                        Cell cell = SetValue
                        (
                            row,
                            GetReportColumnIndex(default, EventReportField.Date),
                            day.Date,
                            NumberFormatDate
                        );
                        SpreadsheetReportColumn nextColumn = ReportColumns.FirstOrDefault(o => o.Index > cell.ColumnIndex);

                        foreach (DayReportField rf in Config.DayFields.Select(o => o.Field))
                        {
                            SetValue(row, day, rf);
                            AddLocationHyperLink(row, day, rf);
                        }
                        row++;
                    }
                }
                if (Config.TotalFields.Any())
                {
                    AddEmployeeColumns(row, report.Employee);
                    Cells[row, 0].Tag = report;
                    foreach (TotalReportField rf in Config.TotalFields.Select(o => o.Field))
                    {
                        SetValue(row, report, rf);
                        AddLocationHyperLink(row, report, rf);
                    }
                    row++;
                }
            }
        }

        private Cell SetValue(int row, DateTime dayDate, object value, ReportField reportField, string numberFormat)
        {
            int column = GetReportColumnIndex(dayDate, reportField);
            return SetValue(row, column, value, numberFormat);
        }

        /// <summary>
        /// A null event still writes a null value through its column, so the cell stays empty. A
        /// non-null event is written as its DateTime, with a date prefix when its date differs from
        /// the day's date.
        /// </summary>
        private Cell SetValue(int row, ReportDay sourceDay, ReportEvent @event, ReportField reportField)
        {
            object value = default;
            string numberFormat = default;
            if (@event is object)
            {
                numberFormat = ((TimeFormatsInfo)(@event.DateTime.Date == sourceDay.Date ? Config.TimeFormat : Config.TimeFormat | TimeFormats.DateStringPrefix)).GetSpreadsheetNumberFormat();
                value = @event.DateTime;
            }
            return SetValue(row, sourceDay.Date, value, reportField, numberFormat);
        }

        private Cell SetValue(int row, object source, ReportField reportField)
        {
            return SetValue(true, row, source, reportField);
        }

        /// <summary>
        /// Returns null when include is false; otherwise it picks a value and format by the field's
        /// value type. dayDate is taken only from ReportDay sources. Every other source uses the
        /// default date, which matches date-less columns.
        /// </summary>
        private Cell SetValue(bool include, int row, object source, ReportField reportField)
        {
            if (!include)
            {
                return default;
            }
            Cell ret;
            DateTime dayDate = source is ReportDay ? ((ReportDay)source).Date : default;
            object value = reportField.GetValue(source);
            if (reportField.ValueType == typeof(ReportEvent))
            {
                ReportEvent @event = (ReportEvent)value;
                ret = SetValue(row, (ReportDay)source, @event, reportField);
            }
            else if (reportField.ValueType == typeof(TimeSpan))
            {
                // Durations are written as hours, so 7 hours 30 minutes becomes 7.5.
                TimeSpan timeSpan = (TimeSpan)value;
                value = timeSpan.TotalHours;
                switch (Config.TimeSpanFormat)
                {
                    // With HoursPrecededByDays, a non-negative duration is divided by 24 into a
                    // fraction of a day: 7.5 becomes 0.3125. A negative duration becomes text with
                    // a space after the minus sign, right-aligned to line up with the numbers.
                    case TimeFormats.HoursPrecededByDays:
                        if (timeSpan >= TimeSpan.Zero)
                        {
                            value = (double)value / 24.0;
                        }
                        else
                        {
                            value = timeSpan.ToHoursAndMinutes().ReplaceEx(@"(-)(.+)", "$1 $2");
                        }
                        break;
                }
                ret = SetValue(row, dayDate, value, reportField, value is string ? default : NumberFormatTimeSpan);
                if (value is string)
                {
                    ret.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Right;
                }
            }
            else if (reportField.ValueType == typeof(DateTime))
            {
                // The field's DataFormatString must be "DATE" or "TIME"; any other value throws,
                // naming the source type and property.
                if (reportField.DataFormatString == "DATE")
                {
                    ret = SetValue(row, dayDate, value, reportField, NumberFormatDate);
                }
                else if (reportField.DataFormatString == "TIME")
                {
                    DateTime dateTime = (DateTime)value;
                    string numberFormat = ((TimeFormatsInfo)(dateTime.Date == dayDate ? Config.TimeFormat : Config.TimeFormat | TimeFormats.DateStringPrefix)).GetSpreadsheetNumberFormat();
                    ret = SetValue(row, dayDate, value, reportField, numberFormat);
                }
                else
                {
                    throw new Exception("DisplayFormatAttribute.DataFormatString missing for " + reportField.SourceType.Name + "." + reportField.PropertyInfo.Name);
                }
            }
            else if (reportField.ValueType == typeof(Rate))
            {
                Rate rate = (Rate)value;
                // An invalid rate leaves the cell empty but still returns it, so callers can set
                // its Tag. "0 %" shows a fraction such as 0.85 as 85 %.
                ret = rate.IsValid ? SetValue(row, dayDate, rate.Value, reportField, "0 %") : Cells[row, GetReportColumnIndex(dayDate, reportField)];
            }
            else if (reportField.ValueType == typeof(bool))
            {
                // The YesNo format uses positive;negative;zero sections. Combined with the 0/1
                // conversion below, 1 shows Yes and 0 shows No. The Default format keeps a true
                // boolean cell value.
                string numberFormat = Config.BooleanFormat == SpreadsheetBooleanFormat.YesNo
                    ? $"\"{CommonStrings.Yes}\";\"{CommonStrings.Yes}\";\"{CommonStrings.No}\";"
                    : default;
                if (Config.BooleanFormat != SpreadsheetBooleanFormat.Default)
                {
                    value = ((bool)value).To0or1();
                }
                ret = SetValue(row, dayDate, value, reportField, numberFormat);
            }
            else if (reportField.ValueType.IsEnum)
            {
                // Enum values are written as text from ReportStringifier; null is written
                // unchanged.
                ret = value is not null
                    ? SetValue(row, dayDate, ReportStringifier.EnumToString((Enum)value), reportField, default)
                    : SetValue(row, dayDate, value, reportField, default);
            }
            else
            {
                ret = SetValue(row, dayDate, value, reportField, default);
            }
            return ret;
        }

        private Cell SetValueAndMergeColumns(int row, int column, object value, int mergeColumnLength, string numberFormat)
        {
            // The value goes into the first cell, which is merged with the cells to its right
            // across mergeColumnLength columns of one row. The first cell is returned.
            Cell ret = SetValue(row, column, value, numberFormat);
            MergeCells(row, column, 1, mergeColumnLength);
            return ret;
        }
    }
}

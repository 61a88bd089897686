using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    [ToolboxItem(true)]
    public class GridEx : DevExpress.XtraGrid.GridControl, ILocalizable
    {
        #region Public Events

        /// <summary>
        /// Se genera cuando ocurre un cambio en algún filtro de columnas.
        /// </summary>
        public event EventHandler ColumnFilterChanged;

        /// <summary>
        /// Se genera cuando un valor de celda de una columna sin un valor es calculado dinámicamente.
        /// </summary>
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        /// <summary>
        /// Se genera cuando se ordena por una columna cuyo valor en una celda de una columna en particular no se puede definir en función de su tipo de datos y cuyo valor es calculado dinámicamente.
        /// </summary>
        public event CustomColumnSortEventHandler CustomColumnSort;

        /// <summary>
        /// Se genera cuando una celda se va a dibujar.
        /// </summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        /// <summary>
        /// Se genera cuando un filtrado adicional que no se puede realizar en función de las columnas debe aplicarse.
        /// </summary>
        public event RowFilterEventHandler CustomRowFilter;

        /// <summary>
        /// Se genera cuando un valor de una columna no anclada que no tiene un valor asignado se calcula dinámicamente y debe ser mostrado en la grilla.
        /// </summary>
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>
        /// Se genera luego que se cambia la fuente de datos.
        /// </summary>
        public event EventHandler DataSourceSet;

        /// <summary>
        /// Se genera cuando el cursor pasa a enfocar otra fila.
        /// </summary>
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;

        /// <summary>
        /// Se genera cuando se carga el control. Usar en vez de Load.
        /// </summary>
        public event EventHandler Localize;

        /// <summary>
        /// Se genera cuando el mouse es pulsado.
        /// </summary>
        public event MouseEventHandler MainColumnViewMouseDown;

        /// <summary>
        /// Se genera cuando se va a desplegar un menú contextual sobre la grilla.
        /// </summary>
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>
        /// Se genera cuando se define el estilo de la celda de una fila.
        /// </summary>
        public event RowCellStyleEventHandler RowCellStyle;

        /// <summary>
        /// Se genera luego de hacer doble click en un objeto de la grilla.
        /// </summary>
        public event EventHandler<RowDoubleClickEventArgs> RowDoubleClick;

        /// <summary>
        /// Se genera cuando se define el estilo de una fila.
        /// </summary>
        public event RowStyleEventHandler RowStyle;

        /// <summary>
        /// Se genera cuando cambia la selección de una fila.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Se genera cuando se debe definir las columnas.
        /// </summary>
        public event EventHandler SetColumns;

        /// <summary>
        /// Se genera cuando se debe definir la fuente de datos.
        /// </summary>
        public event EventHandler<DataSourceEventArgs> SetDataSource;

        #endregion

        #region Public Constructors

        public GridEx()
        {
            KeyDown += Me_KeyDown;
            Load += Me_Load;
            SizeChanged += Me_SizeChanged;
            // Print margins are in hundredths of an inch, so 59 is about 0.59 inch (about 15 mm)
            // on each side.
            const int margin = 59;
            PrintingSystem = new PrintingSystem();
            PrintLink = new PrintableComponentLink(PrintingSystem)
            {
                Margins = new Margins(margin, margin, margin, margin),
                Component = this
            };
            PrintLink.CreateReportHeaderArea += PrintLink_CreateReportHeaderArea;
            RowColorCollection = new SimpleObjectDictionary<RowColor>(true);
            this.SetDefaultValueToProperties(System.Reflection.MethodInfo.GetCurrentMethod());
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Permite definir/obtener si los campos permiten ordenarse.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowSort
        {
            get
            {
                return _AllowSort;
            }
            set
            {
                if (MainGridView != null)
                {
                    MainGridView.OptionsCustomization.AllowSort = value;
                }
                _AllowSort = value;
            }
        }

        /// <summary>
        /// Permite definir si se ajusta el tamaño automático de las columnas.
        /// </summary>
        [DefaultValue(true)]
        public bool AutoBestFitColumns { get; set; }

        /// <summary>
        /// Permite definir si se muestra automaticamente la barra de desplazamiento horizontal.
        /// </summary>
        [DefaultValue(true)]
        public bool AutoShowHorizontalScrollBar { get; set; }

        /// <summary>
        /// Obtiene la cantidad de columnas que tienen un filtro en uso.
        /// </summary>
        public int ColumnFilterCount
        {
            get
            {
                return Columns.Cast<GridColumn>().Count(o => !ReferenceEquals(o.FilterInfo.Value, null));
            }
        }

        /// <summary>
        /// Obtiene la columnas de la grilla.
        /// </summary>
        public GridColumnCollection Columns
        {
            get
            {
                return MainColumnView?.Columns;
            }
        }

        /// <summary>
        /// Permite definir/obtener el mensaje que se muestra cuando el origen de datos está vacío.
        /// </summary>
        [DefaultValue(null)]
        public string EmptyMessage { get; set; }

        /// <summary>
        /// Obtiene la primera columna visible.
        /// </summary>
        public GridColumn FirstVisibleColumn
        {
            get
            {
                return VisibleColumns.FirstOrDefault();
            }
        }

        /// <summary>
        /// Permite definir/obtener el objeto enfocado.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object FocusedObject
        {
            get
            {
                if (ReferenceEquals(DataSource, null))
                {
                    return null;
                }

                // XPView rows are ViewRecord wrappers, so they are unwrapped to the persistent
                // object they stand for.
                if (DataSource is DevExpress.Xpo.XPView)
                {
                    return ((DevExpress.Xpo.ViewRecord)MainColumnView.GetRow(MainColumnView.FocusedRowHandle))?.GetObject();
                }
                return MainColumnView.GetRow(MainColumnView.FocusedRowHandle);
            }
            set
            {
                // Setting focus before the control is shown still works, because the view is
                // initialized on demand.
                if (!IsInitialized)
                {
                    ForceInitialize();
                }
                // An object that is not in the grid maps to int.MinValue. FocusedRowHandle ignores
                // that handle, so focus stays where it was.
                FocusedRowHandle = GetRowHandleOfObject(value);
            }
        }

        /// <summary>
        /// Permite definir/obtener la fila enfocada.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int FocusedRowHandle
        {
            get
            {
                // int.MinValue is the "no view" value. IsSomeRowFocused and GetRowHandleOfObject
                // use the same value.
                return MainColumnView?.FocusedRowHandle ?? int.MinValue;
            }
            set
            {
                // Invalid handles are ignored silently. A valid handle is also scrolled into view.
                if (MainColumnView?.IsValidRowHandle(value) == true)
                {
                    MainColumnView.FocusedRowHandle = value;
                    MainGridView.MakeRowVisible(value);
                }
            }
        }

        /// <summary>
        /// Indica si la grilla contiene filas con datos.
        /// </summary>
        public bool HasRows
        {
            get
            {
                // Also checks the source's own count. When a filter hides every row, the grid
                // still counts as having data, and the empty message is not drawn.
                return RowCount > 0 || (DataSource as System.Collections.ICollection)?.Count > 0;
            }
        }

        /// <summary>
        /// Permite definir/obtener el order de la columna inicial.
        /// </summary>
        [DefaultValue(ColumnSortOrder.Ascending)]
        public ColumnSortOrder InitialSortOrder { get; set; }

        /// <summary>
        /// Indica si se estableció un foco en alguna fila de la grilla.
        /// </summary>
        public bool IsSomeRowFocused
        {
            get
            {
                return MainColumnView?.FocusedRowHandle != int.MinValue;
            }
        }

        /// <summary>
        /// Obtiene la vista principal de la grilla.
        /// </summary>
        public ColumnView MainColumnView
        {
            get
            {
                return (ColumnView)MainView;
            }
        }

        /// <summary>
        /// Obtiene la vista principal de la grilla cuando la vista es una grilla.
        /// </summary>
        public GridView MainGridView
        {
            get
            {
                return (GridView)MainView;
            }
        }

        /// <summary>
        /// Obtiene la cantidad de filas en la grilla.
        /// </summary>
        public int RowCount
        {
            get
            {
                return MainColumnView?.DataRowCount ?? 0;
            }
        }

        public int ColumnCount
        {
            get
            {
                return MainColumnView?.Columns.Count ?? 0;
            }
        }

        /// <summary>
        /// Obtiene la cantidad de columnas visibles.
        /// </summary>
        public int VisibleColumnCount
        {
            get
            {
                return MainColumnView?.Columns?.Cast<GridColumn>().Count(o => o.Visible) ?? 0;
            }
        }

        /// <summary>
        /// Obtiene las filas seleccionadas por el usuario en forma de enumerable de objetos.
        /// </summary>
        public IEnumerable<object> SelectedObjects
        {
            get
            {
                var objects = new System.Collections.Generic.List<object>();
                if (MainColumnView.IsMultiSelect)
                {
                    foreach (var rowHandle in MainColumnView.GetSelectedRows())
                    {
                        var o = MainColumnView.GetRow(rowHandle);
                        // Rows from a DataView are returned as their DataRow rather than the view
                        // wrapper.
                        objects.Add(o is DataRowView ? ((DataRowView)o).Row : o);
                    }
                }
                else if (IsSomeRowFocused)
                {
                    objects.Add(FocusedObject);
                }
                return objects.AsEnumerable<object>();
            }
        }

        /// <summary>
        /// Permite definir si se utiliza el cálculo predeterminado para ajustar el tamaño de las columnas o si se realiza un cálculo personalizado.
        /// </summary>
        public bool UseDefaultCalcColumnBestWidth { get; set; }

        #endregion

        #region Protected Properties

        protected bool AllowFilter
        {
            get
            {
                return MainGridView.OptionsCustomization.AllowFilter;
            }
            set
            {
                MainGridView.OptionsCustomization.AllowFilter = value;
            }
        }

        /// <summary>
        /// Permite definir/obtener la columna inicial.
        /// </summary>
        protected virtual GridColumn InitialSortColumn { get { return VisibleColumns.FirstOrDefault(o => o.UnboundType != UnboundColumnType.Object); } }

        #endregion

        #region Private Properties

        private Font SubtitleFont
        {
            get
            {
                // Created on first use and cached at 1.2 times the control font. For example, 8.25
                // pt becomes 9.9 pt.
                return _SubtitleFont = _SubtitleFont ?? new Font(Font.FontFamily, Font.Size * 1.2f, FontStyle.Regular);
            }
        }

        private Font TitleFont
        {
            get
            {
                return _TitleFont = _TitleFont ?? new Font(Font.FontFamily, Font.Size * 1.2f, FontStyle.Bold);
            }
        }

        private IEnumerable<GridColumn> VisibleColumns
        {
            get
            {
                return Columns.Cast<GridColumn>().Where(o => o.Visible).OrderBy(o => o.VisibleIndex);
            }
        }

        #endregion

        #region Public Methods

        public static void MoveColumnToTheEnd(GridColumn column)
        {
            if (ReferenceEquals(column, null))
            {
                throw new ArgumentNullException("column");
            }

            if (column.Visible)
            {
                // int.MaxValue places a visible column after all the others. Hidden columns are
                // left hidden.
                column.VisibleIndex = int.MaxValue;
            }
        }

        /// <summary>
        /// Rellena el contenido de la grilla.
        /// </summary>
        public virtual void AcquireContents()
        {
            ForceInitialize();
            var focusedObject = FocusedObject;
            var focusedRowHandle = MainColumnView.FocusedRowHandle;
            // Detached while the data source is swapped, so the changes in between do not each
            // raise FocusedRowObjectChanged. One explicit event is raised near the end, and then
            // the handler is attached again.
            MainColumnView.FocusedRowObjectChanged -= MainColumnView_FocusedRowObjectChanged;
            var e = new DataSourceEventArgs();
            // Columns are asked for only once. Later calls keep the existing columns and only
            // replace the data.
            if (Columns.IsEmpty())
            {
                OnSetColumns(this, EventArgs.Empty);
            }
            OnSetDataSource(this, e);
            DataSource = e.DataSource;
            // Stored row colours are keyed by row handle, and handles from the old data no longer
            // point to the same rows.
            RowColorCollection.Clear();
            // Focus goes back to the same object when both a data source and a previous object
            // exist. Otherwise it falls back to the previous handle number.
            if (!ReferenceEquals(DataSource, null) && !ReferenceEquals(focusedObject, null))
            {
                FocusedObject = focusedObject;
            }
            else
            {
                MainColumnView.FocusedRowHandle = focusedRowHandle;
            }

            if (!ReferenceEquals(InitialSortColumn, null))
            {
                InitialSortColumn.SortOrder = InitialSortOrder;
            }
            // MoveFirst runs after the focus was restored above, so the first row ends up focused.
            MoveFirst();
            // Raised by hand because the view handler was detached for the whole reload.
            // Subscribers get one notification with the final focused row.
            LastFocusedRow = MainColumnView.GetFocusedRow();
            OnFocusedRowObjectChanged(this, new FocusedRowObjectChangedEventArgs(MainColumnView.FocusedRowHandle, MainColumnView.GetFocusedRow()));
            MainColumnView.FocusedRowObjectChanged += MainColumnView_FocusedRowObjectChanged;
            OnDataSourceSet(this, EventArgs.Empty);
            // Layout is only worked out when there is data to measure.
            if (!ReferenceEquals(DataSource, null))
            {
                PerformInnerLayout();
            }
        }

        public GridColumn AddColumn(string fieldName, FormatType formatType, string formatString)
        {
            var column = Columns.AddVisible(fieldName);
            column.DisplayFormat.FormatType = formatType;
            column.DisplayFormat.FormatString = formatString;
            column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            return column;
        }

        public GridColumn AddColumn(string fieldName)
        {
            return AddColumn(fieldName, FormatType.None, (string)null);
        }

        public GridColumn AddUnboundColumn(UnboundColumnType unboundType, FormatType formatType, string formatString)
        {
            // A new GUID is used as the field name, so an unbound column can never clash with a
            // data field.
            var column = MainColumnView.Columns.AddField(Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture));
            column.UnboundType = unboundType;
            column.DisplayFormat.FormatType = formatType;
            column.DisplayFormat.FormatString = formatString;
            column.Visible = true;
            return column;
        }

        /// <summary>
        /// Agrega una columna no enlazada de tipo texto que es visible.
        /// </summary>
        public GridColumn AddUnboundColumn()
        {
            return AddUnboundColumn(UnboundColumnType.String, FormatType.None, string.Empty);
        }

        public GridColumn AddUnboundColumn(UnboundColumnType unboundType)
        {
            return AddUnboundColumn(unboundType, FormatType.None, string.Empty);
        }

        /// <summary>
        /// Rellena automáticamente el tamaño de las columnas.
        /// </summary>
        /// <param name="force">Indica si se fuerza el ajuste de tamaño, o si se fuerza la comprobación de que sea necesario realizarlo.</param>
        public virtual void BestFitColumns(bool force)
        {
            var shouldBestFit = false;
            if (!force)
            {
                // Best fit is needed when any visible column is narrower than its computed width,
                // or when the computed width is 0. A computed width of 0 counts as "unknown", so
                // it also triggers a fit.
                shouldBestFit = VisibleColumns.Select(column => new { column, w = GridViewInfoEx.CustomCalcColumnBestWidth(this, column) }).Where(c => c.w == 0 || c.column.Width < c.w).Select(c => c.column).Any();
            }
            if (force || shouldBestFit)
            {
                foreach (var column in VisibleColumns)
                {
                    int w = GridViewInfoEx.CustomCalcColumnBestWidth(this, column);
                    if (w > 0)
                    {
                        column.Width = w;
                    }
                    // Only columns with a positive custom width are pinned. A column returning 0
                    // stays flexible and is sized by the grid's own best fit below.
                    column.OptionsColumn.FixedWidth = w > 0;
                }
                if (VisibleColumns.Any())
                {
                    // If every column were fixed, leftover width would have nowhere to go. The
                    // last visible column is left unfixed to take it up.
                    if (VisibleColumns.All(o => o.OptionsColumn.FixedWidth)) VisibleColumns.Last().OptionsColumn.FixedWidth = false;
                }
                // Runs after the custom widths are set, so the view's best fit only changes the
                // columns that are not fixed.
                MainGridView.BestFitColumns();
            }
        }

        /// <summary>
        /// Copia el contenido de la grilla en el portapapeles.
        /// </summary>
        public void CopyContentsToClipboard()
        {
            CopyContentsToClipboard(true);
        }

        /// <summary>
        /// Copia el contenido de la grilla en el portapapeles.
        /// </summary>
        /// <param name="showErrorAlert">Indica si se muestra un aviso ante un error.</param>
        public void CopyContentsToClipboard(bool showErrorAlert)
        {
            var delimiter = "\t";
            var sb = new StringBuilder();
            var lastColumn = VisibleColumns.LastOrDefault();
            foreach (var column in VisibleColumns)
            {
                sb.Append(column.GetTextCaption());
                sb.Append(column.Equals(lastColumn)
                    ? Environment.NewLine
                    : delimiter);
            }
            // RowCount counts the rows as shown, after filtering. GetVisibleRowHandle maps each
            // position to its handle, so the copied text follows the on-screen order and sort.
            for (var i = 0; i < MainColumnView.RowCount; i++)
            {
                foreach (var column in VisibleColumns)
                {
                    var value = MainColumnView.GetRowCellValue(MainColumnView.GetVisibleRowHandle(i), column);
                    var text = MainColumnView.GetRowCellDisplayText(MainColumnView.GetVisibleRowHandle(i), column);
                    // Null and DBNull values keep their display text. Only real dates in DateTime
                    // columns are reformatted.
                    if (value != null && !DBNull.Value.Equals(value) && column.DisplayFormat.FormatType == FormatType.DateTime)
                    {
                        // A long-date format, or display text without a time part, is copied as a
                        // short date. For example, "Monday, 3 March 2025" becomes the culture's
                        // short date, which spreadsheets read as a date.
                        if (column.DisplayFormat.FormatString == "D" || !text.Contains(':'))
                        {
                            text = ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
                        }
                        else if (column.DisplayFormat.FormatString == "F")
                        {
                            text = ((DateTime)value).ToString("G", CultureInfo.CurrentCulture);
                        }
                        else
                        {
                            text = ((DateTime)value).ToString(column.DisplayFormat.FormatString, CultureInfo.CurrentCulture);
                        }
                    }
                    // Each cell is followed by a tab, except the last visible column, which is
                    // followed by a newline. The result is tab-separated text with a header line.
                    sb.Append(text);
                    sb.Append(column.Equals(lastColumn)
                        ? Environment.NewLine
                        : delimiter);
                }
            }
            // The clipboard can be held by another process. A failure is shown only when the
            // caller asks for it, and is otherwise dropped.
            try
            {
                Clipboard.SetText(sb.ToString());
            }
            catch (Exception ex)
            {
                if (showErrorAlert)
                {
                    MsgBox.Alert(FindForm(), ex);
                }
            }
        }

        /// <summary>
        /// Copya la hoja de cálculo de la grilla en el portapapeles.
        /// </summary>
        /// <param name="showErrorAlert">Indica si se muestra un aviso ante un error.</param>
        public void CopyWorksheetToClipboard(bool showErrorAlert)
        {
            // The export writes to a separate path with an .xlsx extension, so the spreadsheet
            // writer and the spreadsheet application treat it as a workbook.
            var filePath = Path.GetTempFileName() + ".xlsx";
            dynamic app = null;
            dynamic wb = null;
            try
            {
                using (var ps = new PrintingSystem())
                {
                    using (var pl = new PrintableComponentLink(ps))
                    {
                        // This is a process-wide setting, so it also affects later exports made
                        // elsewhere. Data-aware export keeps cell values and types instead of a
                        // printed layout.
                        DevExpress.Export.ExportSettings.DefaultExportType = DevExpress.Export.ExportType.DataAware;
                        pl.Component = this;
                        pl.ExportToXlsx(filePath);
                    }
                }
                // Late-bound automation of the installed spreadsheet application. If it is missing
                // or the file cannot be opened, the catch below falls back to plain text.
                app = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
                // The third argument opens the workbook read-only, so the temporary file is not
                // locked for writing.
                wb = app.Workbooks.Open(filePath, 0, true, 5, null, null, true, 2, null, null, null, null, false, true);
                dynamic sheet = wb.Worksheets[1];
                // Copies the used range with its formatting to the clipboard, so pasting into a
                // spreadsheet keeps types and styles.
                sheet.UsedRange.Copy();
            }
            catch
            {
                // Any failure here, including a failed export, ends in the tab-separated text
                // copy.
                CopyContentsToClipboard(showErrorAlert);
            }
            finally
            {
                // The workbook is closed without saving and the application quit, so no hidden
                // process stays running.
                if (wb != null)
                    wb.Close(false);
                if (app != null)
                    app.Quit();
            }
            // The temporary file is removed whether or not the copy worked. Tryer keeps a locked
            // file from raising an error.
            Tryer.Try(() => File.Delete(filePath));
        }

        public void FocusLast()
        {
            // Data row handles start at 0, so this is the last data row. With no rows the value is
            // -1, which is not a valid handle, and focus stays unchanged.
            FocusedRowHandle = RowCount - 1;
        }

        public override void ForceInitialize()
        {
            // Runs only once. The scroll bar check needs the view info that base initialization
            // creates.
            if (!IsInitialized)
            {
                base.ForceInitialize();
                AutoShowHorizontalScrollBarIfNeeded();
            }
        }

        public Rectangle? GetCellRect(int rowHandle, GridColumn column)
        {
            var info = MainColumnView.GetViewInfo() as GridViewInfo;
            return info.GetGridCellInfo(rowHandle, column)?.Bounds;
        }

        public IEnumerable<TResult> GetDataSourceAsEnumerable<TResult>()
        {
            return (IEnumerable<TResult>)DataSource;
        }

        /// <summary>
        /// Retorna el objeto bajo un punto en particular.
        /// </summary>
        /// <param name="location">>El punto a evaluar.</param>
        /// <returns>El objeto que se encuentra en el punto entregado.</returns>
        public virtual object GetObjectAtPoint(Point location)
        {
            var hitInfo = MainGridView.CalcHitInfo(location);
            if (!hitInfo.InRow)
            {
                return null;
            }
            return MainColumnView.GetRow(hitInfo.RowHandle);
        }

        public T GetRow<T>(int rowHandle)
        {
            return (T)MainGridView.GetRow(rowHandle);
        }

        public object GetRow(int rowHandle)
        {
            return MainGridView.GetRow(rowHandle);
        }

        /// <summary>
        /// Obtiene la fila de un objeto en particular.
        /// </summary>
        /// <param name="subject">El objeto contenido en la grilla.</param>
        /// <returns>La fila del objeto.</returns>
        public virtual int GetRowHandleOfObject(object subject)
        {
            // int.MinValue means "not found", the same value FocusedRowHandle returns with no
            // view. Because the loop does not stop, a duplicate object resolves to its last
            // matching row.
            var result = int.MinValue;
            if (subject != null)
            {
                for (var i = 0; i < MainView.DataRowCount; i++)
                {
                    if (subject.Equals(MainView.GetRow(i)))
                    {
                        result = i;
                    }
                }
            }
            return result;
        }

        public IEnumerable<object> GetRows()
        {
            for (var i = 0; i < RowCount; i++)
            {
                yield return MainColumnView.GetRow(i);
            }
        }

        /// <summary>
        /// Enfoca la primera fila en la grilla.
        /// </summary>
        public void MoveFirst()
        {
            MainColumnView.MoveFirst();
        }

        public void MoveLastVisible()
        {
            MainColumnView.MoveLastVisible();
        }

        /// <summary>
        /// Vuelve a cargar el contenido de la grilla.
        /// </summary>
        public virtual void Reload()
        {
            RefreshDataSource();
            OnDataSourceSet(this, EventArgs.Empty);
            PerformInnerLayout();
        }

        public void ReloadAndFocusObject(object objectToFocus)
        {
            if (!Ws.EnsureValidConnection(DataSource))
            {
                return;
            }
            Reload();
            if (!ReferenceEquals(objectToFocus, null))
            {
                FocusedObject = objectToFocus;
                Focus();
            }
        }

        public void Save(FilePath filePath)
        {
            Save(filePath, true);
        }

        public void Save(FilePath filePath, bool showAlertInsteadOfThrowingException)
        {
            if (!ReferenceEquals(filePath, null))
            {
                try
                {
                    var ext = filePath.Extension;
                    var conSpreadSheet = new[] { ".xls", ".xlsx" }.Any(o => o.EqualsIgnoreCase(ext));
                    // The line settings are saved first so they can be restored after export. Grid
                    // lines are drawn in PDF and CSV output but turned off for spreadsheets, which
                    // have their own cell borders.
                    var horzLines = MainGridView.OptionsPrint.PrintHorzLines;
                    var vertLines = MainGridView.OptionsPrint.PrintVertLines;
                    MainGridView.OptionsPrint.PrintHorzLines = !conSpreadSheet;
                    MainGridView.OptionsPrint.PrintVertLines = !conSpreadSheet;
                    // The extension is matched ignoring case, as in the spreadsheet check above.
                    // Any other extension exports nothing.
                    switch (ext?.ToLowerInvariant())
                    {
                        case ".pdf":
                            ExportToPdf((string)filePath);
                            break;

                        case ".csv":
                            ExportToCsv((string)filePath);
                            break;

                        case ".xls":
                            ExportToXls((string)filePath);
                            break;

                        case ".xlsx":
                            ExportToXlsx((string)filePath);
                            break;
                    }
                    MainGridView.OptionsPrint.PrintHorzLines = horzLines;
                    MainGridView.OptionsPrint.PrintVertLines = vertLines;
                }
                catch (Exception e)
                {
                    // With alerts off, the exception is passed on to the caller unchanged.
                    if (showAlertInsteadOfThrowingException)
                    {
                        MsgBox.Alert(FindForm(), e);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        public void SaveDialog()
        {
            FileSaver = FileSaver ?? new FileSaver();
            // A cancelled dialog gives null, and Save does nothing with a null path.
            Save(FileSaver.SaveFile(FindForm(), new[] { CommonFileFilter.XLSX, CommonFileFilter.XLS, CommonFileFilter.PDF, CommonFileFilter.CSV }));
        }

        public void ShowPrintDialog(string title, string subtitle)
        {
            PrintTitle = title;
            PrintSubtitle = subtitle;
            // The title fields must be set before CreateDocument, because the report header
            // handler reads them while the document is built. They are cleared afterwards so a
            // later plain print has no header.
            PrintLink.CreateDocument();
            PrintLink.PrintDlg();
            PrintTitle = null;
            PrintSubtitle = null;
        }

        public void ShowPrintPreview(string title, string subtitle)
        {
            PrintTitle = title;
            PrintSubtitle = subtitle;
            PrintLink.CreateDocument();
            PrintLink.ShowPreview();
            PrintTitle = null;
            PrintSubtitle = null;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Muestra la barra de desplazamiento horizontal si es necesario.
        /// </summary>
        protected void AutoShowHorizontalScrollBarIfNeeded()
        {
            if (Columns != null && AutoShowHorizontalScrollBar)
            {
                int minWidth1;
                // Check-box row selection adds its own column. It is counted as 75 pixels of
                // required width.
                if (MainColumnView.OptionsSelection.MultiSelect && MainGridView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
                {
                    minWidth1 = 75;
                }
                else
                {
                    minWidth1 = 0;
                }
                foreach (var column in VisibleColumns)
                {
                    // A column whose best width cannot be computed adds nothing, instead of
                    // stopping the check.
                    Tryer.Try(() =>
                    {
                        minWidth1 += column.GetBestWidth();
                    });
                }
                var width = ((GridViewInfo)MainView.GetViewInfo()).ViewRects.ColumnPanelWidth;
                // Columns stretch to fill the panel only when their combined best widths fit.
                // Otherwise auto width is turned off so a horizontal scroll bar appears. For
                // example, a 600-pixel panel with columns needing 650 pixels scrolls.
                MainGridView.OptionsView.ColumnAutoWidth = width >= minWidth1;
            }
        }

        /// <summary>
        /// Retorna la vista predeterminada para la grilla.
        /// </summary>
        protected override BaseView CreateDefaultView()
        {
            // Uses the name registered by GridInfoRegistratorEx, so the default view is the custom
            // grid view type.
            return CreateView("GridViewEx");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!ReferenceEquals(PrintingSystem, null))
                {
                    PrintingSystem.Dispose();
                    PrintLink.Dispose();
                    PrintingSystem = null;
                    PrintLink = null;
                    KeyDown -= Me_KeyDown;
                    Load -= Me_Load;
                    SizeChanged -= Me_SizeChanged;
                    if (MainGridView != null)
                    {
                        MainGridView.CustomDrawCell -= MainGridView_CustomDrawCell;
                        MainGridView.PopupMenuShowing -= MainGridView_PopupMenuShowing;
                        MainGridView.RowCellStyle -= MainGridView_RowCellStyle;
                        MainGridView.RowStyle -= MainGridView_RowStyle;
                        MainGridView.TopRowChanged -= MainGridView_TopRowChanged;
                    }
                    if (MainGridView != null)
                    {
                        MainColumnView.ColumnFilterChanged -= MainColumnView_ColumnFilterChanged;
                        MainColumnView.CustomColumnDisplayText -= MainColumnView_CustomColumnDisplayText;
                        MainColumnView.CustomColumnSort -= MainColumnView_CustomColumnSort;
                        MainColumnView.CustomDrawEmptyForeground -= MainColumnView_CustomDrawEmptyForeground;
                        MainColumnView.CustomRowFilter -= MainColumnView_CustomRowFilter;
                        MainColumnView.CustomUnboundColumnData -= MainColumnView_CustomUnboundColumnData;
                        MainColumnView.FocusedRowObjectChanged -= MainColumnView_FocusedRowObjectChanged;
                        MainColumnView.InvalidRowException -= MainColumnView_InvalidRowException;
                        MainColumnView.InvalidValueException -= MainColumnView_InvalidValueException;
                        MainColumnView.Layout -= MainColumnView_Layout;
                        MainColumnView.MouseDown -= MainColumnView_MouseDown;
                        MainColumnView.SelectionChanged -= MainColumnView_SelectionChanged;
                        MainColumnView.ShowFilterPopupListBox -= MainColumnView_ShowFilterPopupListBox;
                    }
                }
            }
            base.Dispose(disposing);
        }

        protected Rectangle GetColumnRectangle(int columnHandle)
        {
            MainColumnView.GetViewInfo();
            // The start values int.MaxValue and 0 mean an empty rectangle when no cell of the
            // column is visible.
            var result = new Rectangle(int.MaxValue, int.MaxValue, 0, 0);
            var column = Columns[columnHandle];
            for (var i = 0; i < RowCount; i++)
            {
                var cellRec = GetCellRect(i, column);
                if (cellRec != null)
                {
                    result.X = Math.Min(result.X, cellRec.Value.X);
                    result.Y = Math.Min(result.Y, cellRec.Value.Y);
                    result.Width = cellRec.Value.Width;
                    // Cell heights are added with a 1-pixel row separator between rows but not
                    // after the last. For example, 3 rows of 20 pixels give 62.
                    result.Height += cellRec.Value.Height + (i != RowCount - 1 ? 1 : 0);
                }
            }
            return result;
        }

        protected Rectangle GetRowRectangle(int rowHandle)
        {
            var result = new Rectangle(int.MaxValue, int.MaxValue, 0, 0);
            foreach (GridColumn column in Columns)
            {
                var cellRec = GetCellRect(rowHandle, column);
                if (cellRec != null)
                {
                    result.X = Math.Min(result.X, cellRec.Value.X);
                    result.Y = Math.Min(result.Y, cellRec.Value.Y);
                    // Widths are summed across the row's visible cells, and the left edge is the
                    // smallest X.
                    result.Width += cellRec.Value.Width;
                    result.Height = cellRec.Value.Height;
                }
            }
            return result;
        }

        protected virtual void OnColumnFilterChanged(object sender, EventArgs e)
        {
            ColumnFilterChanged?.Invoke(sender, e);
        }

        protected virtual void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            CustomColumnDisplayText?.Invoke(sender, e);
        }

        protected virtual void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            CustomColumnSort?.Invoke(sender, e);
        }

        protected virtual void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            CustomDrawCell?.Invoke(sender, e);
        }

        protected virtual void OnCustomRowFilter(object sender, RowFilterEventArgs e)
        {
            CustomRowFilter?.Invoke(sender, e);
        }

        protected virtual void OnCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            CustomUnboundColumnData?.Invoke(sender, e);
        }

        protected virtual void OnDataSourceSet(object sender, EventArgs e)
        {
            DataSourceSet?.Invoke(sender, e);
        }

        protected override void OnDoubleClick(EventArgs ev)
        {
            // The mouse position is turned into grid coordinates. Double clicks outside a row
            // raise no RowDoubleClick.
            var obj = GetObjectAtPoint(MainColumnView.GridControl.PointToClient(Control.MousePosition));
            if (!ReferenceEquals(obj, null))
            {
                OnRowDoubleClick(this, new RowDoubleClickEventArgs(obj));
            }
            base.OnDoubleClick(ev);
        }

        protected virtual void OnFocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            FocusedRowObjectChanged?.Invoke(sender, e);
        }

        protected virtual void OnLocalize(EventArgs e)
        {
            Localize?.Invoke(this, e);
        }

        protected virtual void OnMainColumnViewMouseDown(object sender, MouseEventArgs e)
        {
            MainColumnViewMouseDown?.Invoke(sender, e);
        }

        protected virtual void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            PopupMenuShowing?.Invoke(sender, e);
        }

        /// <summary>
        /// Se genera cuando se define el estilo de la celda de una fila.
        /// </summary>
        /// <param name="sender">El origen del evento.</param>
        /// <param name="e">La información sobre el evento.</param>
        protected virtual void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            RowCellStyle?.Invoke(sender, e);
        }

        protected virtual void OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            RowDoubleClick?.Invoke(sender, e);
        }

        protected virtual void OnRowStyle(object sender, RowStyleEventArgs e)
        {
            RowStyle?.Invoke(sender, e);
        }

        /// <summary>
        /// Se genera cuando cambia la selección de una fila.
        /// </summary>
        /// <param name="sender">El origen del evento.</param>
        /// <param name="e">La información sobre el evento.</param>
        protected virtual void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectionChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Se genera cuando se deben definir las columnas.
        /// </summary>
        /// <param name="sender">El origen del evento.</param>
        /// <param name="e">La información sobre el evento.</param>
        protected virtual void OnSetColumns(object sender, EventArgs e)
        {
            SetColumns?.Invoke(sender, e);
        }

        /// <summary>
        /// Se genera cuando se debe definir la fuente de datos.
        /// </summary>
        /// <param name="sender">El origen del evento.</param>
        /// <param name="e">La información sobre el evento.</param>
        protected virtual void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            SetDataSource?.Invoke(sender, e);
        }

        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            if (ReferenceEquals(collection, null))
            {
                throw new ArgumentNullException("collection");
            }
            // The base registrations are added first, then the custom one, so both view types can
            // be created.
            collection.Add(new GridInfoRegistratorEx());
        }

        /// <summary>
        /// Configura la vista predeterminada.
        /// </summary>
        /// <param name="view">La vista a configurar.</param>
        protected override void SetDefaultView(BaseView view)
        {
            // The default view is set only once. Handlers are attached after base.SetDefaultView,
            // because MainGridView and MainColumnView read the view it sets.
            if (DefaultView != null)
            {
                throw new Exception("Devault view already set");
            }
            base.SetDefaultView(view);
            MainGridView.CellValueChanging += MainGridView_CellValueChanging;
            MainGridView.CustomDrawCell += MainGridView_CustomDrawCell;
            MainGridView.PopupMenuShowing += MainGridView_PopupMenuShowing;
            MainGridView.RowCellStyle += MainGridView_RowCellStyle;
            MainGridView.RowStyle += MainGridView_RowStyle;
            MainGridView.TopRowChanged += MainGridView_TopRowChanged;
            MainColumnView.ColumnFilterChanged += MainColumnView_ColumnFilterChanged;
            MainColumnView.CustomColumnDisplayText += MainColumnView_CustomColumnDisplayText;
            MainColumnView.CustomColumnSort += MainColumnView_CustomColumnSort;
            MainColumnView.CustomDrawEmptyForeground += MainColumnView_CustomDrawEmptyForeground;
            MainColumnView.CustomRowFilter += MainColumnView_CustomRowFilter;
            MainColumnView.CustomUnboundColumnData += MainColumnView_CustomUnboundColumnData;
            MainColumnView.InvalidRowException += MainColumnView_InvalidRowException;
            MainColumnView.InvalidValueException += MainColumnView_InvalidValueException;
            MainColumnView.Layout += MainColumnView_Layout;
            MainColumnView.MouseDown += MainColumnView_MouseDown;
            MainColumnView.SelectionChanged += MainColumnView_SelectionChanged;
            MainColumnView.ShowFilterPopupListBox += MainColumnView_ShowFilterPopupListBox;
        }

        #endregion

        #region Private Fields

        private readonly SimpleObjectDictionary<RowColor> RowColorCollection;
        private bool _AllowSort;
        private Font _SubtitleFont;
        private Font _TitleFont;
        private bool BestFittedWithoutRows;
        private bool BestFittedWithRows;
        private FileSaver FileSaver;
        private object LastFocusedRow;
        private PrintingSystem PrintingSystem;
        private PrintableComponentLink PrintLink;
        private string PrintSubtitle;
        private string PrintTitle;

        #endregion

        #region Public Constants

        /// <summary>
        /// Obtiene el tamaño que ocuparía la columna de íconos si se crea una.
        /// </summary>
        public const int IconColumnWidth = 25;

        #endregion

        [DictionaryKey("RowHandle")]
        private class RowColor
        {
            #region Public Properties

            public Color Color { get; set; }

            public int RowHandle { get; set; }

            #endregion
        }

        [DefaultValue(false)]
        public bool AutoPostValueWhenCellValueChanging { get; set; }

        /// <summary>
        /// Define el color del foco en las filas de la grilla.
        /// </summary>
        public static Color? FocusedRowBackColor { get; set; }

        public static Color? FocusedRowForeColor { get; set; }

        public static bool? EnableAppearanceHideSelection { get; set; }

        #region Private Methods

        private void MainGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (AutoPostValueWhenCellValueChanging)
            {
                MainGridView.SetRowCellValue(e.RowHandle, e.Column, e.Value);
            }
        }

        private void MainColumnView_ColumnFilterChanged(object sender, EventArgs e)
        {
            OnColumnFilterChanged(this, e);
        }

        private void MainColumnView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Date display text gets an upper-case first letter, which matters for cultures that
            // write day and month names in lower case. Subscribers then see the adjusted text.
            if (e.Column.ColumnType == typeof(System.DateTime))
                e.DisplayText = e.DisplayText.FirstLetterToUpper();
            OnCustomColumnDisplayText(this, e);
        }

        private void MainColumnView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            OnCustomColumnSort(this, e);
        }

        private void MainColumnView_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            if (!HasRows && !EmptyMessage.IsEmptyOrNull())
            {
                e.Graphics.DrawCenteredString(EmptyMessage, Font, Brushes.Gray, e.Bounds);
            }
        }

        private void MainColumnView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            OnCustomRowFilter(this, e);
        }

        private void MainColumnView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            OnCustomUnboundColumnData(this, e);
        }

        private void MainColumnView_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // The view can report the same row object more than once. Subscribers are notified
            // only when the object reference really changes.
            if (!ReferenceEquals(LastFocusedRow, e.Row))
            {
                LastFocusedRow = e.Row;
                OnFocusedRowObjectChanged(this, e);
            }
        }

        private void MainColumnView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Invalid rows and values are dropped without the grid's error dialog. Editing is
            // turned off at load in any case.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }

        private void MainColumnView_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }

        private void MainColumnView_Layout(object sender, EventArgs e)
        {
            AutoShowHorizontalScrollBarIfNeeded();
        }

        private void MainColumnView_MouseDown(object sender, MouseEventArgs e)
        {
            OnMainColumnViewMouseDown(this, e);
        }

        /// <summary>
        /// Se genera cuando cambia la selección de una fila.
        /// </summary>
        /// <param name="sender">El origen del evento.</param>
        /// <param name="e">La información sobre el evento.</param>
        private void MainColumnView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnSelectionChanged(this, e);
        }

        private void MainColumnView_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            var customText = DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.PopupFilterCustom);
            // The filter drop-down loses its "Custom" entry. It is matched by its localized
            // caption, so it works in any UI language.
            e.ComboBox.Items.Remove(e.ComboBox.Items.OfType<FilterItem>().First(o => o.ToString() == customText));
        }

        private void MainGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            OnCustomDrawCell(this, e);
        }

        private void MainGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            OnPopupMenuShowing(this, e);
        }

        /// <summary>
        /// Se genera cuando se define el estilo de la celda de una fila.
        /// </summary>
        /// <param name="sender">El origen del evento.</param>
        /// <param name="e">La información sobre el evento.</param>
        private void MainGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (RowColorCollection.ContainsKey(e.RowHandle))
            {
                // A stored row colour is applied only when no global focused fore colour is
                // configured.
                if (FocusedRowForeColor == null)
                {
                    e.Appearance.ForeColor = RowColorCollection[e.RowHandle].Color;
                }
            }
            OnRowCellStyle(this, e);
        }

        /// <summary>
        /// Se genera cuando se define el estilo de una fila.
        /// </summary>
        /// <param name="sender">El origen del evento.</param>
        /// <param name="e">La información sobre el evento.</param>
        private void MainGridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            OnRowStyle(this, e);
            // Records the fore colour that subscribers chose for the row. Cell styling then reuses
            // it by row handle.
            RowColorCollection[e.RowHandle].Color = e.Appearance.ForeColor;
        }

        private void MainGridView_TopRowChanged(object sender, EventArgs e)
        {
            MainGridView.TopRowIndex = MainGridView.TopRowIndex;
        }

        private void Me_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl with the numeric keypad plus forces a best fit of all columns.
            if (e.Modifiers == Keys.Control
                && e.KeyCode == Keys.Add)
            {
                BestFitColumns(true);
            }
        }

        private void Me_Load(object sender, EventArgs e)
        {
            // Skipped at design time, so the designer never asks for data or changes saved
            // options.
            if (Runtime.IsRunning())
            {
                // BeginUpdate and EndUpdate wrap the whole setup, so the grid repaints once at the
                // end.
                BeginUpdate();
                MainColumnView.OptionsBehavior.Editable = false;
                MainColumnView.OptionsFind.AllowFindPanel = false;
                // The static colours apply to every grid in the application. When no colour is
                // set, the view's own colours stay.
                MainGridView.Appearance.FocusedRow.BackColor = FocusedRowBackColor ?? MainGridView.Appearance.FocusedRow.BackColor;
                MainGridView.Appearance.SelectedRow.BackColor = FocusedRowBackColor ?? MainGridView.Appearance.HideSelectionRow.BackColor;
                MainGridView.FocusRectStyle = DrawFocusRectStyle.None;
                MainGridView.OptionsCustomization.AllowColumnMoving = false;
                MainGridView.OptionsCustomization.AllowFilter = false;
                MainGridView.OptionsDetail.EnableMasterViewMode = false;
                MainGridView.OptionsNavigation.UseTabKey = false;
                MainGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
                MainGridView.OptionsSelection.EnableAppearanceHideSelection = EnableAppearanceHideSelection ?? MainGridView.OptionsSelection.EnableAppearanceHideSelection;
                MainGridView.OptionsView.ShowGroupPanel = false;
                MainColumnView.OptionsFilter.AllowColumnMRUFilterList = false;
                MainColumnView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
                MainGridView.OptionsBehavior.AllowIncrementalSearch = true;
                // Best fit measures at most 500 rows, which bounds its cost on large sources.
                MainGridView.OptionsView.BestFitMaxRowCount = 500;
                SetColumns?.Invoke(this, EventArgs.Empty);
                AcquireContents();
                OnLocalize(EventArgs.Empty);
                BestFitColumns(false);
                // Assigning the property again copies the stored value onto the view. A value set
                // before the view existed could not be applied then.
                if (AllowSort)
                {
                    AllowSort = true;
                }
                else
                {
                    AllowSort = false;
                }
                EndUpdate();
            }
        }

        private void Me_SizeChanged(object sender, EventArgs e)
        {
            AutoShowHorizontalScrollBarIfNeeded();
            // Keeps the focused row in view after resizing.
            MainGridView?.MakeRowVisible(FocusedRowHandle);
        }

        /// <summary>
        /// Realiza un ajuste diseño interno de la grilla según las características seleccionadas.
        /// </summary>
        private void PerformInnerLayout()
        {
            AutoShowHorizontalScrollBarIfNeeded();
            if (AutoBestFitColumns)
            {
                // Best fit runs once on each change between empty and non-empty data. Reloading
                // the same state keeps any widths the user set.
                if (!HasRows && !BestFittedWithoutRows)
                {
                    BestFitColumns(true);
                    BestFittedWithRows = false;
                    BestFittedWithoutRows = true;
                }
                else if (HasRows && !BestFittedWithRows)
                {
                    BestFitColumns(true);
                    BestFittedWithRows = true;
                    BestFittedWithoutRows = false;
                }
            }
        }

        private void PrintLink_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            // In pixel units, a 15-pixel gap is left below the header. It goes under the subtitle,
            // or under the title when there is no subtitle.
            var margin = e.Graph.PageUnit == GraphicsUnit.Pixel ? 15 : 0;
            var stringFormat = new StringFormat(StringFormatFlags.NoClip);
            if (!PrintTitle.IsEmptyOrNull())
            {
                var titleSize = BrickGraphics.MeasureString(PrintTitle, TitleFont, int.MaxValue, stringFormat, e.Graph.PageUnit);
                // Without a title, nothing is drawn, even if a subtitle is set.
                var titleRect = new RectangleF(0, 0, titleSize.Width, titleSize.Height + (PrintSubtitle.IsEmptyOrNull() ? margin : 0));
                e.Graph.DrawString(PrintTitle, Color.Black, titleRect, BorderSide.None).Font = TitleFont;
                if (!PrintSubtitle.IsEmptyOrNull())
                {
                    var subtitleSize = BrickGraphics.MeasureString(PrintSubtitle, SubtitleFont, int.MaxValue, stringFormat, e.Graph.PageUnit);
                    var subtitleRect = new RectangleF(0, titleRect.Height, subtitleSize.Width, subtitleSize.Height + margin);
                    e.Graph.DrawString(PrintSubtitle, Color.Black, subtitleRect, BorderSide.None).Font = SubtitleFont;
                }
            }
            stringFormat.Dispose();
        }

        #endregion
    }
}

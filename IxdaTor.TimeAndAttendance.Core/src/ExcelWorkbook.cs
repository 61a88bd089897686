/*
 * Wraps an NPOI workbook in either the .xls or the .xlsx format and gives row and column access to
 * one sheet at a time. Callers set ActiveSheet first. GetRow and GetCell then fetch or create rows
 * and cells on that sheet, and the two indexers read or write typed values through them, so even a
 * read leaves an empty cell behind. GetCellStyle hands out one shared style per combination of
 * font and fill settings, kept in StylesPool, so repeated calls do not add new styles to the
 * workbook. Save writes the whole workbook to a path.
 */
using System;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class ExcelWorkbook
    {
        #region Constructors

        /// <summary>
        /// Opens an existing file and picks the NPOI reader by extension, ignoring case; any other
        /// extension throws FileLoadException. FileShare.ReadWrite lets the file be opened while
        /// another process also has it open for reading or writing. The workbook is built inside
        /// the using block, so the stream is closed once loading ends.
        /// </summary>
        public ExcelWorkbook(string file):
            this()
        {
            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // ".xls" is tested first, and a name ending in ".xlsx" does not end in ".xls", so
                // the two branches never overlap.
                if (file.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                {
                    this.Workbook = new HSSFWorkbook(stream);
                }
                else
                {
                    if (file.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                    {
                        this.Workbook = new XSSFWorkbook(stream);
                    }
                    else
                    {
                        throw new FileLoadException();
                    }
                }
            }

            // Path is set only after a successful load. Workbooks built by the other constructors
            // keep a null Path, and Save does not change it.
            this.Path = file;
        }

        /// <summary>
        /// Creates an empty workbook: false gives the .xls format, true gives .xlsx. The cast gives
        /// both branches of the conditional a common type. ActiveSheet is still null afterwards.
        /// </summary>
        public ExcelWorkbook(bool xlsxFormat):
            this()
        {
            this.Workbook = (!xlsxFormat) ? new HSSFWorkbook() : (IWorkbook) new XSSFWorkbook();
        }

        /// <summary>
        /// Sets up only the style pool. The other constructors chain here, and Workbook stays unset
        /// when this one is called alone.
        /// </summary>
        public ExcelWorkbook()
        {
            this.StylesPool = new Dictionary<string, ICellStyle>();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Every row, cell, merge, freeze and column method works on this sheet. It is null until a
        /// caller assigns one, for example a sheet returned by CreateSheet or GetSheet.
        /// </summary>
        public ISheet ActiveSheet
        {
            get;
            set;
        }

        public bool IsXLSXFormat
        {
            get
            {
                // Compares the exact runtime type, so this is true only for a workbook created as
                // XSSFWorkbook.
                return this.Workbook.GetType().Equals(typeof (XSSFWorkbook));
            }
        }

        public string Path
        {
            get;
            private set;
        }

        /// <summary>
        /// Yields sheets lazily by index and re-reads NumberOfSheets on every step, so each step
        /// uses the count in effect when it runs.
        /// </summary>
        public IEnumerable<ISheet> Sheets
        {
            get
            {
                for (int i = 0; (i < this.Workbook.NumberOfSheets); i++)
                {
                    yield return this.Workbook.GetSheetAt(i);
                }
            }
        }

        /// <summary>
        /// Coordinates are zero-based. Both accessors go through GetCell, so reading a cell that
        /// does not exist creates it, and that blank cell reads back as null.
        /// </summary>
        public object this[int row, int column]
        {
            get
            {
                return this[this.GetCell(row, column)];
            }
            set
            {
                this[this.GetCell(row, column)] = value;
            }
        }

        public object this[ICell cell]
        {
            get {
                if (cell == null)
                {
                    throw new ArgumentNullException(nameof(cell));
                }

                // A formula cell is read by its cached result type, so the value is the one last
                // computed, not the formula text.
                var cellType = (cell.CellType == CellType.Formula) ? cell.CachedFormulaResultType :
                        cell.CellType;

                switch (cellType)
                {
                    case CellType.Boolean:

                        return cell.BooleanCellValue;

                    case CellType.Numeric:

                        return cell.NumericCellValue;

                    case CellType.String:

                        // Text is trimmed, and whitespace-only text is returned as null, the same
                        // as a blank cell.
                        string textValue = cell.StringCellValue.Trim();

                        if (textValue.Length == 0)
                        {
                            return null;
                        }
                        else
                        {
                            return textValue;
                        }

                    case CellType.Error:

                        throw new InvalidOperationException();

                    // Blank cells and any other type end here and read as null.
                    default:

                        return null;
                }
            }
            set {
                if (cell == null)
                {
                    throw new ArgumentNullException(nameof(cell));
                }

                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                // Each type is tested in order and the first match wins. A null value throws
                // instead of clearing the cell.
                if (value is bool)
                {
                    cell.SetCellValue((bool) value);

                    return;
                }

                if (value is DateTime)
                {
                    cell.SetCellValue((DateTime) value);

                    return;
                }

                if (value is string)
                {
                    cell.SetCellValue(((string) value).Trim());

                    return;
                }

                // Any value whose string form parses as a double under the current culture is
                // stored as a number. This check runs before the char check, so a char such as '7'
                // is stored as the number 7, and only non-numeric chars reach the text branch.
                if (double.TryParse(value.ToString(), out double doubleValue))
                {
                    cell.SetCellValue(doubleValue);

                    return;
                }

                if (value is char)
                {
                    cell.SetCellValue(value.ToString());

                    return;
                }

                if (value is IxdaTor.Util.Rate)
                {
                    cell.SetCellValue(((IxdaTor.Util.Rate) value).Value);

                    return;
                }

                // Values of any other type whose string form does not parse as a number end here.
                throw new InvalidOperationException();
            }
        }

        #endregion

        #region Public methods
        //////////////////////////////////////////////////////////////////////////////
        #region ISheet methods
        //////////////////////////////////////////////////////////////////////////////
        public static void SetCellStyle(ICell cell, ICellStyle cellStyle)
        {
            if (cell == null)
            {
                throw new ArgumentNullException(nameof(cell));
            }

            // A null style is passed on as given.
            cell.CellStyle = cellStyle;
        }

        public void AutoSizeColumn(int column)
        {
            this.AutoSizeColumn(column, false);
        }

        public void AutoSizeColumn(int column, bool useMergedCells)
        {
            this.ActiveSheet.AutoSizeColumn(column, useMergedCells);
            // After NPOI fits the column to its content, the width grows by ten percent and is
            // truncated to an integer: a fitted width of 2000 becomes 2200.
            this.ActiveSheet.SetColumnWidth(column, (int) (ActiveSheet.GetColumnWidth(column) * 1.10));
        }

        public ISheet CreateSheet(string name)
        {
            return this.Workbook.CreateSheet(name);
        }

        public void FreezeRow(int row)
        {
            // Freezes the rows above the given index, with no frozen columns, and starts the lower
            // pane at that row. FreezeRow(1) keeps the first row in view.
            this.ActiveSheet.CreateFreezePane(0, row, 0, row);
        }

        public ICell GetCell(int row, int column)
        {
            // Reuses the existing cell or creates one, and GetRow creates the row too if it is
            // missing.
            return this.GetRow(row).GetCell(column) ?? GetRow(row).CreateCell(column);
        }

        public ICellStyle GetCellStyle(bool fontBold, IndexedColors fontColor, short fontSize, IndexedColors backgroundColor,
                bool wrapText)
        {
            if (fontColor == null)
            {
                throw new ArgumentNullException(nameof(fontColor));
            }

            if (backgroundColor == null)
            {
                throw new ArgumentNullException(nameof(backgroundColor));
            }

            // The cache key joins the five settings with tabs in the invariant culture. For
            // example, bold, color index 10, size 12, background index 9 and no wrap give
            // "True\t10\t12\t9\tFalse", and equal settings always get the same style object.
            var key = string.Join("\t", new string[] {
                    fontBold.ToString(CultureInfo.InvariantCulture),
                    fontColor.Index.ToString(CultureInfo.InvariantCulture),
                    fontSize.ToString(CultureInfo.InvariantCulture),
                    backgroundColor.Index.ToString(CultureInfo.InvariantCulture),
                    wrapText.ToString(CultureInfo.InvariantCulture) });

            if (!this.StylesPool.ContainsKey(key))
            {
                var style = Workbook.CreateCellStyle();
                var font = Workbook.CreateFont();

                // A size of zero or less takes the height of the workbook's default font; a new
                // .xlsx font of this NPOI is 0.55 pt high.
                font.FontHeightInPoints = fontSize > 0 ? fontSize : Workbook.GetFontAt(0).FontHeightInPoints;

                if (fontBold)
                {
                    font.Boldweight = (short) FontBoldWeight.Bold;
                }

                // A font color equal to Automatic leaves the font color unset.
                if (fontColor.Index != IndexedColors.Automatic.Index)
                {
                    font.Color = fontColor.Index;
                }

                style.SetFont(font);
                style.WrapText = wrapText;

                // A background equal to Automatic leaves the cell without a fill. Any other color
                // is applied as a solid foreground fill.
                if (backgroundColor.Index != IndexedColors.Automatic.Index)
                {
                    style.FillForegroundColor = backgroundColor.Index;
                    style.FillPattern = FillPattern.SolidForeground;
                }

                this.StylesPool.Add(key, style);
            }

            return this.StylesPool[key];
        }

        public IRow GetRow(int row)
        {
            // Creates the row when it is absent, so callers always get a row object.
            return this.ActiveSheet.GetRow(row) ?? this.ActiveSheet.CreateRow(row);
        }

        public ISheet GetSheet(string name)
        {
            return this.Workbook.GetSheet(name);
        }

        public void Merge(int row1, int column1, int row2, int column2)
        {
            // CellRangeAddress takes first row, last row, first column and last column, so the
            // arguments are reordered here.
            this.ActiveSheet.AddMergedRegion(new CellRangeAddress(row1, row2, column1, column2));
        }

        public void RemoveRows(int firstRow, int lastRow)
        {
            // Every index in the range goes through GetRow, which creates missing rows, so each
            // index has a row object to remove.
            for (var i = lastRow; i >= firstRow; i--)
            {
                this.ActiveSheet.RemoveRow(this.GetRow(i));
            }
        }
        //////////////////////////////////////////////////////////////////////////////
        #endregion

        public void Save(string path)
        {
            // FileMode.Create replaces any existing file at the path. The same workbook can be
            // saved to several paths.
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                this.Workbook.Write(stream);
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        #region ISheet methods
        ////////////////////////////////////////////////////////////////////////////////
        public void SetCellStyle(int row, int column, ICellStyle cellStyle)
        {
            SetCellStyle(this.GetCell(row, column), cellStyle);
        }

        public void SetRowStyle(int row, ICellStyle style)
        {
            // Assigns the style to the row itself, creating the row if it is absent.
            this.GetRow(row).RowStyle = style;
        }
        #endregion
        #endregion

        #region Private member variables

        /// <summary>
        /// Holds one entry per settings key built by GetCellStyle. The styles belong to this
        /// workbook, and entries are never removed.
        /// </summary>
        private readonly IDictionary<string, ICellStyle> StylesPool;

        private readonly IWorkbook Workbook;

        #endregion
    }
}

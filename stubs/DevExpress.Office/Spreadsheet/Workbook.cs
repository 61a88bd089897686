// Stand-in for the DevExpress Spreadsheet document API, written for this project: an in-memory workbook
// (cells, values, formats, merges, sizes, links, data bars, protection) that SpreadsheetControl shows and
// prints, and that NpoiExport writes to XLSX, CSV and text files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// Each Worksheet stores cells in a dictionary keyed by the row shifted left 16 bits and OR'd
    /// with the column. A CellData is created only when a cell is written, and each new key widens
    /// a cached used-range box. DeleteCells marks that box dirty, so GetUsedRange rescans the keys.
    /// A cell with no format of its own shows its row's format, and EnsureFmt clones that row
    /// format into the cell on its first write. Events on Workbook let a control that shows it
    /// handle selection, scrolling and changes.
    /// </summary>
    public enum DocumentFormat { Undefined, Xlsx, Xls, Xlsm, Csv, Text }
    public enum BorderLineStyle { None, Thin, Medium, Dashed, Dotted, Thick, Double, Hair, MediumDashed, DashDot, MediumDashDot, DashDotDot, MediumDashDotDot, SlantDashDot }
    public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right, Fill, Justify, CenterContinuous, Distributed }
    public enum SpreadsheetVerticalAlignment { Top, Center, Bottom, Justify, Distributed }
    public enum PatternType { None, Solid, MediumGray, DarkGray, LightGray, DarkHorizontal, DarkVertical, DarkDown, DarkUp, DarkGrid, DarkTrellis, LightHorizontal, LightVertical, LightDown, LightUp, LightGrid, LightTrellis, Gray125, Gray0625 }
    public enum FillType { Pattern, Gradient }
    public enum DeleteMode { ShiftCellsUp, ShiftCellsLeft, EntireRow, EntireColumn }
    public enum ConditionalFormattingValueType { Number, Percent, Formula, Percentile, MinMax, Auto }

    [Flags]
    public enum WorksheetProtectionPermissions
    {
        Default = 0, Objects = 1, Scenarios = 2, FormatCells = 4, FormatColumns = 8, FormatRows = 16, InsertColumns = 32,
        InsertRows = 64, InsertHyperlinks = 128, DeleteColumns = 256, DeleteRows = 512, SelectLockedCells = 1024, Sort = 2048,
        AutoFilter = 4096, PivotTables = 8192, SelectUnlockedCells = 16384
    }

    public enum BuiltInStyleId
    {
        Normal, Comma, Comma0, Currency, Currency0, Percent, Hyperlink, FollowedHyperlink, Note, WarningText, Emphasis1, Emphasis2,
        Emphasis3, Title, Heading1, Heading2, Heading3, Heading4, Input, Output, Calculation, CheckCell, LinkedCell, Total, Good, Bad,
        Neutral, Accent1, Accent1_20percent, Accent1_40percent, Accent1_60percent, Accent2, Accent2_20percent, Accent2_40percent,
        Accent2_60percent, Accent3, Accent3_20percent, Accent3_40percent, Accent3_60percent, Accent4, Accent4_20percent,
        Accent4_40percent, Accent4_60percent, Accent5, Accent5_20percent, Accent5_40percent, Accent5_60percent, Accent6,
        Accent6_20percent, Accent6_40percent, Accent6_60percent, ExplanatoryText
    }

    /// <summary>A cell value: empty, number, boolean, text or date (kept as an OLE automation date number).</summary>
    public class CellValue
    {
        internal enum Kind { Empty, Numeric, Boolean, Text, DateTime }
        internal readonly Kind ValueKind;
        readonly double number;
        readonly string text;

        internal CellValue(Kind kind, double number, string text)
        {
            ValueKind = kind;
            this.number = number;
            this.text = text;
        }

        public static readonly CellValue Empty = new CellValue(Kind.Empty, 0, null);
        public static ICellValueConverter DefaultConverter { get; } = new DefaultCellValueConverter();

        public bool IsEmpty => ValueKind == Kind.Empty;
        public bool IsNumeric => ValueKind == Kind.Numeric || ValueKind == Kind.DateTime;
        public bool IsBoolean => ValueKind == Kind.Boolean;
        public bool IsText => ValueKind == Kind.Text;
        public bool IsDateTime => ValueKind == Kind.DateTime;
        public double NumericValue => ValueKind == Kind.Text ? 0 : number;
        public bool BooleanValue => ValueKind == Kind.Boolean && number != 0;
        public DateTime DateTimeValue => IsNumeric ? DateTime.FromOADate(number) : DateTime.MinValue;
        public string TextValue => text;

        public static CellValue FromNumber(double value) => new CellValue(Kind.Numeric, value, null);
        public static CellValue FromDateTime(DateTime value) => new CellValue(Kind.DateTime, value.ToOADate(), null);

        public static implicit operator CellValue(string value) => value == null ? Empty : new CellValue(Kind.Text, 0, value);
        public static implicit operator CellValue(double value) => FromNumber(value);
        public static implicit operator CellValue(int value) => FromNumber(value);
        public static implicit operator CellValue(bool value) => new CellValue(Kind.Boolean, value ? 1 : 0, null);
        public static implicit operator CellValue(DateTime value) => FromDateTime(value);

        public override string ToString() => IsText ? text : NumberFormatter.Format(this, "");
    }

    public interface ICellValueConverter
    {
        CellValue TryConvertFromObject(object value);
    }

    class DefaultCellValueConverter : ICellValueConverter
    {
        public CellValue TryConvertFromObject(object value)
        {
            switch (value)
            {
                case null: return CellValue.Empty;
                case CellValue v: return v;
                case string s: return s;
                case bool b: return b;
                case DateTime d: return d;
                case TimeSpan t: return t.TotalDays;
                case char c: return c.ToString();
                case Enum e: return e.ToString();
                case IConvertible c when c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal:
                    return Convert.ToDouble(value);
                default: return value.ToString();
            }
        }
    }

    /// <summary>Cell format: font, fill, borders (top, right, bottom, left), alignment and number format.</summary>
    internal class Fmt
    {
        public string FontName;
        public double? FontSize;
        public bool Bold, Italic, Underline;
        public Color FontColor = Color.Empty, Back = Color.Empty, PatternColor = Color.Empty;
        public PatternType Pattern;
        public FillType FillType;
        public BorderLineStyle[] Line = new BorderLineStyle[4];
        public Color[] LineColor = new Color[4];
        public SpreadsheetHorizontalAlignment H;
        public SpreadsheetVerticalAlignment V = SpreadsheetVerticalAlignment.Bottom;
        public bool Wrap;
        public string NumberFormat = "";

        public Fmt Clone()
        {
            var f = (Fmt)MemberwiseClone();
            f.Line = (BorderLineStyle[])Line.Clone();
            f.LineColor = (Color[])LineColor.Clone();
            return f;
        }

        public string Key => string.Join("|", FontName, FontSize, Bold, Italic, Underline, FontColor.ToArgb(), Back.ToArgb(), PatternColor.ToArgb(),
            Pattern, string.Join(",", Line), string.Join(",", LineColor.Select(c => c.ToArgb())), H, V, Wrap, NumberFormat);
    }

    internal class CellData
    {
        public CellValue Value = CellValue.Empty;
        public Fmt Fmt;
        public object Tag;
    }

    public class Workbook
    {
        internal readonly Dictionary<BuiltInStyleId, Style> styles = new Dictionary<BuiltInStyleId, Style>();
        /// <summary>The selection of the control that shows this workbook, for the clipboard.</summary>
        internal Func<Range> Selection;
        internal event Action<Range> SelectRequested;
        internal event Action<Worksheet, int, int> ScrollRequested;
        internal event Action Changed;

        public Workbook()
        {
            Worksheets = new WorksheetCollection(this);
            Styles = new StyleCollection(this);
            Clipboard = new WorkbookClipboard(this);
            Worksheets.Add("Sheet1");
        }

        public WorksheetCollection Worksheets { get; }
        public StyleCollection Styles { get; }
        public DocumentSettings DocumentSettings { get; } = new DocumentSettings();
        public WorkbookClipboard Clipboard { get; }
        internal Fmt NormalFmt => Styles[BuiltInStyleId.Normal].Fmt;

        public void SaveDocument(string fileName, DocumentFormat format) => NpoiExport.Save(this, fileName, format);

        internal void RequestSelect(Range range) => SelectRequested?.Invoke(range);
        internal void RequestScroll(Worksheet sheet, int row, int column) => ScrollRequested?.Invoke(sheet, row, column);
        internal void OnChanged() => Changed?.Invoke();
    }

    public class DocumentSettings
    {
        public CalculationOptions Calculation { get; } = new CalculationOptions();
    }

    public class CalculationOptions
    {
        public bool Use1904DateSystem { get; set; }
    }

    public class WorkbookClipboard
    {
        readonly Workbook workbook;
        internal WorkbookClipboard(Workbook workbook) => this.workbook = workbook;

        /// <summary>Copies the selected cells as tab-separated display texts.</summary>
        public void Copy()
        {
            var range = workbook.Selection?.Invoke();
            if (range == null)
                return;
            var text = string.Join(Environment.NewLine, Enumerable.Range(range.TopRowIndex, range.RowCount)
                .Select(r => string.Join("\t", Enumerable.Range(range.LeftColumnIndex, range.ColumnCount).Select(c => range.Worksheet.Cells[r, c].DisplayText))));
            if (text.Length > 0)
                System.Windows.Forms.Clipboard.SetText(text);
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly Workbook workbook;
        readonly List<Worksheet> list = new List<Worksheet>();
        internal WorksheetCollection(Workbook workbook) => this.workbook = workbook;

        public Worksheet this[int index] => list[index];
        public Worksheet this[string name] => list.FirstOrDefault(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase));
        public int Count => list.Count;
        /// <summary>
        /// This is always the first sheet and cannot be set here, unlike DevExpress, where
        /// ActiveWorksheet can be set to any sheet of the collection.
        /// </summary>
        public Worksheet ActiveWorksheet => list[0];

        public Worksheet Add(string name)
        {
            var sheet = new Worksheet(workbook, list.Count, name);
            list.Add(sheet);
            return sheet;
        }

        public IEnumerator<Worksheet> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Style
    {
        internal readonly Fmt Fmt;

        internal Style(string name, Fmt fmt)
        {
            Name = name;
            Fmt = fmt;
            Font = new SpreadsheetFont(() => Fmt, a => a(Fmt), () => Fmt);
        }

        public string Name { get; }
        public SpreadsheetFont Font { get; }
    }

    public class StyleCollection
    {
        readonly Workbook workbook;
        internal StyleCollection(Workbook workbook) => this.workbook = workbook;

        public Style this[BuiltInStyleId id]
        {
            get
            {
                if (!workbook.styles.TryGetValue(id, out var style))
                {
                    var size = id == BuiltInStyleId.Title ? 18 : id == BuiltInStyleId.Heading1 ? 15 : id == BuiltInStyleId.Heading2 ? 13 : 11;
                    // Built-in styles are made on first use with Calibri, a size and bold only.
                    // Styles such as Good, Bad, Note or the Accent styles therefore get no fill,
                    // font color or border here, unlike DevExpress and Excel, where they have
                    // them.
                    style = new Style(id.ToString(), new Fmt { FontName = "Calibri", FontSize = size, Bold = id >= BuiltInStyleId.Title && id <= BuiltInStyleId.Heading4 || id == BuiltInStyleId.Total });
                    workbook.styles.Add(id, style);
                }
                return style;
            }
        }
    }

    public class Worksheet
    {
        public const int MaxRows = 1048576, MaxColumns = 16384;
        internal readonly Dictionary<long, CellData> data = new Dictionary<long, CellData>();
        internal readonly Dictionary<int, Fmt> rowFmt = new Dictionary<int, Fmt>();
        internal readonly Dictionary<int, double> columnChars = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> rowPoints = new Dictionary<int, double>();
        internal readonly List<Range> merges = new List<Range>();
        int minRow, minColumn, maxRow = -1, maxColumn = -1;
        bool boundsDirty;

        internal Worksheet(Workbook workbook, int index, string name)
        {
            Workbook = workbook;
            Index = index;
            Name = name;
            Cells = new CellCollection(this);
            Rows = new RowCollection(this);
            Columns = new ColumnCollection(this);
            Range = new RangeProvider(this);
        }

        public Workbook Workbook { get; }
        public int Index { get; }
        public string Name { get; set; }
        public CellCollection Cells { get; }
        public RowCollection Rows { get; }
        public ColumnCollection Columns { get; }
        public RangeProvider Range { get; }
        public CommentCollection Comments { get; } = new CommentCollection();
        public HyperlinkCollection Hyperlinks { get; } = new HyperlinkCollection();
        public ConditionalFormattingCollection ConditionalFormattings { get; } = new ConditionalFormattingCollection();
        public bool IsProtected => Password != null;
        internal string Password;
        public WorksheetProtectionPermissions ProtectionPermissions { get; private set; }
        /// <summary>Frozen rows and columns at the top and left; zero when none.</summary>
        internal int FrozenRows, FrozenColumns;

        internal static long Key(int row, int column) => ((long)row << 16) | (uint)column;

        internal CellData Get(int row, int column) => data.TryGetValue(Key(row, column), out var d) ? d : null;

        internal CellData Ensure(int row, int column)
        {
            var key = Key(row, column);
            if (!data.TryGetValue(key, out var d))
            {
                d = new CellData();
                data.Add(key, d);
                if (!boundsDirty)
                {
                    if (maxRow < 0) { minRow = maxRow = row; minColumn = maxColumn = column; }
                    minRow = Math.Min(minRow, row); maxRow = Math.Max(maxRow, row);
                    minColumn = Math.Min(minColumn, column); maxColumn = Math.Max(maxColumn, column);
                }
            }
            return d;
        }

        internal Fmt GetFmt(int row, int column) => Get(row, column)?.Fmt ?? (rowFmt.TryGetValue(row, out var f) ? f : null);

        internal Fmt EnsureFmt(int row, int column)
        {
            var d = Ensure(row, column);
            return d.Fmt ?? (d.Fmt = rowFmt.TryGetValue(row, out var f) ? f.Clone() : new Fmt());
        }

        /// <summary>The rectangle of all cells that hold a value or a format; A1 on an empty sheet.</summary>
        public Range GetUsedRange()
        {
            if (boundsDirty)
            {
                boundsDirty = false;
                maxRow = maxColumn = -1;
                foreach (var key in data.Keys)
                {
                    int r = (int)(key >> 16), c = (int)(key & 0xFFFF);
                    if (maxRow < 0) { minRow = maxRow = r; minColumn = maxColumn = c; }
                    minRow = Math.Min(minRow, r); maxRow = Math.Max(maxRow, r);
                    minColumn = Math.Min(minColumn, c); maxColumn = Math.Max(maxColumn, c);
                }
            }
            return maxRow < 0 ? new Range(this, 0, 0, 0, 0) : new Range(this, minColumn, minRow, maxColumn, maxRow);
        }

        public void MergeCells(Range range)
        {
            merges.RemoveAll(o => o.IntersectsWith(range));
            if (range.RowCount > 1 || range.ColumnCount > 1)
                merges.Add(new Range(this, range.LeftColumnIndex, range.TopRowIndex, range.RightColumnIndex, range.BottomRowIndex));
        }

        public void UnMergeCells(Range range) => merges.RemoveAll(o => o.IntersectsWith(range));

        /// <summary>Deletes whole rows (DeleteMode.EntireRow) and moves everything below them up.</summary>
        public void DeleteCells(Range range, DeleteMode mode)
        {
            // Only EntireRow is handled and other modes throw here, while DevExpress also shifts
            // cells up or left and deletes whole columns. Comments and data bar ranges keep their
            // rows here, unlike DevExpress, which moves them with the cells.
            if (mode != DeleteMode.EntireRow)
                throw new NotSupportedException("Only DeleteMode.EntireRow is supported.");
            int top = range.TopRowIndex, count = range.RowCount;
            int Shift(int r) => r > top + count - 1 ? r - count : r;
            var moved = data.Where(o => (int)(o.Key >> 16) < top || (int)(o.Key >> 16) >= top + count).ToList();
            data.Clear();
            foreach (var o in moved)
                data[Key(Shift((int)(o.Key >> 16)), (int)(o.Key & 0xFFFF))] = o.Value;
            ShiftRows(rowFmt, top, count);
            ShiftRows(rowPoints, top, count);
            for (var i = merges.Count - 1; i >= 0; i--)
            {
                var m = merges[i];
                int t = m.TopRowIndex >= top + count ? m.TopRowIndex - count : Math.Min(m.TopRowIndex, top);
                int b = m.BottomRowIndex >= top + count ? m.BottomRowIndex - count : Math.Min(m.BottomRowIndex, top - 1);
                if (b < t || b == t && m.ColumnCount == 1)
                    merges.RemoveAt(i);
                else
                    merges[i] = new Range(this, m.LeftColumnIndex, t, m.RightColumnIndex, b);
            }
            Hyperlinks.List.RemoveAll(o => o.Range.TopRowIndex >= top && o.Range.TopRowIndex < top + count);
            foreach (var h in Hyperlinks.List)
                h.Range = Cells[Shift(h.Range.TopRowIndex), h.Range.LeftColumnIndex];
            boundsDirty = true;
        }

        static void ShiftRows<T>(Dictionary<int, T> rows, int top, int count)
        {
            var moved = rows.Where(o => o.Key < top || o.Key >= top + count).ToList();
            rows.Clear();
            foreach (var o in moved)
                rows[o.Key >= top + count ? o.Key - count : o.Key] = o.Value;
        }

        /// <summary>Freezes rows 0 to rowOffset.</summary>
        public void FreezeRows(int rowOffset) => FreezePanes(rowOffset, -1);

        /// <summary>Freezes columns 0 to columnOffset.</summary>
        public void FreezeColumns(int columnOffset) => FreezePanes(-1, columnOffset);

        public void FreezePanes(int rowOffset, int columnOffset)
        {
            FrozenRows = rowOffset + 1;
            FrozenColumns = columnOffset + 1;
            Workbook.OnChanged();
        }

        public void UnfreezePanes() => FreezePanes(-1, -1);

        public void ScrollTo(int rowIndex, int columnIndex) => Workbook.RequestScroll(this, rowIndex, columnIndex);

        public void Protect(string password, WorksheetProtectionPermissions permissions)
        {
            Password = password ?? "";
            ProtectionPermissions = permissions;
        }

        public bool Unprotect(string password)
        {
            if (Password != null && Password != (password ?? ""))
                return false;
            Password = null;
            return true;
        }

        /// <summary>Width of a column in characters of the Normal style's digit.</summary>
        internal double ColumnChars(int column) => columnChars.TryGetValue(column, out var w) ? w : 8.43;

        internal double RowPoints(int row) => rowPoints.TryGetValue(row, out var h) ? h : Metrics.DefaultRowPoints(Workbook);
    }

    public class RangeProvider
    {
        readonly Worksheet sheet;
        internal RangeProvider(Worksheet sheet) => this.sheet = sheet;

        public Range FromLTRB(int leftColumn, int topRow, int rightColumn, int bottomRow) =>
            new Range(sheet, Math.Min(leftColumn, rightColumn), Math.Min(topRow, bottomRow), Math.Max(leftColumn, rightColumn), Math.Max(topRow, bottomRow));

        /// <summary>One range made of several areas, e.g. the cells of one report field.</summary>
        public Range Union(IEnumerable<Range> ranges) => Range.Union(sheet, ranges);
        public Range Union(params Range[] ranges) => Range.Union(sheet, ranges);
    }

    public class CellCollection : IEnumerable<Cell>
    {
        readonly Worksheet sheet;
        internal CellCollection(Worksheet sheet) => this.sheet = sheet;

        public Cell this[int rowIndex, int columnIndex] => new Cell(sheet, rowIndex, columnIndex);

        public IEnumerator<Cell> GetEnumerator() => sheet.GetUsedRange().ExistingCells.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RowCollection
    {
        readonly Worksheet sheet;
        internal RowCollection(Worksheet sheet) => this.sheet = sheet;

        public Row this[int index] => new Row(sheet, index);

        public void AutoFit(int firstRowIndex, int lastRowIndex) =>
            sheet.Range.FromLTRB(0, firstRowIndex, Worksheet.MaxColumns - 1, lastRowIndex).AutoFitRows();
    }

    public class ColumnCollection
    {
        readonly Worksheet sheet;
        internal ColumnCollection(Worksheet sheet) => this.sheet = sheet;

        public Column this[int index] => new Column(sheet, index);

        public void AutoFit(int firstColumnIndex, int lastColumnIndex) =>
            sheet.Range.FromLTRB(firstColumnIndex, 0, lastColumnIndex, Worksheet.MaxRows - 1).AutoFitColumns();
    }

    public class Comment
    {
        public Range Range { get; internal set; }
        public string Author { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>
    /// This collection has no Add, unlike the DevExpress one, which adds a comment for a range with
    /// an author and a text.
    /// </summary>
    public class CommentCollection : IEnumerable<Comment>
    {
        internal readonly List<Comment> List = new List<Comment>();

        public int Count => List.Count;
        public Comment this[int index] => List[index];
        public IList<Comment> GetComments(Range range) => List.Where(o => o.Range.IntersectsWith(range)).ToList();

        public IEnumerator<Comment> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Hyperlink
    {
        public Range Range { get; internal set; }
        public string Uri { get; set; }
        public bool IsExternal { get; set; }
        public string DisplayText { get; set; }
    }

    public class HyperlinkCollection : IEnumerable<Hyperlink>
    {
        internal readonly List<Hyperlink> List = new List<Hyperlink>();

        public int Count => List.Count;
        public Hyperlink this[int index] => List[index];

        /// <summary>Links the range to the uri and shows it in the hyperlink style; the display text replaces the
        /// value only where it differs from what the cell shows.</summary>
        public Hyperlink Add(Range range, string uri, bool isExternal, string displayText)
        {
            List.RemoveAll(o => o.Range.IntersectsWith(range));
            var link = new Hyperlink { Range = range, Uri = uri, IsExternal = isExternal, DisplayText = displayText };
            List.Add(link);
            if (displayText != null && range[0].DisplayText != displayText)
                range[0].Value = displayText;
            range.Font.Color = Color.Blue;
            range.Font.UnderlineType = UnderlineType.Single;
            return link;
        }

        public Hyperlink GetHyperlink(int row, int column) => List.LastOrDefault(o => o.Range.Contains(row, column));

        public IEnumerator<Hyperlink> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum UnderlineType { None, Single, Double, SingleAccounting, DoubleAccounting }

    public class ConditionalFormattingValue
    {
        public ConditionalFormattingValueType ValueType { get; internal set; }
        public string Value { get; internal set; }
    }

    public class DataBarConditionalFormatting
    {
        public Range Range { get; internal set; }
        public ConditionalFormattingValue LowBound { get; internal set; }
        public ConditionalFormattingValue HighBound { get; internal set; }
        public Color Color { get; set; }
        public Color NegativeBarColor { get; set; } = Color.Red;
        public bool GradientFill { get; set; } = true;
        public int MinLength { get; set; } = 10;
        public int MaxLength { get; set; } = 90;

        /// <summary>The low and high bounds of the bars: a Number bound as given, Auto and MinMax from the values.</summary>
        internal (double Low, double High) Bounds()
        {
            var values = Range.Where(o => o.Value.IsNumeric).Select(o => o.Value.NumericValue).DefaultIfEmpty(0).ToList();
            double Bound(ConditionalFormattingValue v, double auto) =>
                v?.ValueType == ConditionalFormattingValueType.Number && double.TryParse(v.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : auto;
            // Only a Number bound is read from its value; an unparsable Number falls back. MinMax,
            // Percent, Percentile and Formula bounds all fall back like Auto, so the low end is at
            // most 0. For values 5 to 10 with MinMax bounds this gives 0 to 10, whereas Excel
            // draws from 5 to 10. Excel also works out Percent, Percentile and Formula bounds from
            // the values. An empty range gives 0 to 0.
            return (Bound(LowBound, Math.Min(0, values.Min())), Bound(HighBound, values.Max()));
        }
    }

    /// <summary>
    /// Only data bars can be added or enumerated here, unlike DevExpress, whose collection also
    /// holds rules such as color scales, icon sets and value rules.
    /// </summary>
    public class ConditionalFormattingCollection : IEnumerable<DataBarConditionalFormatting>
    {
        internal readonly List<DataBarConditionalFormatting> List = new List<DataBarConditionalFormatting>();

        public int Count => List.Count;

        public ConditionalFormattingValue CreateValue(ConditionalFormattingValueType valueType) => CreateValue(valueType, null);

        public ConditionalFormattingValue CreateValue(ConditionalFormattingValueType valueType, string value) =>
            new ConditionalFormattingValue { ValueType = valueType, Value = value };

        public DataBarConditionalFormatting AddDataBarConditionalFormatting(Range range, ConditionalFormattingValue lowBound, ConditionalFormattingValue highBound, Color color)
        {
            var item = new DataBarConditionalFormatting { Range = range, LowBound = lowBound, HighBound = highBound, Color = color };
            List.Add(item);
            return item;
        }

        public IEnumerator<DataBarConditionalFormatting> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

// Stand-in for the DevExpress Spreadsheet document API, written for this project: ranges and cells over the
// in-memory worksheet, their formatting objects, auto-fit measuring and display texts of values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    /// <summary>A rectangle of cells (or several, from Union); formatting set on it goes to every cell, whole rows
    /// keep it as a row format.</summary>
    public class Range : IEnumerable<Cell>
    {
        static readonly Fmt DefaultFmt = new Fmt();
        internal readonly Worksheet sheet;
        readonly int left, top, right, bottom;
        readonly List<Range> areas;

        internal Range(Worksheet sheet, int left, int top, int right, int bottom, List<Range> areas = null)
        {
            this.sheet = sheet;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            this.areas = areas;
        }

        internal static Range Union(Worksheet sheet, IEnumerable<Range> ranges)
        {
            var list = ranges.SelectMany(o => o.Areas).ToList();
            if (list.Count == 1)
                return list[0];
            return new Range(sheet, list.Min(o => o.left), list.Min(o => o.top), list.Max(o => o.right), list.Max(o => o.bottom), list);
        }

        internal IEnumerable<Range> Areas => areas ?? (IEnumerable<Range>)new[] { this };

        public Worksheet Worksheet => sheet;
        public int LeftColumnIndex => left;
        public int TopRowIndex => top;
        public int RightColumnIndex => right;
        public int BottomRowIndex => bottom;
        public int RowCount => bottom - top + 1;
        public int ColumnCount => right - left + 1;
        public string Name => GetReferenceA1();

        public Cell this[int index] => areas == null
            ? new Cell(sheet, top + index / ColumnCount, left + index % ColumnCount)
            : this.Skip(index).First();

        public Cell this[int rowOffset, int columnOffset] => new Cell(sheet, top + rowOffset, left + columnOffset);

        public CellValue Value
        {
            get => sheet.Get(top, left)?.Value ?? CellValue.Empty;
            set
            {
                foreach (var cell in this)
                    sheet.Ensure(cell.RowIndex, cell.ColumnIndex).Value = value ?? CellValue.Empty;
                sheet.Workbook.OnChanged();
            }
        }

        public string DisplayText => NumberFormatter.Format(Value, ReadFmt.NumberFormat, sheet.Workbook.DocumentSettings.Calculation.Use1904DateSystem);

        public string NumberFormat
        {
            get => ReadFmt.NumberFormat;
            set => Apply(f => f.NumberFormat = value ?? "");
        }

        public SpreadsheetFont Font => new SpreadsheetFont(() => ReadFmt, Apply, () => sheet.Workbook.NormalFmt);
        public Fill Fill => new Fill(this);
        public Borders Borders => new Borders(this);
        public Alignment Alignment => new Alignment(this);

        public Color FillColor
        {
            get => Fill.BackgroundColor;
            set => Fill.BackgroundColor = value;
        }

        public double ColumnWidthInCharacters
        {
            get => sheet.ColumnChars(left);
            set { for (var c = left; c <= right; c++) sheet.columnChars[c] = value; sheet.Workbook.OnChanged(); }
        }

        public double ColumnWidth
        {
            get => Metrics.CharsToPixels(sheet.Workbook, sheet.ColumnChars(left)) * 300 / 96.0;
            set => ColumnWidthInCharacters = Metrics.PixelsToChars(sheet.Workbook, value * 96 / 300.0);
        }

        public double RowHeight
        {
            get => sheet.RowPoints(top) * 300 / 72.0;
            set { for (var r = top; r <= bottom; r++) sheet.rowPoints[r] = value * 72 / 300.0; sheet.Workbook.OnChanged(); }
        }

        internal Fmt ReadFmt => sheet.GetFmt(top, left) ?? DefaultFmt;

        internal bool IsEntireRow => ColumnCount >= Worksheet.MaxColumns;

        internal bool Contains(int row, int column) => Areas.Any(a => row >= a.top && row <= a.bottom && column >= a.left && column <= a.right);

        internal bool IntersectsWith(Range other) =>
            Areas.Any(a => other.Areas.Any(b => a.left <= b.right && b.left <= a.right && a.top <= b.bottom && b.top <= a.bottom));

        /// <summary>Changes the format of every cell of the range.</summary>
        internal void Apply(Action<Fmt> change)
        {
            foreach (var area in Areas)
            {
                if (area.IsEntireRow)
                {
                    for (var r = area.top; r <= area.bottom; r++)
                    {
                        if (!sheet.rowFmt.TryGetValue(r, out var f))
                            sheet.rowFmt[r] = f = new Fmt();
                        change(f);
                    }
                    foreach (var cell in area.ExistingCells)
                        change(sheet.EnsureFmt(cell.RowIndex, cell.ColumnIndex));
                }
                else
                    for (var r = area.top; r <= area.bottom; r++)
                        for (var c = area.left; c <= area.right; c++)
                            change(sheet.EnsureFmt(r, c));
            }
            sheet.Workbook.OnChanged();
        }

        /// <summary>The cells of the range that hold a value or a format, row by row.</summary>
        public IEnumerable<Cell> ExistingCells
        {
            get
            {
                var list = new List<Cell>();
                foreach (var a in Areas)
                {
                    if ((long)a.RowCount * a.ColumnCount > sheet.data.Count)
                        list.AddRange(sheet.data.Keys.Select(k => ((int)(k >> 16), (int)(k & 0xFFFF)))
                            .Where(o => o.Item1 >= a.top && o.Item1 <= a.bottom && o.Item2 >= a.left && o.Item2 <= a.right)
                            .OrderBy(o => o.Item1).ThenBy(o => o.Item2).Select(o => new Cell(sheet, o.Item1, o.Item2)));
                    else
                        for (var r = a.top; r <= a.bottom; r++)
                            for (var c = a.left; c <= a.right; c++)
                                if (sheet.data.ContainsKey(Worksheet.Key(r, c)))
                                    list.Add(new Cell(sheet, r, c));
                }
                return list;
            }
        }

        public bool IsMerged => sheet.merges.Any(o => o.IntersectsWith(this));

        public IList<Range> GetMergedRanges() => sheet.merges.Where(o => o.IntersectsWith(this)).ToList();

        public void Merge() => sheet.MergeCells(this);

        public void UnMerge() => sheet.UnMergeCells(this);

        public void Select() => sheet.Workbook.RequestSelect(this);

        public void Clear()
        {
            foreach (var cell in ExistingCells)
                sheet.data.Remove(Worksheet.Key(cell.RowIndex, cell.ColumnIndex));
            sheet.Workbook.OnChanged();
        }

        /// <summary>Widens each column to its widest text; columns without texts and merged cells over several
        /// columns are left out.</summary>
        public void AutoFitColumns()
        {
            foreach (var group in ExistingCells.Where(o => !sheet.merges.Any(m => m.ColumnCount > 1 && m.Contains(o.RowIndex, o.ColumnIndex)))
                .GroupBy(o => o.ColumnIndex))
            {
                var width = group.Select(o => o.DisplayText).Any(t => t.Length > 0)
                    ? group.Where(o => o.DisplayText.Length > 0).Max(o => Metrics.Measure(o.DisplayText, Metrics.GetFont(sheet.Workbook, o.ReadFmt), 0).Width)
                    : 0;
                if (width > 0)
                    sheet.columnChars[group.Key] = Math.Round(Metrics.PixelsToChars(sheet.Workbook, width * 1.04 + 4), 2);
            }
            sheet.Workbook.OnChanged();
        }

        /// <summary>Sets each row with cells to the height of its tallest text (wrapped texts at their column width),
        /// never below the default height; merged cells over several rows are left out.</summary>
        public void AutoFitRows()
        {
            foreach (var group in ExistingCells.Where(o => !sheet.merges.Any(m => m.RowCount > 1 && m.Contains(o.RowIndex, o.ColumnIndex)))
                .GroupBy(o => o.RowIndex))
            {
                var height = group.Max(o =>
                {
                    var f = o.ReadFmt;
                    var width = f.Wrap ? Metrics.CharsToPixels(sheet.Workbook, sheet.ColumnChars(o.ColumnIndex)) - 3 : 0;
                    return Metrics.Measure(o.DisplayText.Length == 0 ? "0" : o.DisplayText, Metrics.GetFont(sheet.Workbook, f), width).Height + 4;
                });
                sheet.rowPoints[group.Key] = Math.Max(Metrics.DefaultRowPoints(sheet.Workbook), Math.Ceiling(height * 72 / 96.0 * 4) / 4);
            }
            sheet.Workbook.OnChanged();
        }

        public string GetReferenceA1() => Metrics.ColumnName(left) + (top + 1) + (RowCount > 1 || ColumnCount > 1 ? ":" + Metrics.ColumnName(right) + (bottom + 1) : "");

        public IEnumerator<Cell> GetEnumerator()
        {
            foreach (var a in Areas)
                for (var r = a.top; r <= a.bottom; r++)
                    for (var c = a.left; c <= a.right; c++)
                        yield return new Cell(sheet, r, c);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => GetReferenceA1();
    }

    public class Cell : Range
    {
        internal Cell(Worksheet sheet, int row, int column) : base(sheet, column, row, column, row) { }

        public int RowIndex => TopRowIndex;
        public int ColumnIndex => LeftColumnIndex;

        public object Tag
        {
            get => sheet.Get(RowIndex, ColumnIndex)?.Tag;
            set => sheet.Ensure(RowIndex, ColumnIndex).Tag = value;
        }
    }

    public class Row : Range
    {
        internal Row(Worksheet sheet, int index) : base(sheet, 0, index, Worksheet.MaxColumns - 1, index) { }

        public int Index => TopRowIndex;

        /// <summary>Height in document units (1/300 inch).</summary>
        public double Height
        {
            get => RowHeight;
            set => RowHeight = value;
        }
    }

    public class Column : Range
    {
        internal Column(Worksheet sheet, int index) : base(sheet, index, 0, index, Worksheet.MaxRows - 1) { }

        public int Index => LeftColumnIndex;

        /// <summary>Width in document units (1/300 inch).</summary>
        public double Width
        {
            get => ColumnWidth;
            set => ColumnWidth = value;
        }

        public double WidthInCharacters
        {
            get => ColumnWidthInCharacters;
            set => ColumnWidthInCharacters = value;
        }
    }

    public class SpreadsheetFont
    {
        readonly Func<Fmt> read;
        readonly Action<Action<Fmt>> write;
        readonly Func<Fmt> normal;

        internal SpreadsheetFont(Func<Fmt> read, Action<Action<Fmt>> write, Func<Fmt> normal)
        {
            this.read = read;
            this.write = write;
            this.normal = normal;
        }

        public string Name
        {
            get => read().FontName ?? normal().FontName;
            set => write(f => f.FontName = value);
        }

        public double Size
        {
            get => read().FontSize ?? normal().FontSize ?? 11;
            set => write(f => f.FontSize = value);
        }

        public bool Bold
        {
            get => read().Bold;
            set => write(f => f.Bold = value);
        }

        public bool Italic
        {
            get => read().Italic;
            set => write(f => f.Italic = value);
        }

        public UnderlineType UnderlineType
        {
            get => read().Underline ? UnderlineType.Single : UnderlineType.None;
            set => write(f => f.Underline = value != UnderlineType.None);
        }

        public Color Color
        {
            get => read().FontColor;
            set => write(f => f.FontColor = value);
        }
    }

    public class Fill
    {
        readonly Range range;
        internal Fill(Range range) => this.range = range;

        /// <summary>An empty color removes the fill; any other color makes an unfilled cell solid.</summary>
        public Color BackgroundColor
        {
            get => range.ReadFmt.Pattern == PatternType.None ? Color.Empty : range.ReadFmt.Back;
            set => range.Apply(f =>
            {
                f.Back = value;
                if (value.IsEmpty)
                    f.Pattern = PatternType.None;
                else if (f.Pattern == PatternType.None)
                    f.Pattern = PatternType.Solid;
            });
        }

        public Color PatternColor
        {
            get => range.ReadFmt.PatternColor;
            set => range.Apply(f => f.PatternColor = value);
        }

        public PatternType PatternType
        {
            get => range.ReadFmt.Pattern;
            set => range.Apply(f => f.Pattern = value);
        }

        public FillType FillType
        {
            get => range.ReadFmt.FillType;
            set => range.Apply(f => f.FillType = value);
        }
    }

    public class Borders
    {
        readonly Range range;
        internal Borders(Range range) => this.range = range;

        public Border TopBorder => new Border(range, 0);
        public Border RightBorder => new Border(range, 1);
        public Border BottomBorder => new Border(range, 2);
        public Border LeftBorder => new Border(range, 3);

        public void SetAllBorders(Color color, BorderLineStyle style)
        {
            for (var side = 0; side < 4; side++)
            {
                var border = new Border(range, side);
                border.LineStyle = style;
                border.Color = color;
            }
        }
    }

    /// <summary>One outer edge of a range: top, right, bottom or left (0 to 3).</summary>
    public class Border
    {
        readonly Range edge;
        readonly int side;

        internal Border(Range range, int side)
        {
            this.side = side;
            var ws = range.Worksheet;
            edge = side == 0 ? ws.Range.FromLTRB(range.LeftColumnIndex, range.TopRowIndex, range.RightColumnIndex, range.TopRowIndex)
                : side == 1 ? ws.Range.FromLTRB(range.RightColumnIndex, range.TopRowIndex, range.RightColumnIndex, range.BottomRowIndex)
                : side == 2 ? ws.Range.FromLTRB(range.LeftColumnIndex, range.BottomRowIndex, range.RightColumnIndex, range.BottomRowIndex)
                : ws.Range.FromLTRB(range.LeftColumnIndex, range.TopRowIndex, range.LeftColumnIndex, range.BottomRowIndex);
        }

        public BorderLineStyle LineStyle
        {
            get => edge.ReadFmt.Line[side];
            set => edge.Apply(f => f.Line[side] = value);
        }

        public Color Color
        {
            get => edge.ReadFmt.LineColor[side];
            set => edge.Apply(f => f.LineColor[side] = value);
        }
    }

    public class Alignment
    {
        readonly Range range;
        internal Alignment(Range range) => this.range = range;

        public SpreadsheetHorizontalAlignment Horizontal
        {
            get => range.ReadFmt.H;
            set => range.Apply(f => f.H = value);
        }

        public SpreadsheetVerticalAlignment Vertical
        {
            get => range.ReadFmt.V;
            set => range.Apply(f => f.V = value);
        }

        public bool WrapText
        {
            get => range.ReadFmt.Wrap;
            set => range.Apply(f => f.Wrap = value);
        }
    }

    /// <summary>Text measuring at 96 dpi for auto-fit, column widths and drawing.</summary>
    internal static class Metrics
    {
        static readonly Graphics graphics = Graphics.FromImage(new Bitmap(1, 1));
        static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

        static Metrics()
        {
            graphics.PageUnit = GraphicsUnit.Pixel;
            // Unhinted text keeps its width at every scale, so fitted columns also fit when printed.
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        }

        internal static Font GetFont(Workbook workbook, Fmt f)
        {
            var normal = workbook.NormalFmt;
            var name = f.FontName ?? normal.FontName;
            var size = (float)(f.FontSize ?? normal.FontSize ?? 11);
            var style = (f.Bold ? FontStyle.Bold : 0) | (f.Italic ? FontStyle.Italic : 0) | (f.Underline ? FontStyle.Underline : 0);
            var key = name + "|" + size + "|" + style;
            lock (fonts)
            {
                if (!fonts.TryGetValue(key, out var font))
                    fonts[key] = font = new Font(name, Math.Max(1, size), style, GraphicsUnit.Point);
                return font;
            }
        }

        internal static SizeF Measure(string text, Font font, int width)
        {
            lock (graphics)
                return width > 0 ? graphics.MeasureString(text, font, width) : graphics.MeasureString(text, font);
        }

        static float DigitWidth(Workbook workbook)
        {
            var font = GetFont(workbook, workbook.NormalFmt);
            lock (graphics)
                return graphics.MeasureString("0000000000", font, PointF.Empty, StringFormat.GenericTypographic).Width / 10;
        }

        internal static int CharsToPixels(Workbook workbook, double chars) => chars <= 0 ? 0 : (int)Math.Round(chars * DigitWidth(workbook)) + 5;

        internal static double PixelsToChars(Workbook workbook, double pixels) => Math.Max(0, (pixels - 5) / DigitWidth(workbook));

        internal static double DefaultRowPoints(Workbook workbook) =>
            Math.Ceiling((GetFont(workbook, workbook.NormalFmt).GetHeight(96) + 4) * 72 / 96.0 * 4) / 4;

        internal static int PointsToPixels(double points) => (int)Math.Round(points * 96 / 72);

        internal static string ColumnName(int column)
        {
            var name = "";
            for (column++; column > 0; column = (column - 1) / 26)
                name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }
    }

    /// <summary>Display texts of values under Excel number formats, through NPOI's formatter.</summary>
    internal static class NumberFormatter
    {
        internal static string Format(CellValue value, string format, bool use1904 = false)
        {
            switch (value.ValueKind)
            {
                case CellValue.Kind.Empty: return "";
                case CellValue.Kind.Boolean: return value.BooleanValue ? "TRUE" : "FALSE";
                case CellValue.Kind.Text: return value.TextValue;
            }
            var number = value.NumericValue;
            if (string.IsNullOrEmpty(format) || format.Equals("General", StringComparison.OrdinalIgnoreCase))
            {
                if (value.IsDateTime)
                {
                    var date = value.DateTimeValue;
                    return date.TimeOfDay == TimeSpan.Zero ? date.ToString("d") : date.Date == DateTime.FromOADate(0) ? date.ToString("t") : date.ToString("g");
                }
                return number.ToString("G10", CultureInfo.CurrentCulture);
            }
            // A section of quoted text only (as in "Yes";"Yes";"No") shows that text.
            var sections = SplitSections(format);
            var section = sections.Count > 2 && number == 0 ? sections[2] : sections.Count > 1 && number < 0 ? sections[1] : sections[0];
            if (section.Length > 0 && Unquoted(section).IndexOfAny("0#?@yYmMdDhHsS".ToCharArray()) < 0)
                return section.Replace("\"", "").Replace("\\", "");
            // NPOI reads the letters of a quoted text in a date format as date parts, and serial 0 as
            // 31 December 1899 where a spreadsheet shows day 0 (as in d "d" hh:mm for a duration under a
            // day): the quoted texts and such a day are written here, the other parts by NPOI.
            if (section.Contains("\"") && Unquoted(section).IndexOfAny("dDyYhHsS".ToCharArray()) >= 0)
                return string.Concat(System.Text.RegularExpressions.Regex.Split(section, "(\"[^\"]*\")").Where(p => p.Length > 0).Select(p =>
                    p[0] == '"' ? p.Trim('"')
                    : number >= 0 && number < 1 && System.Text.RegularExpressions.Regex.IsMatch(p, @"^\s*d{1,2}\s*$") ? p.Replace('d', '0')
                    : Format(value, p, use1904)));
            try
            {
                return new NPOI.SS.UserModel.DataFormatter(CultureInfo.CurrentCulture).FormatRawCellContents(number, 164, format, use1904);
            }
            catch (Exception)
            {
                return number.ToString("G10", CultureInfo.CurrentCulture);
            }
        }

        static List<string> SplitSections(string format)
        {
            var list = new List<string>();
            var start = 0;
            var quoted = false;
            for (var i = 0; i < format.Length; i++)
                if (format[i] == '"')
                    quoted = !quoted;
                else if (format[i] == ';' && !quoted)
                {
                    list.Add(format.Substring(start, i - start));
                    start = i + 1;
                }
            list.Add(format.Substring(start));
            return list;
        }

        static string Unquoted(string section) => System.Text.RegularExpressions.Regex.Replace(section, "\"[^\"]*\"", "");
    }
}

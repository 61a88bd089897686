// Stand-in for the DevExpress SpreadsheetControl, written for this project: shows the active worksheet of a
// Spreadsheet.Workbook as a grid drawn from the workbook (fills, patterns, borders, merges, data bars, frozen
// panes), lets the user select, copy, find and follow links, prints and previews it through the printing
// stand-in and saves it through NpoiExport.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Commands;

namespace DevExpress.XtraSpreadsheet
{
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
    public enum SpreadsheetElementVisibility { Default, Visible, Hidden }

    public class SpreadsheetControlOptions
    {
        public SpreadsheetBehaviorOptions Behavior { get; } = new SpreadsheetBehaviorOptions();
        public SpreadsheetTabSelectorOptions TabSelector { get; } = new SpreadsheetTabSelectorOptions();
    }

    public class SpreadsheetBehaviorOptions
    {
        /// <summary>
        /// Nothing in this stub reads Zooming, and the control cannot zoom at all. The DevExpress
        /// control zooms with Ctrl and the mouse wheel unless zooming is disabled.
        /// </summary>
        public DocumentCapability Zooming { get; set; }
        public DocumentCapability ShowPopupMenu { get; set; }
    }

    public class SpreadsheetTabSelectorOptions
    {
        public SpreadsheetElementVisibility Visibility { get; set; }
    }

    /// <summary>Limits the shown columns and rows of a worksheet.</summary>
    public class WorksheetDisplayArea
    {
        readonly SpreadsheetControl owner;
        internal readonly Dictionary<int, Size> Sizes = new Dictionary<int, Size>();
        internal WorksheetDisplayArea(SpreadsheetControl owner) => this.owner = owner;

        public void SetSize(int sheetIndex, int columnCount, int rowCount)
        {
            Sizes[sheetIndex] = new Size(columnCount, rowCount);
            owner.UpdateScrollBars();
            owner.Invalidate();
        }

        public void Reset(int sheetIndex)
        {
            Sizes.Remove(sheetIndex);
            owner.UpdateScrollBars();
            owner.Invalidate();
        }
    }

    public class SpreadsheetControl : Control
    {
        const int RowHeaderWidth = 44, ColumnHeaderHeight = 20, TabHeight = 22;
        readonly VScrollBar vScroll = new VScrollBar();
        readonly HScrollBar hScroll = new HScrollBar();
        readonly HashSet<Keys> removedShortcuts = new HashSet<Keys>();
        Workbook document;
        int updateCount, firstRow, firstColumn;
        Point anchor, active;
        bool selecting;

        public SpreadsheetControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            WorksheetDisplayArea = new WorksheetDisplayArea(this);
            vScroll.Dock = DockStyle.Right;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.Scroll += (s, e) => { firstRow = vScroll.Value; Invalidate(); };
            hScroll.Scroll += (s, e) => { firstColumn = hScroll.Value; Invalidate(); };
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            CreateNewDocument();
        }

        public Workbook Document => document;
        /// <summary>
        /// This stub always gives the first worksheet. In DevExpress, ActiveWorksheet is the sheet
        /// the control currently shows, and that can be any sheet of the workbook.
        /// </summary>
        public Worksheet ActiveWorksheet => document.Worksheets[0];
        public SpreadsheetControlOptions Options { get; } = new SpreadsheetControlOptions();
        public WorksheetDisplayArea WorksheetDisplayArea { get; }
        /// <summary>The menu host of the form; kept only to mirror the designer setting.</summary>
        public object MenuManager { get; set; }

        public Range Selection
        {
            get => ActiveWorksheet.Range.FromLTRB(anchor.X, anchor.Y, active.X, active.Y);
            set
            {
                anchor = new Point(value.LeftColumnIndex, value.TopRowIndex);
                active = new Point(value.RightColumnIndex, value.BottomRowIndex);
                EnsureVisible(active.Y, active.X);
                OnSelectionChanged();
            }
        }

        public Range SelectedCell => Selection;

        public event EventHandler SelectionChanged;
        public event HandledEventHandler ProtectionWarning;

        public void CreateNewDocument()
        {
            if (document != null)
            {
                document.Changed -= Document_Changed;
                document.SelectRequested -= Document_SelectRequested;
                document.ScrollRequested -= Document_ScrollRequested;
            }
            document = new Workbook { Selection = () => Selection };
            document.Changed += Document_Changed;
            document.SelectRequested += Document_SelectRequested;
            document.ScrollRequested += Document_ScrollRequested;
            anchor = active = Point.Empty;
            firstRow = firstColumn = 0;
            WorksheetDisplayArea.Sizes.Clear();
            UpdateScrollBars();
            Invalidate();
        }

        public void SaveDocument(string fileName, DocumentFormat format) => NpoiExport.Save(document, fileName, format);

        public void SaveDocument(string fileName) => NpoiExport.Save(document, fileName, NpoiExport.FormatOf(fileName));

        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                UpdateScrollBars();
                Invalidate();
            }
        }

        /// <summary>Turns off a keyboard shortcut of the control, e.g. Ctrl+C.</summary>
        public void RemoveShortcutKey(Keys key, Keys modifier) => removedShortcuts.Add(key | modifier);

        public SpreadsheetCommand CreateCommand(SpreadsheetCommandId id) => new SpreadsheetCommand(this, id);

        public void ShowPrintDialog() => CreatePrintingSystem().PrintDlg();

        public void ShowPrintPreview() => CreatePrintingSystem().ShowPreviewDialog();

        public void Print() => CreatePrintingSystem().Print();

        internal void ShowFind() => new Forms.FindReplaceForm(this).Show(FindForm());

        protected virtual void OnSelectionChanged()
        {
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Tells the user that a protected sheet can't be changed, unless a handler marks it handled.</summary>
        internal void RaiseProtectionWarning()
        {
            var e = new HandledEventArgs(false);
            ProtectionWarning?.Invoke(this, e);
            if (!e.Handled)
                MessageBox.Show(FindForm(), "The cell that you are trying to change is protected and therefore read-only.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void Document_Changed()
        {
            if (updateCount == 0)
                Invalidate();
        }

        void Document_SelectRequested(Range range) => Selection = range;

        void Document_ScrollRequested(Worksheet sheet, int row, int column)
        {
            firstRow = Math.Max(0, row - sheet.FrozenRows);
            firstColumn = Math.Max(0, column - sheet.FrozenColumns);
            UpdateScrollBars();
            Invalidate();
        }

        Size DisplaySize => WorksheetDisplayArea.Sizes.TryGetValue(ActiveWorksheet.Index, out var size) ? size : new Size(Worksheet.MaxColumns, Worksheet.MaxRows);

        internal void UpdateScrollBars()
        {
            var used = ActiveWorksheet.GetUsedRange();
            var size = DisplaySize;
            vScroll.Maximum = Math.Max(0, Math.Min(size.Height, Math.Max(used.BottomRowIndex + 50, 100)) - 1);
            hScroll.Maximum = Math.Max(0, Math.Min(size.Width, Math.Max(used.RightColumnIndex + 10, 26)) - 1);
            vScroll.LargeChange = 10;
            hScroll.LargeChange = 3;
            firstRow = Math.Min(firstRow, vScroll.Maximum);
            firstColumn = Math.Min(firstColumn, hScroll.Maximum);
            vScroll.Value = firstRow;
            hScroll.Value = firstColumn;
        }

        #region Geometry and drawing

        int ColumnWidth(int c) => Metrics.CharsToPixels(document, ActiveWorksheet.ColumnChars(c));
        int RowHeight(int r) => Metrics.PointsToPixels(ActiveWorksheet.RowPoints(r));

        /// <summary>Offset of column c from column c0 (negative when c is left of c0).</summary>
        int ColumnOffset(int c0, int c)
        {
            var x = 0;
            for (var i = Math.Min(c0, c); i < Math.Max(c0, c); i++)
                x += ColumnWidth(i);
            return c >= c0 ? x : -x;
        }

        int RowOffset(int r0, int r)
        {
            var y = 0;
            for (var i = Math.Min(r0, r); i < Math.Max(r0, r); i++)
                y += RowHeight(i);
            return r >= r0 ? y : -y;
        }

        Rectangle GridArea => new Rectangle(RowHeaderWidth, ColumnHeaderHeight,
            Math.Max(0, ClientSize.Width - vScroll.Width - RowHeaderWidth),
            Math.Max(0, ClientSize.Height - hScroll.Height - ColumnHeaderHeight - (Options.TabSelector.Visibility == SpreadsheetElementVisibility.Hidden ? 0 : TabHeight)));

        /// <summary>The panes as (first row, first column, screen rectangle): corner, frozen rows, frozen columns, main.</summary>
        IEnumerable<(int Row, int Column, Rectangle Bounds)> Panes()
        {
            var sheet = ActiveWorksheet;
            var area = GridArea;
            int fr = sheet.FrozenRows, fc = sheet.FrozenColumns;
            int fh = RowOffset(0, fr), fw = ColumnOffset(0, fc);
            int r0 = Math.Max(firstRow, 0) + fr, c0 = Math.Max(firstColumn, 0) + fc;
            if (fr > 0 && fc > 0) yield return (0, 0, new Rectangle(area.X, area.Y, fw, fh));
            if (fr > 0) yield return (0, c0, new Rectangle(area.X + fw, area.Y, area.Width - fw, fh));
            if (fc > 0) yield return (r0, 0, new Rectangle(area.X, area.Y + fh, fw, area.Height - fh));
            yield return (r0, c0, new Rectangle(area.X + fw, area.Y + fh, area.Width - fw, area.Height - fh));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(Color.White);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            var sheet = ActiveWorksheet;
            var size = DisplaySize;
            var selection = Selection;
            var headerFont = Metrics.GetFont(document, new Fmt { FontName = "Tahoma", FontSize = 8 });
            foreach (var pane in Panes())
            {
                var rows = VisibleIndexes(pane.Row, pane.Bounds.Height, RowHeight, size.Height);
                var columns = VisibleIndexes(pane.Column, pane.Bounds.Width, ColumnWidth, size.Width);
                g.SetClip(pane.Bounds);
                DrawCells(g, sheet, pane.Bounds.Location, rows, columns, true);
                var sel = CellBounds(pane.Bounds.Location, pane.Row, pane.Column, selection);
                using (var brush = new SolidBrush(Color.FromArgb(40, 33, 115, 70)))
                    g.FillRectangle(brush, sel);
                using (var pen = new Pen(Color.FromArgb(33, 115, 70), 2))
                    g.DrawRectangle(pen, sel);
                g.ResetClip();
                // Column and row headers of the pane.
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.SetClip(new Rectangle(pane.Bounds.X, 0, pane.Bounds.Width, ColumnHeaderHeight));
                    var x = pane.Bounds.X;
                    foreach (var c in columns)
                    {
                        var rect = new Rectangle(x, 0, ColumnWidth(c), ColumnHeaderHeight);
                        g.FillRectangle(c >= selection.LeftColumnIndex && c <= selection.RightColumnIndex ? Brushes.Gainsboro : Brushes.WhiteSmoke, rect);
                        g.DrawRectangle(Pens.Silver, rect);
                        g.DrawString(Metrics.ColumnName(c), headerFont, Brushes.DimGray, rect, format);
                        x += rect.Width;
                    }
                    g.SetClip(new Rectangle(0, pane.Bounds.Y, RowHeaderWidth, pane.Bounds.Height));
                    var y = pane.Bounds.Y;
                    foreach (var r in rows)
                    {
                        var rect = new Rectangle(0, y, RowHeaderWidth, RowHeight(r));
                        g.FillRectangle(r >= selection.TopRowIndex && r <= selection.BottomRowIndex ? Brushes.Gainsboro : Brushes.WhiteSmoke, rect);
                        g.DrawRectangle(Pens.Silver, rect);
                        g.DrawString((r + 1).ToString(), headerFont, Brushes.DimGray, rect, format);
                        y += rect.Height;
                    }
                    g.ResetClip();
                }
            }
            var grid = GridArea;
            g.FillRectangle(Brushes.WhiteSmoke, 0, 0, RowHeaderWidth, ColumnHeaderHeight);
            using (var pen = new Pen(Color.DimGray))
            {
                if (sheet.FrozenRows > 0)
                    g.DrawLine(pen, grid.Left, grid.Top + RowOffset(0, sheet.FrozenRows), grid.Right, grid.Top + RowOffset(0, sheet.FrozenRows));
                if (sheet.FrozenColumns > 0)
                    g.DrawLine(pen, grid.Left + ColumnOffset(0, sheet.FrozenColumns), grid.Top, grid.Left + ColumnOffset(0, sheet.FrozenColumns), grid.Bottom);
            }
            if (Options.TabSelector.Visibility != SpreadsheetElementVisibility.Hidden)
            {
                var strip = new Rectangle(0, grid.Bottom, ClientSize.Width - vScroll.Width, TabHeight);
                g.FillRectangle(Brushes.WhiteSmoke, strip);
                // Only one tab is drawn, for the shown worksheet, and clicking it does nothing.
                // The DevExpress tab selector lists every worksheet and switches between them.
                var tab = new Rectangle(RowHeaderWidth, strip.Y, (int)g.MeasureString(sheet.Name, Font).Width + 20, TabHeight - 3);
                g.FillRectangle(Brushes.White, tab);
                g.DrawRectangle(Pens.Silver, tab);
                TextRenderer.DrawText(g, sheet.Name, Font, tab, Color.FromArgb(33, 115, 70));
            }
        }

        static List<int> VisibleIndexes(int first, int extent, Func<int, int> size, int limit)
        {
            var list = new List<int>();
            for (int i = first, pos = 0; i < limit && pos < extent; i++)
            {
                list.Add(i);
                pos += size(i);
            }
            return list;
        }

        Rectangle CellBounds(Point origin, int r0, int c0, Range range) => new Rectangle(
            origin.X + ColumnOffset(c0, range.LeftColumnIndex), origin.Y + RowOffset(r0, range.TopRowIndex),
            ColumnOffset(range.LeftColumnIndex, range.RightColumnIndex + 1), RowOffset(range.TopRowIndex, range.BottomRowIndex + 1));

        /// <summary>Draws the given rows and columns of the sheet with their top-left cell at origin.</summary>
        void DrawCells(Graphics g, Worksheet sheet, Point origin, IList<int> rows, IList<int> columns, bool gridLines)
        {
            if (rows.Count == 0 || columns.Count == 0)
                return;
            int r0 = rows[0], c0 = columns[0], r1 = rows[rows.Count - 1], c1 = columns[columns.Count - 1];
            var xs = new Dictionary<int, int>();
            var ys = new Dictionary<int, int>();
            for (int i = 0, x = origin.X; i < columns.Count; x += ColumnWidth(columns[i]), i++) xs[columns[i]] = x;
            for (int i = 0, y = origin.Y; i < rows.Count; y += RowHeight(rows[i]), i++) ys[rows[i]] = y;
            var view = sheet.Range.FromLTRB(c0, r0, c1, r1);
            var merges = sheet.merges.Where(m => m.IntersectsWith(view)).ToList();
            Range MergeOf(int r, int c) => merges.FirstOrDefault(m => m.Contains(r, c));
            Rectangle Bounds(Range range) => CellBounds(origin, r0, c0, range);
            var bars = sheet.ConditionalFormattings.List.Where(o => o.Range.IntersectsWith(view)).Select(o => (Bar: o, Bounds: o.Bounds())).ToList();

            if (gridLines)
                using (var pen = new Pen(Color.FromArgb(218, 220, 224)))
                    foreach (var r in rows)
                        foreach (var c in columns)
                            g.DrawRectangle(pen, xs[c], ys[r], ColumnWidth(c), RowHeight(r));

            // Fills, data bars and texts; a merged area is drawn once as its top-left cell.
            var drawn = new HashSet<Range>();
            foreach (var r in rows)
                foreach (var c in columns)
                {
                    var merge = MergeOf(r, c);
                    if (merge != null && !drawn.Add(merge))
                        continue;
                    int tr = merge?.TopRowIndex ?? r, tc = merge?.LeftColumnIndex ?? c;
                    var rect = merge != null ? Bounds(merge) : new Rectangle(xs[c], ys[r], ColumnWidth(c), RowHeight(r));
                    var fmt = sheet.GetFmt(tr, tc) ?? new Fmt();
                    if (fmt.Pattern != PatternType.None || merge != null)
                        FillCell(g, fmt, rect, gridLines);
                    var value = sheet.Get(tr, tc)?.Value ?? CellValue.Empty;
                    foreach (var bar in bars.Where(o => o.Bar.Range.Contains(tr, tc) && value.IsNumeric))
                        DrawDataBar(g, bar.Bar, bar.Bounds, value.NumericValue, rect);
                    if (!value.IsEmpty)
                        DrawText(g, sheet, tr, tc, fmt, value, rect, merge == null ? columns.Where(o => o > c).Select(o => xs[o] + ColumnWidth(o)).ToList() : null);
                }

            // Borders over everything else.
            foreach (var r in rows)
                foreach (var c in columns)
                {
                    var fmt = sheet.GetFmt(r, c);
                    if (fmt == null || fmt.Line.All(o => o == BorderLineStyle.None))
                        continue;
                    int x = xs[c], y = ys[r], w = ColumnWidth(c), h = RowHeight(r);
                    var lines = new[] { (x, y, x + w, y), (x + w, y, x + w, y + h), (x, y + h, x + w, y + h), (x, y, x, y + h) };
                    for (var side = 0; side < 4; side++)
                        if (fmt.Line[side] != BorderLineStyle.None)
                            using (var pen = BorderPen(fmt.Line[side], fmt.LineColor[side]))
                                g.DrawLine(pen, lines[side].Item1, lines[side].Item2, lines[side].Item3, lines[side].Item4);
                }
        }

        static void FillCell(Graphics g, Fmt fmt, Rectangle rect, bool gridLines)
        {
            var inner = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 1, rect.Height - 1);
            var back = fmt.Pattern == PatternType.None || fmt.Back.IsEmpty ? Color.White : fmt.Back;
            if (fmt.Pattern == PatternType.Solid || fmt.Pattern == PatternType.None)
                using (var brush = new SolidBrush(back))
                    g.FillRectangle(brush, gridLines && fmt.Pattern == PatternType.None ? inner : rect);
            else
                using (var brush = new HatchBrush(Hatch(fmt.Pattern), fmt.PatternColor.IsEmpty ? Color.Black : fmt.PatternColor, back))
                    g.FillRectangle(brush, rect);
        }

        static HatchStyle Hatch(PatternType pattern)
        {
            switch (pattern)
            {
                case PatternType.LightUp: return HatchStyle.LightUpwardDiagonal;
                case PatternType.LightDown: return HatchStyle.LightDownwardDiagonal;
                case PatternType.DarkUp: return HatchStyle.DarkUpwardDiagonal;
                case PatternType.DarkDown: return HatchStyle.DarkDownwardDiagonal;
                case PatternType.LightHorizontal: return HatchStyle.LightHorizontal;
                case PatternType.DarkHorizontal: return HatchStyle.DarkHorizontal;
                case PatternType.LightVertical: return HatchStyle.LightVertical;
                case PatternType.DarkVertical: return HatchStyle.DarkVertical;
                case PatternType.LightGrid: return HatchStyle.SmallGrid;
                case PatternType.DarkGrid: return HatchStyle.LargeGrid;
                case PatternType.LightTrellis: case PatternType.DarkTrellis: return HatchStyle.Trellis;
                case PatternType.DarkGray: return HatchStyle.Percent75;
                case PatternType.MediumGray: return HatchStyle.Percent50;
                case PatternType.LightGray: return HatchStyle.Percent25;
                default: return HatchStyle.Percent10;
            }
        }

        static void DrawDataBar(Graphics g, DataBarConditionalFormatting bar, (double Low, double High) bounds, double value, Rectangle rect)
        {
            var span = bounds.High - bounds.Low;
            var share = span <= 0 ? 1 : Math.Max(0, Math.Min(1, (value - bounds.Low) / span));
            var length = (bar.MinLength + share * (bar.MaxLength - bar.MinLength)) / 100.0;
            var barRect = new Rectangle(rect.X + 2, rect.Y + 2, (int)((rect.Width - 4) * length), rect.Height - 4);
            if (barRect.Width <= 0)
                return;
            var color = value < 0 ? bar.NegativeBarColor : bar.Color;
            using (Brush brush = bar.GradientFill ? new LinearGradientBrush(barRect, color, Color.White, 0f) : (Brush)new SolidBrush(color))
                g.FillRectangle(brush, barRect);
        }

        void DrawText(Graphics g, Worksheet sheet, int r, int c, Fmt fmt, CellValue value, Rectangle rect, List<int> overflowEdges)
        {
            var text = NumberFormatter.Format(value, fmt.NumberFormat, document.DocumentSettings.Calculation.Use1904DateSystem);
            var font = Metrics.GetFont(document, fmt);
            var h = fmt.H == SpreadsheetHorizontalAlignment.General
                ? value.IsNumeric ? SpreadsheetHorizontalAlignment.Right : value.IsBoolean ? SpreadsheetHorizontalAlignment.Center : SpreadsheetHorizontalAlignment.Left
                : fmt.H;
            // Left-aligned text runs on over empty cells to its right.
            if (overflowEdges != null && !fmt.Wrap && h == SpreadsheetHorizontalAlignment.Left && value.IsText)
            {
                var width = Metrics.Measure(text, font, 0).Width;
                for (var i = 0; i < overflowEdges.Count && rect.Width < width && sheet.Get(r, c + i + 1)?.Value.IsEmpty != false && !sheet.merges.Any(m => m.Contains(r, c + i + 1)); i++)
                    rect.Width = overflowEdges[i] - rect.X;
            }
            using (var format = new StringFormat())
            using (var brush = new SolidBrush(fmt.FontColor.IsEmpty ? Color.Black : fmt.FontColor))
            {
                format.Alignment = h == SpreadsheetHorizontalAlignment.Right ? StringAlignment.Far
                    : h == SpreadsheetHorizontalAlignment.Center || h == SpreadsheetHorizontalAlignment.CenterContinuous ? StringAlignment.Center : StringAlignment.Near;
                format.LineAlignment = fmt.V == SpreadsheetVerticalAlignment.Top ? StringAlignment.Near : fmt.V == SpreadsheetVerticalAlignment.Center ? StringAlignment.Center : StringAlignment.Far;
                if (!fmt.Wrap)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.None;
                g.DrawString(text, font, brush, new RectangleF(rect.X + 2, rect.Y + 1, rect.Width - 4, rect.Height - 2), format);
            }
        }

        static Pen BorderPen(BorderLineStyle style, Color color)
        {
            var pen = new Pen(color.IsEmpty ? Color.Black : color,
                style == BorderLineStyle.Medium || style == BorderLineStyle.MediumDashed || style == BorderLineStyle.MediumDashDot || style == BorderLineStyle.MediumDashDotDot ? 2
                : style == BorderLineStyle.Thick || style == BorderLineStyle.Double ? 3 : 1);
            switch (style)
            {
                case BorderLineStyle.Dashed: case BorderLineStyle.MediumDashed: pen.DashStyle = DashStyle.Dash; break;
                case BorderLineStyle.Dotted: case BorderLineStyle.Hair: pen.DashStyle = DashStyle.Dot; break;
                case BorderLineStyle.DashDot: case BorderLineStyle.MediumDashDot: case BorderLineStyle.SlantDashDot: pen.DashStyle = DashStyle.DashDot; break;
                case BorderLineStyle.DashDotDot: case BorderLineStyle.MediumDashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
            }
            return pen;
        }

        #endregion

        #region Printing

        /// <summary>Lays the used range (within the display area) out on pages, down then across, at screen size.</summary>
        XtraPrinting.PrintingSystem CreatePrintingSystem()
        {
            var sheet = ActiveWorksheet;
            var used = sheet.GetUsedRange();
            var size = DisplaySize;
            var ps = new XtraPrinting.PrintingSystem();
            ps.Document.Name = sheet.Name;
            var client = ps.ClientPageSize;
            var pages = new List<XtraPrinting.Page>();
            foreach (var columns in Split(used.LeftColumnIndex, Math.Min(used.RightColumnIndex, size.Width - 1), (int)client.Width, ColumnWidth))
                foreach (var rows in Split(used.TopRowIndex, Math.Min(used.BottomRowIndex, size.Height - 1), (int)client.Height, RowHeight))
                {
                    var page = new XtraPrinting.Page(ps.PageSettings.PageSize, ps.PageSettings.Margins);
                    // A merged area that reaches past the page's cells is cut at their edge.
                    page.Bricks.Add(new XtraPrinting.DrawingBrick(g =>
                    {
                        g.IntersectClip(new Rectangle(0, 0, columns.Sum(o => ColumnWidth(o)), rows.Sum(o => RowHeight(o))));
                        DrawCells(g, sheet, Point.Empty, rows, columns, false);
                    }) { Rect = new RectangleF(PointF.Empty, client) });
                    pages.Add(page);
                }
            ps.SetPages(pages);
            return ps;
        }

        static IEnumerable<List<int>> Split(int first, int last, int extent, Func<int, int> size)
        {
            var list = new List<int>();
            var used = 0;
            for (var i = first; i <= last; i++)
            {
                if (list.Count > 0 && used + size(i) > extent)
                {
                    yield return list;
                    list = new List<int>();
                    used = 0;
                }
                list.Add(i);
                used += size(i);
            }
            if (list.Count > 0)
                yield return list;
        }

        #endregion

        #region Mouse and keyboard

        Point? HitTest(Point location)
        {
            var size = DisplaySize;
            foreach (var pane in Panes())
                if (pane.Bounds.Contains(location))
                {
                    int c = pane.Column, r = pane.Row;
                    for (var x = pane.Bounds.X + ColumnWidth(c); x <= location.X && c < size.Width - 1; x += ColumnWidth(++c)) { }
                    for (var y = pane.Bounds.Y + RowHeight(r); y <= location.Y && r < size.Height - 1; y += RowHeight(++r)) { }
                    return new Point(c, r);
                }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            var hit = HitTest(e.Location);
            // A click on a row or column header falls outside every pane, so it gives null and
            // selects nothing here. The DevExpress control selects the whole row or column.
            if (hit == null)
                return;
            if (e.Button == MouseButtons.Left)
            {
                active = hit.Value;
                if ((ModifierKeys & Keys.Shift) == 0)
                    anchor = active;
                selecting = true;
                OnSelectionChanged();
                var link = ActiveWorksheet.Hyperlinks.GetHyperlink(active.Y, active.X);
                if (link != null && link.IsExternal && (ModifierKeys & Keys.Shift) == 0)
                    try { Process.Start(link.Uri); } catch (Exception) { }
            }
            else if (e.Button == MouseButtons.Right && Options.Behavior.ShowPopupMenu != DocumentCapability.Hidden && Options.Behavior.ShowPopupMenu != DocumentCapability.Disabled)
            {
                // The popup menu here offers only Copy, while the DevExpress cell menu also has
                // items such as Cut, Paste and Format Cells.
                var menu = new ContextMenu();
                menu.MenuItems.Add("Copy", (s, a) => document.Clipboard.Copy());
                menu.Show(this, e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hit = HitTest(e.Location);
            if (selecting && hit != null && hit.Value != active)
            {
                active = hit.Value;
                OnSelectionChanged();
            }
            Cursor = hit != null && ActiveWorksheet.Hyperlinks.GetHyperlink(hit.Value.Y, hit.Value.X) != null ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            selecting = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            firstRow = Math.Max(0, Math.Min(vScroll.Maximum, firstRow - Math.Sign(e.Delta) * 3));
            vScroll.Value = firstRow;
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData) =>
            (keyData & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.Left or Keys.Right || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (removedShortcuts.Contains(e.KeyData))
                return;
            var size = DisplaySize;
            var next = active;
            switch (e.KeyCode)
            {
                case Keys.Up: next.Y--; break;
                case Keys.Down: next.Y++; break;
                case Keys.Left: next.X--; break;
                case Keys.Right: case Keys.Tab: next.X++; break;
                case Keys.PageUp: next.Y -= 20; break;
                case Keys.PageDown: next.Y += 20; break;
                case Keys.Home: next.X = 0; if (e.Control) next.Y = 0; break;
                case Keys.C when e.Control: document.Clipboard.Copy(); return;
                case Keys.F when e.Control: ShowFind(); return;
                case Keys.P when e.Control: ShowPrintDialog(); return;
                case Keys.A when e.Control: Selection = ActiveWorksheet.GetUsedRange(); return;
                // These keys never change a cell here: on an unprotected sheet they do nothing at
                // all. In DevExpress, Delete clears the selected cells and F2 starts editing the
                // active cell.
                case Keys.Delete: case Keys.F2: case Keys.Back: Edit(); return;
                default: return;
            }
            next = new Point(Math.Max(0, Math.Min(size.Width - 1, next.X)), Math.Max(0, Math.Min(size.Height - 1, next.Y)));
            active = next;
            if (!e.Shift)
                anchor = active;
            EnsureVisible(active.Y, active.X);
            OnSelectionChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsControl(e.KeyChar))
                Edit();
        }

        /// <summary>The control only shows documents; an edit on a protected sheet raises the warning.</summary>
        void Edit()
        {
            if (ActiveWorksheet.IsProtected)
                RaiseProtectionWarning();
        }

        void EnsureVisible(int row, int column)
        {
            var sheet = ActiveWorksheet;
            var area = GridArea;
            // Before the control has a size there is nothing to scroll into view.
            if (area.Width <= 0 || area.Height <= 0)
                return;
            if (row >= sheet.FrozenRows)
            {
                var top = row - sheet.FrozenRows;
                if (top < firstRow)
                    firstRow = top;
                else
                    while (firstRow < top && RowOffset(firstRow + sheet.FrozenRows, row + 1) > area.Height - RowOffset(0, sheet.FrozenRows))
                        firstRow++;
            }
            if (column >= sheet.FrozenColumns)
            {
                var left = column - sheet.FrozenColumns;
                if (left < firstColumn)
                    firstColumn = left;
                else
                    while (firstColumn < left && ColumnOffset(firstColumn + sheet.FrozenColumns, column + 1) > area.Width - ColumnOffset(0, sheet.FrozenColumns))
                        firstColumn++;
            }
            UpdateScrollBars();
        }

        #endregion
    }
}

namespace DevExpress.XtraSpreadsheet.Commands
{
    public enum SpreadsheetCommandId { None, EditingFind, EditingReplace, CopySelection, FilePrint, FilePrintPreview, SelectAll }

    public class SpreadsheetCommand
    {
        readonly SpreadsheetControl control;

        internal SpreadsheetCommand(SpreadsheetControl control, SpreadsheetCommandId id)
        {
            this.control = control;
            Id = id;
        }

        public SpreadsheetCommandId Id { get; }

        public void Execute()
        {
            switch (Id)
            {
                // Both ids open the same dialog on its Find page, whereas in DevExpress the
                // replace command opens it on the Replace page.
                case SpreadsheetCommandId.EditingFind: case SpreadsheetCommandId.EditingReplace: control.ShowFind(); break;
                case SpreadsheetCommandId.CopySelection: control.Document.Clipboard.Copy(); break;
                case SpreadsheetCommandId.FilePrint: control.ShowPrintDialog(); break;
                case SpreadsheetCommandId.FilePrintPreview: control.ShowPrintPreview(); break;
                case SpreadsheetCommandId.SelectAll: control.Selection = control.ActiveWorksheet.GetUsedRange(); break;
            }
        }
    }
}

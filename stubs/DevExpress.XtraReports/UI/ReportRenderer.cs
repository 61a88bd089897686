// Stand-in for DevExpress reports written for this project: lays a report out into pages of bricks (pixels at 96 dpi
// from the top-left margin corner) of the printing stand-in. It walks the bands over the rows of the data source
// (groups, details, detail reports over data members, page headers and footers, margins), resolves bindings, raises
// BeforePrint/AfterPrint, lets texts grow or shrink, breaks pages and numbers them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraReports.UI
{
    internal class ReportRenderer
    {
        readonly Graphics Measure = Graphics.FromImage(new Bitmap(1, 1));
        readonly XtraReport report;
        readonly float k;
        readonly List<Page> pages = new List<Page>();
        readonly List<Dictionary<GroupHeaderBand, int>> pageGroups = new List<Dictionary<GroupHeaderBand, int>>();
        readonly Dictionary<GroupHeaderBand, int> groupInstance = new Dictionary<GroupHeaderBand, int>();
        readonly List<(TextBrick Brick, XRPageInfo Info, int Page)> pageInfos = new List<(TextBrick, XRPageInfo, int)>();
        readonly Dictionary<Brick, XRPageInfo> infoBricks = new Dictionary<Brick, XRPageInfo>();
        readonly List<GroupBand> repeatedHeaders = new List<GroupBand>();
        Page page;
        /// <summary>The groups of the last content placed on the current page; the page counts in them.</summary>
        Dictionary<GroupHeaderBand, int> pageGroup;
        /// <summary>The report's row when the last content was laid out on the current page; the page footer shows it.</summary>
        (object Row, int Index)? pageRow;
        Size pageSize;
        Margins margins;
        float y, pageStartY, contentHeight, contentBottom;

        internal ReportRenderer(XtraReport report)
        {
            this.report = report;
            k = 96f / report.Dpi;
        }

        internal void Run()
        {
            var ps = report.PrintingSystem;
            Measure.PageUnit = GraphicsUnit.Pixel;
            if (report.RaiseBeforePrint())
            {
                var h = 100f / report.Dpi;
                var m = report.Margins;
                margins = new Margins((int)Math.Round(m.Left * h), (int)Math.Round(m.Right * h), (int)Math.Round(m.Top * h), (int)Math.Round(m.Bottom * h));
                var paper = new Size((int)Math.Round(report.PageWidth * h), (int)Math.Round(report.PageHeight * h));
                ps.PageSettings.PaperSize = paper;
                ps.PageSettings.Landscape = report.Landscape;
                ps.PageSettings.Margins = margins;
                pageSize = report.Landscape ? new Size(paper.Height, paper.Width) : paper;
                contentHeight = (pageSize.Height - margins.Top - margins.Bottom) * 0.96f;
                var footer = report.Bands.OfType<PageFooterBand>().FirstOrDefault(o => o.Visible);
                contentBottom = contentHeight - (footer == null ? 0 : footer.HeightF * k);
                NewPage();
                RenderBase(report, Rows(report.DataSource, report.DataMember));
                FinishPage();
                foreach (var (brick, info, index) in pageInfos)
                    brick.Text = PageInfoText(info, index);
                // Content wider than the page is scaled down to the page width when asked for.
                var width = (pageSize.Width - margins.Left - margins.Right) * 0.96f;
                var right = pages.SelectMany(o => o.Bricks).Select(o => o.Rect.Right).DefaultIfEmpty(0).Max();
                // Any positive AutoFitToPagesWidth fits the content to one page width here, by
                // scaling every page by the same factor; in DevExpress the value is the number of
                // pages the document width is fitted to.
                if (ps.Document.AutoFitToPagesWidth > 0 && right > width)
                    foreach (var p in pages)
                        p.Scale = width / right;
            }
            Measure.Dispose();
            ps.SetPages(pages);
            report.RaiseAfterPrint();
        }

        // Data ----------------------------------------------------------------------------------------------------

        /// <summary>The rows of a data source: a list, a binding source or object data source holding data (one
        /// naming only a type holds none), or a single object; then the data member of each.</summary>
        internal static List<object> Rows(object source, string dataMember)
        {
            if (source is BindingSource bs)
                source = bs.DataSource is Type ? null : bs.List;
            if (source is ObjectDataSource ods)
                source = ods.DataSource is Type ? null : ods.DataSource;
            if (source is IListSource ls)
                source = ls.GetList();
            var rows = source == null ? new List<object>() : source is IEnumerable e && !(source is string) ? e.Cast<object>().ToList() : new List<object> { source };
            return string.IsNullOrEmpty(dataMember) ? rows : rows.SelectMany(o => Rows(GetValue(o, dataMember), null)).ToList();
        }

        internal static object GetValue(object obj, string path)
        {
            if (string.IsNullOrEmpty(path))
                return obj;
            foreach (var name in path.Split('.'))
            {
                if (obj == null)
                    return null;
                var property = TypeDescriptor.GetProperties(obj)[name];
                obj = property?.GetValue(obj);
            }
            return obj;
        }

        /// <summary>Whether a detail report's data source is only a design-time stand-in for the report's data, so
        /// its rows are the data member of the enclosing report's current row.</summary>
        static bool IsDesignSource(object source, XtraReportBase owner)
        {
            if (source == null || source is ObjectDataSource || source is BindingSource bs && bs.DataSource is Type)
                return true;
            for (var b = owner; b != null; b = Owner(b))
                if (ReferenceEquals(source, b.DataSource))
                    return true;
            return false;
        }

        static XtraReportBase Owner(XRControl c)
        {
            for (var p = c.Parent; p != null; p = p.Parent)
                if (p is XtraReportBase b)
                    return b;
            return null;
        }

        /// <summary>A data member resolved against the current row of the innermost report whose data member
        /// it extends.</summary>
        static object Resolve(XRControl control, string member)
        {
            for (var b = Owner(control); b != null; b = Owner(b))
            {
                var prefix = b.DataMember;
                if (string.IsNullOrEmpty(prefix) || b is XtraReport)
                    return GetValue(b.CurrentRow, member);
                if (member.StartsWith(prefix + ".", StringComparison.Ordinal))
                    return GetValue(b.CurrentRow, member.Substring(prefix.Length + 1));
            }
            return null;
        }

        static void ApplyBindings(XRControl control)
        {
            foreach (var binding in control.DataBindings)
            {
                var value = binding.DataSource != null
                    ? GetValue(Rows(binding.DataSource, null).FirstOrDefault(), binding.DataMember)
                    : Resolve(control, binding.DataMember ?? "");
                if (binding.PropertyName == "Text")
                {
                    control.Text = Format(value, binding.FormatString ?? (control as XRLabel)?.TextFormatString);
                    continue;
                }
                var property = control.GetType().GetProperty(binding.PropertyName);
                if (property == null)
                    continue;
                if (value is byte[] bytes && typeof(Image).IsAssignableFrom(property.PropertyType))
                    value = bytes.Length == 0 ? null : Image.FromStream(new MemoryStream(bytes));
                if (value == null || property.PropertyType.IsInstanceOfType(value))
                    property.SetValue(control, value);
                else if (property.PropertyType == typeof(string))
                    property.SetValue(control, Format(value, binding.FormatString));
            }
        }

        /// <summary>Mail merge: each [Member.Path] of a printed text becomes the value of that member of the current
        /// row; the control keeps its text as the template for the next row.</summary>
        static string Merge(XRControl control, string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('[') < 0)
                return text;
            return System.Text.RegularExpressions.Regex.Replace(text, @"\[([A-Za-z_]\w*(?:\.[A-Za-z_]\w*)*)\]", m => Format(Resolve(control, m.Groups[1].Value), null) ?? "");
        }

        static string Format(object value, string format)
        {
            if (value == null)
                return null;
            if (string.IsNullOrEmpty(format))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            return format.Contains("{0") ? string.Format(CultureInfo.CurrentCulture, format, value)
                : value is IFormattable f ? f.ToString(format, CultureInfo.CurrentCulture) : value.ToString();
        }

        // Bands ---------------------------------------------------------------------------------------------------

        void RenderBase(XtraReportBase rb, List<object> rows)
        {
            var bands = rb.Bands.Where(o => o.Visible).ToList();
            var headers = bands.OfType<GroupHeaderBand>().ToList();
            var footers = bands.OfType<GroupFooterBand>().ToList();
            var levels = headers.Select(o => o.Level).Concat(footers.Select(o => o.Level)).Distinct().OrderByDescending(o => o).ToList();
            IEnumerable<object> sorted = rows;
            foreach (var header in levels.Select(l => headers.FirstOrDefault(o => o.Level == l)).Where(o => o != null))
                foreach (var field in header.GroupFields.Where(o => o.SortOrder != XRColumnSortOrder.None))
                    sorted = sorted is IOrderedEnumerable<object> o
                        ? field.SortOrder == XRColumnSortOrder.Ascending ? o.ThenBy(r => GetValue(r, field.FieldName), ValueComparer.Instance) : o.ThenByDescending(r => GetValue(r, field.FieldName), ValueComparer.Instance)
                        : field.SortOrder == XRColumnSortOrder.Ascending ? sorted.OrderBy(r => GetValue(r, field.FieldName), ValueComparer.Instance) : sorted.OrderByDescending(r => GetValue(r, field.FieldName), ValueComparer.Instance);
            rows = sorted.ToList();
            // With no rows the bands still print once, over no row.
            if (rows.Count == 0)
                rows.Add(null);
            SetRow(rb, rows, 0);
            Render(bands.OfType<ReportHeaderBand>().FirstOrDefault());
            RenderGroups(rb, bands, headers, footers, levels, 0, rows, 0);
            Render(bands.OfType<ReportFooterBand>().FirstOrDefault());
        }

        static void SetRow(XtraReportBase rb, List<object> rows, int index)
        {
            rb.CurrentRow = rows[index];
            rb.CurrentRowIndex = index;
        }

        void RenderGroups(XtraReportBase rb, List<Band> bands, List<GroupHeaderBand> headers, List<GroupFooterBand> footers, List<int> levels, int level, List<object> rows, int firstIndex)
        {
            if (level == levels.Count)
            {
                for (var i = 0; i < rows.Count; i++)
                {
                    SetRow(rb, rows, i);
                    rb.CurrentRowIndex = firstIndex + i;
                    Render(bands.OfType<DetailBand>().FirstOrDefault());
                    foreach (var detail in bands.OfType<DetailReportBand>().OrderBy(o => o.Level))
                        RenderDetailReport(detail, rb);
                }
                return;
            }
            var header = headers.FirstOrDefault(o => o.Level == levels[level]);
            var footer = footers.FirstOrDefault(o => o.Level == levels[level]);
            var groups = new List<List<object>>();
            object lastKey = null;
            foreach (var row in rows)
            {
                var key = header == null || header.GroupFields.Count == 0 ? null : string.Join("\u0001", header.GroupFields.Select(f => GetValue(row, f.FieldName)));
                if (groups.Count == 0 || !Equals(key, lastKey))
                    groups.Add(new List<object>());
                groups[groups.Count - 1].Add(row);
                lastKey = key;
            }
            var index = firstIndex;
            foreach (var group in groups)
            {
                SetRow(rb, group, 0);
                rb.CurrentRowIndex = index;
                if (header != null)
                {
                    groupInstance[header] = groupInstance.TryGetValue(header, out var n) ? n + 1 : 1;
                    Render(header);
                    if (header.RepeatEveryPage)
                        repeatedHeaders.Add(header);
                }
                RenderGroups(rb, bands, headers, footers, levels, level + 1, group, index);
                if (header != null)
                    repeatedHeaders.Remove(header);
                SetRow(rb, group, group.Count - 1);
                rb.CurrentRowIndex = index + group.Count - 1;
                Render(footer, footer?.PrintAtBottom == true);
                index += group.Count;
            }
        }

        void RenderDetailReport(DetailReportBand detail, XtraReportBase owner)
        {
            if (!detail.Visible || !detail.RaiseBeforePrint())
                return;
            List<object> rows;
            if (IsDesignSource(detail.DataSource, owner))
            {
                var member = detail.DataMember ?? "";
                var prefix = owner is XtraReport ? null : owner.DataMember;
                if (!string.IsNullOrEmpty(prefix) && member.StartsWith(prefix + ".", StringComparison.Ordinal))
                    member = member.Substring(prefix.Length + 1);
                rows = Rows(GetValue(owner.CurrentRow, member), null);
            }
            else
                rows = Rows(detail.DataSource, detail.DataMember);
            RenderBase(detail, rows);
            detail.RaiseAfterPrint();
        }

        void Render(Band band, bool atBottom = false)
        {
            if (band == null || !band.Visible || !band.RaiseBeforePrint())
                return;
            if (band.PageBreak == PageBreak.BeforeBand && y > pageStartY)
                BreakPage();
            var (bricks, height) = LayoutBand(band);
            if (height > 0 || bricks.Count > 0)
                pageRow = (report.CurrentRow, report.CurrentRowIndex);
            if (atBottom && y + height <= contentBottom)
                y = contentBottom - height;
            PlaceFlowing(bricks, height, band.KeepTogether);
            if (height > 0 || bricks.Count > 0)
                pageGroup = new Dictionary<GroupHeaderBand, int>(groupInstance);
            if (band.PageBreak == PageBreak.AfterBand)
                BreakPage();
            band.RaiseAfterPrint();
        }

        /// <summary>Places a band at the current position; what does not fit goes on the next pages, whole controls
        /// at a time (a band kept together moves whole).</summary>
        void PlaceFlowing(List<Brick> bricks, float height, bool keepTogether)
        {
            float offset = 0;
            while (height - offset > contentBottom - y)
            {
                var fit = keepTogether ? new List<Brick>() : bricks.Where(o => o.Rect.Bottom - offset <= contentBottom - y + 0.5f).ToList();
                if (fit.Count == 0)
                {
                    if (y <= pageStartY)
                        break;
                    BreakPage();
                    continue;
                }
                Place(fit, y - offset);
                bricks = bricks.Except(fit).ToList();
                if (bricks.Count == 0)
                {
                    y = Math.Min(contentBottom, y + height - offset);
                    return;
                }
                var next = bricks.Min(o => o.Rect.Top);
                BreakPage();
                offset = next;
            }
            Place(bricks, y - offset);
            y += height - offset;
        }

        void Place(List<Brick> bricks, float top)
        {
            foreach (var brick in bricks)
            {
                brick.Rect = new RectangleF(brick.Rect.X, brick.Rect.Y + top, brick.Rect.Width, brick.Rect.Height);
                page.Bricks.Add(brick);
                if (infoBricks.TryGetValue(brick, out var info))
                    pageInfos.Add(((TextBrick)brick, info, pages.Count - 1));
            }
        }

        /// <summary>Lays out a band on its own (no page break, no raising of its own BeforePrint) at the given top.</summary>
        void PlaceBand(Band band, float top, bool fromBottom)
        {
            if (band == null || !band.Visible || band.Controls.Count == 0 && band.HeightF == 0 || !band.RaiseBeforePrint())
                return;
            var (bricks, height) = LayoutBand(band);
            Place(bricks, fromBottom ? top - height : top);
            band.RaiseAfterPrint();
        }

        void NewPage()
        {
            page = new Page(pageSize, margins);
            pages.Add(page);
            y = 0;
            PlaceBand(report.Bands.OfType<TopMarginBand>().FirstOrDefault(), 0, true);
            var header = report.Bands.OfType<PageHeaderBand>().FirstOrDefault();
            pageStartY = y;
            Render(header);
            foreach (var repeated in repeatedHeaders.ToList())
                Render(repeated);
            pageStartY = y;
        }

        void FinishPage()
        {
            pageGroups.Add(pageGroup ?? new Dictionary<GroupHeaderBand, int>(groupInstance));
            pageGroup = null;
            var current = (report.CurrentRow, report.CurrentRowIndex);
            (report.CurrentRow, report.CurrentRowIndex) = pageRow ?? current;
            PlaceBand(report.Bands.OfType<PageFooterBand>().FirstOrDefault(), contentHeight, true);
            (report.CurrentRow, report.CurrentRowIndex) = current;
            PlaceBand(report.Bands.OfType<BottomMarginBand>().FirstOrDefault(), contentHeight, false);
        }

        void BreakPage()
        {
            FinishPage();
            NewPage();
        }

        string PageInfoText(XRPageInfo info, int index)
        {
            int number = index + 1, total = pages.Count;
            if (info.RunningBand != null)
            {
                pageGroups[index].TryGetValue(info.RunningBand, out var instance);
                number = pageGroups.Take(index + 1).Count(o => o.TryGetValue(info.RunningBand, out var n) && n == instance);
                total = pageGroups.Count(o => o.TryGetValue(info.RunningBand, out var n) && n == instance);
            }
            var format = info.Format;
            switch (info.PageInfo)
            {
                case PageInfo.Number: return string.IsNullOrEmpty(format) ? number.ToString(CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, format, number);
                case PageInfo.NumberOfTotal: return string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(format) ? "{0} / {1}" : format, number, total);
                case PageInfo.DateTime: return string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(format) ? "{0}" : format, DateTime.Now);
                case PageInfo.UserName: return Environment.UserName;
                // Any other kind prints the control's own text here; DevExpress also has kinds
                // that print the page number in roman numerals.
                default: return info.Text;
            }
        }

        // Controls ------------------------------------------------------------------------------------------------

        RectangleF Px(RectangleF r) => new RectangleF(r.X * k, r.Y * k, r.Width * k, r.Height * k);

        /// <summary>The bricks of a band with tops relative to the band, and its height once its controls grew or
        /// shrank; controls under a control that changed height move with it.</summary>
        (List<Brick> Bricks, float Height) LayoutBand(Band band)
        {
            var items = new List<(RectangleF Rect, float Height, List<Brick> Bricks)>();
            var controls = band.Controls.Where(o => o.Visible).ToList();
            controls.ForEach(ApplyBindings);
            // As in the report engine, every control of the band gets BeforePrint before any is laid out, so a
            // handler may set the others' texts.
            var printed = controls.Where(o => o.RaiseBeforePrint()).ToList();
            foreach (var control in controls)
            {
                var rect = Px(control.BoundsF);
                if (!printed.Contains(control))
                {
                    items.Add((rect, control.CanShrink ? 0 : rect.Height, new List<Brick>()));
                    continue;
                }
                var (bricks, height) = LayoutControl(control, rect);
                items.Add((rect, height, bricks));
                control.RaiseAfterPrint();
            }
            var bandHeight = band.HeightF * k;
            if (items.Count == 0)
                return (new List<Brick>(), bandHeight);
            var order = items.OrderBy(o => o.Rect.Top).ToList();
            var offsets = new float[order.Count];
            var result = new List<Brick>();
            float bottom = 0;
            for (var j = 0; j < order.Count; j++)
            {
                var above = Enumerable.Range(0, j).Where(i => order[i].Rect.Bottom <= order[j].Rect.Top + 0.5f).ToList();
                offsets[j] = above.Count == 0 ? 0 : above.Max(i => offsets[i] + order[i].Height - order[i].Rect.Height);
                foreach (var brick in order[j].Bricks)
                    brick.Rect = new RectangleF(brick.Rect.X, brick.Rect.Y + offsets[j], brick.Rect.Width, brick.Rect.Height);
                result.AddRange(order[j].Bricks);
                bottom = Math.Max(bottom, order[j].Rect.Top + offsets[j] + order[j].Height);
            }
            var spacing = Math.Max(0, bandHeight - items.Max(o => o.Rect.Bottom));
            return (result, Math.Max(0, bottom + spacing));
        }

        (List<Brick> Bricks, float Height) LayoutControl(XRControl control, RectangleF rect)
        {
            var bricks = new List<Brick>();
            switch (control)
            {
                case XRTable table:
                    return (bricks, LayoutTable(table, rect, bricks));
                case XRLine line:
                    bricks.Add(new LineBrick { Rect = rect, ForeColor = line.ForeColor, LineWidth = Math.Max(0.5f, line.LineWidth * k), Vertical = line.LineDirection == LineDirection.Vertical });
                    return (bricks, rect.Height);
                case XRPictureBox picture:
                    bricks.Add(Style(new ImageBrick { Image = picture.Image, SizeMode = picture.Sizing }, control, rect));
                    return (bricks, rect.Height);
                // Every bar code is drawn here as a QR code of its text, whatever its symbology;
                // DevExpress draws the symbology that is set on the control.
                case XRBarCode barCode:
                    bricks.Add(Style(new VisualBrick(), control, rect));
                    LayoutQRCode(barCode, rect, bricks);
                    return (bricks, rect.Height);
                case XRPageInfo info:
                    bricks.Add(Text(info, rect, ""));
                    infoBricks[bricks[0]] = info;
                    return (bricks, rect.Height);
                case XRLabel label:
                    var text = Merge(label, label.Multiline ? label.Text : label.Text?.Replace("\r\n", " ").Replace('\n', ' '));
                    var brick = Text(label, rect, text);
                    var height = rect.Height;
                    var measured = MeasureHeight(brick, text);
                    if (label.CanGrow && measured > height)
                        height = measured;
                    if (label.CanShrink)
                        height = string.IsNullOrEmpty(text) ? 0 : Math.Min(height, measured);
                    brick.Rect = new RectangleF(rect.X, rect.Y, rect.Width, height);
                    bricks.Add(brick);
                    return (bricks, height);
                // Controls of any other kind print nothing here but keep their height in the band;
                // in DevExpress each kind of control prints its own content.
                default:
                    return (bricks, rect.Height);
            }
        }

        T Style<T>(T brick, XRControl control, RectangleF rect) where T : Brick
        {
            brick.Rect = rect;
            brick.Sides = control.Borders;
            brick.BorderColor = control.BorderColor;
            brick.BorderWidth = control.BorderWidth;
            brick.BorderDashStyle = control.BorderDashStyle;
            brick.BackColor = control.BackColor;
            return brick;
        }

        TextBrick Text(XRControl control, RectangleF rect, string text)
        {
            var p = control.Padding;
            var f = p.Dpi > 0 ? 96f / p.Dpi : k;
            var a = control.TextAlignment;
            var format = new StringFormat(StringFormatFlags.NoClip)
            {
                Alignment = (a & (TextAlignment.TopCenter | TextAlignment.MiddleCenter | TextAlignment.BottomCenter)) != 0 ? StringAlignment.Center
                    : (a & (TextAlignment.TopRight | TextAlignment.MiddleRight | TextAlignment.BottomRight)) != 0 ? StringAlignment.Far : StringAlignment.Near,
                LineAlignment = a >= TextAlignment.BottomLeft ? StringAlignment.Far : a >= TextAlignment.MiddleLeft && a != TextAlignment.TopJustify ? StringAlignment.Center : StringAlignment.Near
            };
            if (!control.WordWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            return Style(new TextBrick
            {
                Text = text,
                Font = control.Font,
                ForeColor = control.ForeColor,
                StringFormat = format,
                Padding = new PaddingInfo((int)Math.Round(p.Left * f), (int)Math.Round(p.Right * f), (int)Math.Round(p.Top * f), (int)Math.Round(p.Bottom * f), 96f)
            }, control, rect);
        }

        float MeasureHeight(TextBrick brick, string text)
        {
            var width = Math.Max(1, (int)(brick.Rect.Width - brick.Padding.Left - brick.Padding.Right));
            var size = Measure.MeasureString(string.IsNullOrEmpty(text) ? " " : text, brick.Font, width, brick.StringFormat);
            return (float)Math.Ceiling(size.Height) + brick.Padding.Top + brick.Padding.Bottom;
        }

        /// <summary>Rows share the table's height by weight (or take a line of text when the table has none);
        /// cells share a row's width by weight, or take their own widths; a row is as tall as its tallest cell.</summary>
        float LayoutTable(XRTable table, RectangleF rect, List<Brick> bricks)
        {
            var rows = table.Rows.Where(o => o.Visible).ToList();
            var totalWeight = rows.Sum(o => o.Weight);
            float top = rect.Y;
            foreach (var row in rows)
            {
                var rowHeight = rect.Height > 0 && totalWeight > 0 ? (float)(rect.Height * row.Weight / totalWeight)
                    : row.Values.ContainsKey(nameof(XRControl.SizeF)) && row.HeightF > 0 ? row.HeightF * k : row.Font.GetHeight(96) + 2;
                if (!row.RaiseBeforePrint())
                    continue;
                var cells = row.Cells.Where(o => o.Visible).ToList();
                var byWeight = cells.Any(o => o.Values.ContainsKey(nameof(XRTableCell.Weight))) || !cells.Any(o => o.Values.ContainsKey(nameof(XRControl.SizeF)));
                var cellWeight = cells.Sum(o => o.Weight);
                var x = rect.X;
                var rowBricks = new List<TextBrick>();
                foreach (var cell in cells)
                {
                    var width = byWeight ? (float)(rect.Width * cell.Weight / cellWeight) : cell.WidthF * k;
                    ApplyBindings(cell);
                    var cellRect = new RectangleF(x, top, width, rowHeight);
                    x += width;
                    if (!cell.RaiseBeforePrint())
                        continue;
                    var brick = Text(cell, cellRect, Merge(cell, cell.Multiline ? cell.Text : cell.Text?.Replace('\n', ' ')));
                    if (cell.CanGrow)
                        rowHeight = Math.Max(rowHeight, MeasureHeight(brick, brick.Text));
                    rowBricks.Add(brick);
                    cell.RaiseAfterPrint();
                }
                foreach (var brick in rowBricks)
                    brick.Rect = new RectangleF(brick.Rect.X, brick.Rect.Y, brick.Rect.Width, rowHeight);
                bricks.AddRange(rowBricks);
                top += rowHeight;
                row.RaiseAfterPrint();
            }
            return Math.Max(top - rect.Y, rows.Count == 0 ? rect.Height : 0);
        }

        /// <summary>Draws the QR code of the bar code's text as dark runs of modules, square and centred in the
        /// control, within its padding.</summary>
        void LayoutQRCode(XRBarCode barCode, RectangleF rect, List<Brick> bricks)
        {
            if (string.IsNullOrEmpty(barCode.Text))
                return;
            var s = barCode.Symbology ?? new QRCodeGenerator();
            var level = (QRCoder.QRCodeGenerator.ECCLevel)Enum.Parse(typeof(QRCoder.QRCodeGenerator.ECCLevel), s.ErrorCorrectionLevel.ToString());
            List<BitArray> matrix;
            using (var generator = new QRCoder.QRCodeGenerator())
            using (var data = generator.CreateQrCode(barCode.Text, level, s.CompactionMode == QRCodeCompactionMode.Byte))
                matrix = data.ModuleMatrix;
            var p = barCode.Padding;
            var f = p.Dpi > 0 ? 96f / p.Dpi : k;
            var inner = new RectangleF(rect.X + p.Left * f, rect.Y + p.Top * f, rect.Width - (p.Left + p.Right) * f, rect.Height - (p.Top + p.Bottom) * f);
            var n = matrix.Count;
            var module = Math.Min(inner.Width, inner.Height) / n;
            if (!barCode.AutoModule)
                module = Math.Min(module, barCode.Module * k);
            float left = inner.X + (inner.Width - module * n) / 2, top = inner.Y + (inner.Height - module * n) / 2;
            for (var r = 0; r < n; r++)
                for (var c = 0; c < n; c++)
                {
                    if (!matrix[r][c])
                        continue;
                    var start = c;
                    while (c + 1 < n && matrix[r][c + 1])
                        c++;
                    bricks.Add(new VisualBrick { Rect = new RectangleF(left + start * module, top + r * module, (c - start + 1) * module, module), BackColor = Color.Black });
                }
        }

        sealed class ValueComparer : IComparer<object>
        {
            internal static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b) => a == null ? (b == null ? 0 : -1) : b == null ? 1 : a is IComparable c && a.GetType() == b.GetType() ? c.CompareTo(b) : string.CompareOrdinal(a.ToString(), b.ToString());
        }
    }
}

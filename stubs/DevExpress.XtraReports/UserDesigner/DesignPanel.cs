// Stand-in for the DevExpress end-user report designer written for this project: the design panel. It draws the
// report's bands one under another with their controls at the report's scale, selects, moves, resizes and deletes
// controls, adds tool box items and bound fields, and runs the designer commands (font style, justification,
// colours, order, grid, centring, clipboard, undo and redo).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public class XRDesignPanel : Panel, ISupportInitialize
    {
        const int Caption = 18;
        readonly Canvas canvas;
        readonly Dictionary<ReportCommand, CommandVisibility> visibility = new Dictionary<ReportCommand, CommandVisibility>();
        readonly Stack<string> undo = new Stack<string>(), redo = new Stack<string>();
        string state, clipboard;
        object selected;

        public XRDesignPanel()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            canvas = new Canvas(this) { Location = new Point(10, 10) };
            Controls.Add(canvas);
        }

        public XtraReport Report { get; private set; }
        internal DesignToolbox Toolbox { get; } = new DesignToolbox();

        /// <summary>The selected report, band or control.</summary>
        public object SelectedComponent
        {
            get => selected;
            set
            {
                selected = value;
                canvas.Invalidate();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        XRControl SelectedControl => selected is XRControl c && !(c is Band) ? c : null;

        public event EventHandler ReportOpened;
        public event EventHandler SelectionChanged;

        public void OpenReport(XtraReport report)
        {
            Report = report;
            if (!report.Bands.Any())
            {
                var m = report.Margins;
                report.Bands.AddRange(new Band[] { new TopMarginBand { Name = "TopMargin", HeightF = m.Top }, new DetailBand { Name = "Detail", HeightF = report.Dpi }, new BottomMarginBand { Name = "BottomMargin", HeightF = m.Bottom } });
            }
            var host = new ServiceContainer();
            host.AddService(typeof(IToolboxService), Toolbox);
            report.RaiseDesignerLoaded(new DesignerLoadedEventArgs(host));
            state = Layout();
            undo.Clear();
            redo.Clear();
            canvas.UpdateSize();
            ReportOpened?.Invoke(this, EventArgs.Empty);
            SelectedComponent = report;
        }

        public void CloseReport()
        {
            Report = null;
            selected = null;
            canvas.UpdateSize();
        }

        /// <summary>
        /// The visibility is only stored in the dictionary and read back by GetCommandVisibility.
        /// Nothing else in this stub consults it, so a command set to None still runs through
        /// ExecCommand and shows no change on screen. In DevExpress, by contrast, this setting
        /// hides or disables the command in the designer's menus and bars.
        /// </summary>
        public void SetCommandVisibility(ReportCommand command, CommandVisibility value) => visibility[command] = value;
        public void SetCommandVisibility(ReportCommand[] commands, CommandVisibility value) { foreach (var c in commands) visibility[c] = value; }
        public CommandVisibility GetCommandVisibility(ReportCommand command) => visibility.TryGetValue(command, out var v) ? v : CommandVisibility.All;

        public void BeginInit() { }
        public void EndInit() { }

        string Layout()
        {
            using (var stream = new MemoryStream())
            {
                Report.SaveLayoutToXml(stream);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        void Restore(string layout)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(layout)))
                Report.LoadLayoutFromXml(stream);
            state = layout;
            OnChanged();
            SelectedComponent = Report;
        }

        /// <summary>Records a change for undo and shows it.</summary>
        internal void OnComponentChanged()
        {
            if (Report == null)
                return;
            undo.Push(state);
            redo.Clear();
            state = Layout();
            OnChanged();
        }

        void OnChanged()
        {
            canvas.UpdateSize();
            canvas.Invalidate();
        }

        Band TargetBand => selected as Band is Band b && !(b is XtraReportBase) ? b : SelectedControl?.Band ?? Report.AllControls<DetailBand>().FirstOrDefault();

        void Add(XRControl control)
        {
            var band = TargetBand;
            if (band == null)
                return;
            var bottom = band.Controls.Count == 0 ? 0 : band.Controls.Max(o => o.TopF + o.HeightF);
            control.LocationFloat = new PointFloat(0, bottom);
            if (bottom + control.HeightF > band.HeightF)
                band.HeightF = bottom + control.HeightF;
            band.Controls.Add(control);
            OnComponentChanged();
            SelectedComponent = control;
        }

        internal void AddControl(ToolboxItem item)
        {
            if (Report == null || !(typeof(XRControl).Assembly.GetType(item.TypeName) is Type type))
                return;
            var control = (XRControl)Activator.CreateInstance(type);
            var d = Report.Dpi;
            control.Name = type.Name.Substring(2).ToLowerInvariant() + (Report.AllControls<XRControl>().Count(o => o.GetType() == type) + 1);
            control.SizeF = new SizeF(d, d / 4);
            if (control is XRLabel label && !(control is XRPageInfo))
                label.Text = "Label";
            if (control is XRTable table)
            {
                control.SizeF = new SizeF(3 * d, d / 4);
                var row = new XRTableRow();
                row.Cells.AddRange(new[] { new XRTableCell(), new XRTableCell(), new XRTableCell() });
                table.Rows.Add(row);
            }
            if (control is XRBarCode || control is XRPictureBox)
                control.SizeF = new SizeF(d, d);
            Add(control);
        }

        internal void AddField(string name, string caption)
        {
            if (Report == null)
                return;
            var label = new XRLabel { Name = "label" + name, Text = caption, SizeF = new SizeF(2 * Report.Dpi, Report.Dpi / 4) };
            label.DataBindings.Add(new XRBinding("Text", null, name));
            Add(label);
        }

        /// <summary>
        /// Only the commands handled in the two switches below have any effect here. Any other
        /// ReportCommand reaches the default branch and returns silently, whereas DevExpress's
        /// end-user designer carries out its whole command set, such as saving the report file.
        /// </summary>
        public void ExecCommand(ReportCommand command)
        {
            if (Report == null)
                return;
            var control = SelectedControl;
            switch (command)
            {
                case ReportCommand.Undo when undo.Count > 0:
                    redo.Push(state);
                    Restore(undo.Pop());
                    return;
                case ReportCommand.Redo when redo.Count > 0:
                    undo.Push(state);
                    Restore(redo.Pop());
                    return;
                case ReportCommand.Paste when clipboard != null:
                    var pasted = ReportLayout.Paste(clipboard);
                    Add(pasted);
                    return;
            }
            if (control == null)
                return;
            var d = Report.Dpi;
            switch (command)
            {
                case ReportCommand.Copy:
                    clipboard = ReportLayout.Copy(control);
                    return;
                case ReportCommand.Cut:
                    clipboard = ReportLayout.Copy(control);
                    Delete(control);
                    return;
                case ReportCommand.Delete:
                    Delete(control);
                    return;
                case ReportCommand.FontBold: control.Font = new Font(control.Font, control.Font.Style ^ FontStyle.Bold); break;
                case ReportCommand.FontItalic: control.Font = new Font(control.Font, control.Font.Style ^ FontStyle.Italic); break;
                case ReportCommand.FontUnderline: control.Font = new Font(control.Font, control.Font.Style ^ FontStyle.Underline); break;
                case ReportCommand.JustifyLeft: Justify(control, 0); break;
                case ReportCommand.JustifyCenter: Justify(control, 1); break;
                case ReportCommand.JustifyRight: Justify(control, 2); break;
                case ReportCommand.JustifyJustify: Justify(control, 3); break;
                case ReportCommand.ForeColor:
                case ReportCommand.BackColor:
                    using (var dialog = new ColorDialog { Color = command == ReportCommand.ForeColor ? control.ForeColor : control.BackColor })
                    {
                        if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                            return;
                        if (command == ReportCommand.ForeColor)
                            control.ForeColor = dialog.Color;
                        else
                            control.BackColor = dialog.Color;
                    }
                    break;
                case ReportCommand.BringToFront:
                case ReportCommand.SendToBack:
                    var parent = control.Parent;
                    parent.Controls.Remove(control);
                    parent.Controls.Insert(command == ReportCommand.BringToFront ? parent.Controls.Count : 0, control);
                    break;
                case ReportCommand.AlignToGrid: control.LocationFloat = new PointFloat(Snap(control.LeftF, d), Snap(control.TopF, d)); break;
                case ReportCommand.SizeToGrid: control.SizeF = new SizeF(Math.Max(d / 8, Snap(control.WidthF, d)), Math.Max(d / 8, Snap(control.HeightF, d))); break;
                case ReportCommand.CenterHorizontally: control.LeftF = (canvas.ContentWidth / canvas.Scale - control.WidthF) / 2; break;
                case ReportCommand.CenterVertically: control.TopF = ((control.Band?.HeightF ?? 0) - control.HeightF) / 2; break;
                default: return;
            }
            OnComponentChanged();
            SelectedComponent = control;
        }

        static float Snap(float v, float dpi) => (float)Math.Round(v / (dpi / 8)) * (dpi / 8);

        /// <summary>Keeps the vertical part of the alignment and sets the horizontal one (left, centre, right, justify).</summary>
        static void Justify(XRControl control, int column)
        {
            var v = (int)control.TextAlignment;
            var row = v >= 256 ? 256 : v >= 16 ? 16 : 1;
            control.TextAlignment = (TextAlignment)(row << column);
        }

        void Delete(XRControl control)
        {
            control.Parent?.Controls.Remove(control);
            OnComponentChanged();
            SelectedComponent = Report;
        }

        /// <summary>The drawn report: bands under captions, controls at the report's scale.</summary>
        class Canvas : Control
        {
            readonly XRDesignPanel panel;
            readonly List<(Band Band, int Top, int Height, int Depth)> bands = new List<(Band, int, int, int)>();
            Point dragStart;
            PointFloat startLocation;
            SizeF startSize;
            bool dragging, resizing, moved;

            public Canvas(XRDesignPanel panel)
            {
                this.panel = panel;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
                BackColor = Color.White;
            }

            XtraReport Report => panel.Report;
            internal new float Scale => Report == null ? 1 : 96f / Report.Dpi;
            internal float ContentWidth => Report == null ? 0 : (Report.PageWidth - Report.Margins.Left - Report.Margins.Right) * Scale;

            static int Rank(Band b) =>
                b is TopMarginBand ? 0 : b is ReportHeaderBand ? 1 : b is PageHeaderBand ? 2 : b is GroupHeaderBand ? 3 : b is DetailBand ? 4 : b is DetailReportBand ? 5
                : b is GroupFooterBand ? 6 : b is ReportFooterBand ? 7 : b is PageFooterBand ? 8 : 9;

            static int Sub(Band b) => b is GroupHeaderBand h ? -h.Level : b is GroupFooterBand f ? f.Level : b is DetailReportBand d ? d.Level : 0;

            void Flatten(XtraReportBase rb, int depth, ref int top)
            {
                foreach (var band in rb.Bands.OrderBy(Rank).ThenBy(Sub).ToList())
                {
                    var height = band is XtraReportBase ? 0 : (int)Math.Ceiling(band.HeightF * Scale);
                    bands.Add((band, top, height, depth));
                    top += Caption + height;
                    if (band is DetailReportBand detail)
                        Flatten(detail, depth + 1, ref top);
                }
            }

            internal void UpdateSize()
            {
                bands.Clear();
                var top = 0;
                if (Report != null)
                    Flatten(Report, 0, ref top);
                Size = new Size((int)ContentWidth + 1, Math.Max(top, 1));
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var g = e.Graphics;
                g.Clear(BackColor);
                if (Report == null)
                    return;
                using (var dotted = new Pen(Color.Silver) { DashStyle = DashStyle.Dot })
                    foreach (var (band, top, height, depth) in bands)
                    {
                        g.FillRectangle(Brushes.LightSteelBlue, 0, top, Width, Caption);
                        g.DrawString(new string(' ', depth * 3) + (string.IsNullOrEmpty(band.Name) ? band.GetType().Name : band.Name), SystemFonts.DefaultFont, band == panel.selected ? Brushes.DarkRed : Brushes.Black, 2, top + 2);
                        g.DrawLine(Pens.Gray, 0, top + Caption + height, Width, top + Caption + height);
                        foreach (var control in band is XtraReportBase ? Enumerable.Empty<XRControl>() : band.Controls)
                            DrawControl(g, control, Bounds(control, top), dotted);
                    }
                if (panel.SelectedControl is XRControl selected && BandTop(selected) is int selectedTop)
                {
                    var r = Bounds(selected, selectedTop);
                    g.DrawRectangle(Pens.Red, r.X, r.Y, r.Width, r.Height);
                    g.FillRectangle(Brushes.Red, r.Right - 4, r.Bottom - 4, 6, 6);
                }
            }

            RectangleF Bounds(XRControl c, int bandTop) => new RectangleF(c.LeftF * Scale, bandTop + Caption + c.TopF * Scale, c.WidthF * Scale, c.HeightF * Scale);

            int? BandTop(XRControl control)
            {
                foreach (var b in bands)
                    if (b.Band == control.Band)
                        return b.Top;
                return null;
            }

            void DrawControl(Graphics g, XRControl c, RectangleF r, Pen dotted)
            {
                if (c.BackColor.A > 0)
                    using (var brush = new SolidBrush(c.BackColor))
                        g.FillRectangle(brush, r);
                switch (c)
                {
                    case XRLine line:
                        using (var pen = new Pen(line.ForeColor, Math.Max(1, line.LineWidth * Scale)))
                            if (line.LineDirection == LineDirection.Vertical)
                                g.DrawLine(pen, r.X + r.Width / 2, r.Top, r.X + r.Width / 2, r.Bottom);
                            else
                                g.DrawLine(pen, r.Left, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2);
                        break;
                    case XRPictureBox picture when picture.Image != null:
                        g.DrawImage(picture.Image, r);
                        break;
                    case XRTable table:
                        var rows = table.Rows.ToList();
                        var y = r.Y;
                        foreach (var row in rows)
                        {
                            var h = r.Height / Math.Max(1, rows.Count);
                            var x = r.X;
                            var weights = row.Cells.Sum(o => o.Weight);
                            foreach (var cell in row.Cells)
                            {
                                var w = (float)(r.Width * cell.Weight / weights);
                                DrawText(g, cell, new RectangleF(x, y, w, h));
                                g.DrawRectangle(dotted, x, y, w, h);
                                x += w;
                            }
                            y += h;
                        }
                        break;
                    case XRBarCode _:
                        using (var hatch = new HatchBrush(HatchStyle.SmallCheckerBoard, Color.Gray, Color.White))
                            g.FillRectangle(hatch, r);
                        break;
                    case XRPageInfo _:
                        g.DrawString("[#]", c.Font, Brushes.Gray, r);
                        break;
                    case XRLabel label:
                        DrawText(g, label, r);
                        break;
                }
                if (c.Borders == BorderSide.None)
                    g.DrawRectangle(dotted, r.X, r.Y, r.Width, r.Height);
                else
                    using (var pen = new Pen(c.BorderColor, c.BorderWidth))
                        g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }

            static void DrawText(Graphics g, XRControl c, RectangleF r)
            {
                var binding = c.DataBindings["Text"];
                var text = binding != null ? "[" + binding.DataMember + "]" : c.Text;
                using (var brush = new SolidBrush(c.ForeColor))
                    g.DrawString(text ?? "", c.Font, brush, r);
            }

            (Band Band, XRControl Control, RectangleF Rect) HitTest(Point p)
            {
                foreach (var (band, top, height, _) in bands)
                {
                    if (p.Y < top || p.Y >= top + Caption + height)
                        continue;
                    if (band is XtraReportBase)
                        return (band, null, RectangleF.Empty);
                    foreach (var control in band.Controls.Reverse())
                    {
                        var r = Bounds(control, top);
                        if (RectangleF.Inflate(r, 3, 3).Contains(p))
                            return (band, control, r);
                    }
                    return (band, null, RectangleF.Empty);
                }
                return (null, null, RectangleF.Empty);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                Focus();
                if (Report == null)
                    return;
                var (band, control, rect) = HitTest(e.Location);
                panel.SelectedComponent = (object)control ?? (object)band ?? Report;
                if (control == null || e.Button != MouseButtons.Left)
                    return;
                dragging = true;
                moved = false;
                resizing = e.X >= rect.Right - 6 && e.Y >= rect.Bottom - 6;
                dragStart = e.Location;
                startLocation = control.LocationFloat;
                startSize = control.SizeF;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                var control = panel.SelectedControl;
                if (!dragging || control == null)
                    return;
                float dx = (e.X - dragStart.X) / Scale, dy = (e.Y - dragStart.Y) / Scale;
                if (resizing)
                    control.SizeF = new SizeF(Math.Max(1, startSize.Width + dx), Math.Max(1, startSize.Height + dy));
                else
                    control.LocationFloat = new PointFloat(Math.Max(0, startLocation.X + dx), Math.Max(0, startLocation.Y + dy));
                moved = true;
                Invalidate();
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (dragging && moved)
                {
                    var control = panel.SelectedControl;
                    if (control?.Band is Band band && control.TopF + control.HeightF > band.HeightF)
                        band.HeightF = control.TopF + control.HeightF;
                    panel.OnComponentChanged();
                    panel.SelectedComponent = control;
                }
                dragging = false;
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Delete)
                    panel.ExecCommand(ReportCommand.Delete);
                else if (e.Control && e.KeyCode == Keys.Z)
                    panel.ExecCommand(ReportCommand.Undo);
                else if (e.Control && e.KeyCode == Keys.Y)
                    panel.ExecCommand(ReportCommand.Redo);
                else if (e.Control && e.KeyCode == Keys.C)
                    panel.ExecCommand(ReportCommand.Copy);
                else if (e.Control && e.KeyCode == Keys.X)
                    panel.ExecCommand(ReportCommand.Cut);
                else if (e.Control && e.KeyCode == Keys.V)
                    panel.ExecCommand(ReportCommand.Paste);
            }
        }
    }
}

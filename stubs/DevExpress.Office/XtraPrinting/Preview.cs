// Stand-in for the DevExpress print preview and bar code settings, written for this project: DocumentViewer shows
// the pages of a document source one under another and runs the preview commands (paging, zoom, page setup, print,
// find, export); the preview bar items are plain bar items that run their command on a viewer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DocumentView;
using DevExpress.XtraBars;

namespace DevExpress.XtraPrinting
{
    /// <summary>Anything that has a printing system with a document: a link, a report, a printing system.</summary>
    public interface IDocumentSource
    {
        PrintingSystem PrintingSystem { get; }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class DocumentViewer : Control
    {
        const int Gap = 12;
        readonly VScrollBar scroll = new VScrollBar { Dock = DockStyle.Right };
        object documentSource;
        PrintingSystem printingSystem;
        int selectedPageIndex;
        float zoom = 1;

        public DocumentViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.FromArgb(235, 235, 235);
            Controls.Add(scroll);
            scroll.ValueChanged += (s, e) => { UpdateSelectedPage(); Invalidate(); };
        }

        /// <summary>A PrintingSystem, or an IDocumentSource such as a report or a link.</summary>
        public object DocumentSource
        {
            get => documentSource;
            set
            {
                documentSource = value;
                PrintingSystem = value as PrintingSystem ?? (value as IDocumentSource)?.PrintingSystem;
            }
        }

        public PrintingSystem PrintingSystem
        {
            get => printingSystem;
            set
            {
                if (printingSystem != null)
                    printingSystem.DocumentChanged -= PrintingSystem_DocumentChanged;
                printingSystem = value;
                if (printingSystem != null)
                    printingSystem.DocumentChanged += PrintingSystem_DocumentChanged;
                PrintingSystem_DocumentChanged(this, EventArgs.Empty);
            }
        }

        public PrintingDocument Document => printingSystem?.Document;
        public bool IsMetric { get; set; }
        public PageBorderVisibility PageBorderVisibility { get; set; } = PageBorderVisibility.All;
        public bool ShowPageMargins { get; set; } = true;
        public float Zoom { get => zoom; set { zoom = Math.Max(0.1f, Math.Min(5, value)); UpdateScroll(); Invalidate(); } }

        public int SelectedPageIndex
        {
            get => selectedPageIndex;
            set
            {
                value = Math.Max(0, Math.Min(value, (Document?.PageCount ?? 1) - 1));
                scroll.Value = Math.Min(scroll.Maximum, PageTop(value));
                SetSelectedPage(value);
            }
        }

        public event EventHandler DocumentChanged;
        public event EventHandler SelectedPageChanged;

        public void ExecCommand(PrintingSystemCommand command) => ExecCommand(command, null);

        /// <summary>
        /// In this stub, commands not listed here are ignored, and no command does anything without
        /// a printing system. The DevExpress viewer also runs other commands, such as HTML, RTF and
        /// image export.
        /// </summary>
        public void ExecCommand(PrintingSystemCommand command, object[] args)
        {
            if (printingSystem == null)
                return;
            switch (command)
            {
                case PrintingSystemCommand.ShowFirstPage: SelectedPageIndex = 0; break;
                case PrintingSystemCommand.ShowPrevPage: SelectedPageIndex--; break;
                case PrintingSystemCommand.ShowNextPage: SelectedPageIndex++; break;
                case PrintingSystemCommand.ShowLastPage: SelectedPageIndex = Document.PageCount - 1; break;
                case PrintingSystemCommand.ZoomIn: Zoom *= 1.25f; break;
                case PrintingSystemCommand.ZoomOut: Zoom /= 1.25f; break;
                case PrintingSystemCommand.Zoom: if (args?.FirstOrDefault() is float f) Zoom = f; break;
                case PrintingSystemCommand.ZoomToWholePage: if (Document.PageCount > 0) Zoom = (ClientSize.Height - 2 * Gap) / (Document.Pages[0].PageSize.Height * 0.96f); break;
                case PrintingSystemCommand.ZoomToPageWidth:
                    if (Document.PageCount > 0)
                    {
                        var index = selectedPageIndex;
                        Zoom = (ClientSize.Width - scroll.Width - 2 * Gap) / (Document.Pages.Max(o => o.PageSize.Width) * 0.96f);
                        SelectedPageIndex = index;
                    }
                    break;
                case PrintingSystemCommand.PageSetup: if (printingSystem.PageSetup?.Invoke() == true) ExecCommand(PrintingSystemCommand.ZoomToPageWidth); break;
                case PrintingSystemCommand.Print: printingSystem.PrintDlg(); break;
                case PrintingSystemCommand.PrintDirect: printingSystem.Print(); break;
                case PrintingSystemCommand.Find: Find(); break;
                case PrintingSystemCommand.ExportPdf: Export("PDF|*.pdf", printingSystem.ExportToPdf); break;
                case PrintingSystemCommand.ExportXlsx: Export("Excel|*.xlsx", printingSystem.ExportToXlsx); break;
                case PrintingSystemCommand.ExportCsv: Export("CSV|*.csv", printingSystem.ExportToCsv); break;
                case PrintingSystemCommand.ExportTxt: Export("Text|*.txt", printingSystem.ExportToText); break;
            }
        }

        void Export(string filter, Action<string> export)
        {
            using (var dialog = new SaveFileDialog { Filter = filter, FileName = Document.Name })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    export(dialog.FileName);
        }

        /// <summary>Asks for a text and goes to the next page (after the selected one) whose texts contain it.</summary>
        void Find()
        {
            using (var form = new Form { Text = "Find", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(320, 70), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var box = new TextBox { Location = new Point(10, 10), Width = 300 };
                var next = new Button { Text = "Find next", Location = new Point(140, 38), DialogResult = DialogResult.None };
                var close = new Button { Text = "Close", Location = new Point(225, 38), DialogResult = DialogResult.Cancel };
                var label = new Label { Location = new Point(10, 42), AutoSize = true };
                next.Click += (s, e) =>
                {
                    var pages = Document.Pages;
                    for (var i = 1; i <= pages.Count; i++)
                    {
                        var index = (selectedPageIndex + i) % pages.Count;
                        if (pages[index].Bricks.OfType<TextBrick>().Any(o => o.Text?.IndexOf(box.Text, StringComparison.CurrentCultureIgnoreCase) >= 0))
                        {
                            SelectedPageIndex = index;
                            label.Text = "";
                            return;
                        }
                    }
                    label.Text = "Not found";
                };
                form.Controls.AddRange(new Control[] { box, next, close, label });
                form.AcceptButton = next;
                form.CancelButton = close;
                form.ShowDialog(FindForm());
            }
        }

        void PrintingSystem_DocumentChanged(object sender, EventArgs e)
        {
            SetSelectedPage(0);
            UpdateScroll();
            scroll.Value = 0;
            PerformLayout();
            Invalidate();
            DocumentChanged?.Invoke(this, EventArgs.Empty);
        }

        Size PageSizePixels(Page page) => new Size((int)(page.PageSize.Width * 0.96f * zoom), (int)(page.PageSize.Height * 0.96f * zoom));

        int PageTop(int index) => Gap + (Document?.Pages.Take(index).Sum(o => PageSizePixels(o).Height + Gap) ?? 0);

        void UpdateScroll()
        {
            var total = Document == null ? 0 : PageTop(Document.PageCount);
            scroll.Maximum = Math.Max(0, total);
            scroll.LargeChange = Math.Max(1, ClientSize.Height);
            scroll.SmallChange = 40;
            scroll.Enabled = total > ClientSize.Height;
        }

        void UpdateSelectedPage()
        {
            if (Document == null)
                return;
            var index = 0;
            while (index < Document.PageCount - 1 && PageTop(index + 1) <= scroll.Value + ClientSize.Height / 3)
                index++;
            SetSelectedPage(index);
        }

        void SetSelectedPage(int index)
        {
            if (index == selectedPageIndex)
                return;
            selectedPageIndex = index;
            Invalidate();
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            scroll.Value = Math.Max(0, Math.Min(scroll.Maximum - scroll.LargeChange + 1, scroll.Value - Math.Sign(e.Delta) * 80));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            if (Document == null)
                return;
            var width = ClientSize.Width - scroll.Width;
            for (var i = 0; i < Document.PageCount; i++)
            {
                var page = Document.Pages[i];
                var size = PageSizePixels(page);
                var top = PageTop(i) - scroll.Value;
                if (top > ClientSize.Height || top + size.Height < 0)
                    continue;
                var rect = new Rectangle(Math.Max(Gap, (width - size.Width) / 2), top, size.Width, size.Height);
                g.FillRectangle(Brushes.DarkGray, rect.X + 3, rect.Y + 3, rect.Width, rect.Height);
                g.FillRectangle(Brushes.White, rect);
                if (PageBorderVisibility == PageBorderVisibility.All || PageBorderVisibility == PageBorderVisibility.AllWithoutSelection && i != selectedPageIndex)
                    g.DrawRectangle(Pens.Gray, rect);
                else if (PageBorderVisibility != PageBorderVisibility.None)
                    g.DrawRectangle(SystemPens.Highlight, rect);
                var state = g.Save();
                g.SetClip(rect);
                g.TranslateTransform(rect.X + page.Margins.Left * 0.96f * zoom, rect.Y + page.Margins.Top * 0.96f * zoom);
                g.ScaleTransform(0.96f * zoom, 0.96f * zoom);
                if (ShowPageMargins)
                    using (var pen = new Pen(Color.LightGray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                        g.DrawRectangle(pen, 0, 0, page.PageSize.Width - page.Margins.Left - page.Margins.Right, page.PageSize.Height - page.Margins.Top - page.Margins.Bottom);
                page.Draw(g);
                g.Restore(state);
            }
        }
    }

    /// <summary>A preview command button; it runs its command on the viewer given as ContextSpecifier, if any.</summary>
    public class PrintPreviewBarItem : BarButtonItem
    {
        public PrintPreviewBarItem() => ItemClick += (s, e) => (ContextSpecifier as DocumentViewer)?.ExecCommand(Command);
        public PrintingSystemCommand Command { get; set; }
        public object ContextSpecifier { get; set; }
    }

    public class PrintPreviewStaticItem : BarStaticItem
    {
        /// <summary>What the item shows, e.g. "PageOfPages" or "ZoomFactor".</summary>
        public string Type { get; set; }
    }

    public class ProgressBarEditItem : BarEditItem
    {
        public object ContextSpecifier { get; set; }
    }

    /// <summary>
    /// In this stub, Range and ContextSpecifier are only stored, and moving this item changes no
    /// viewer's zoom. In DevExpress the zoom track bar follows and sets the viewer's zoom.
    /// </summary>
    public class ZoomTrackBarEditItem : BarEditItem
    {
        public object ContextSpecifier { get; set; }
        /// <summary>The lowest and highest zoom, in percent.</summary>
        public int[] Range { get; set; } = { 10, 500 };
    }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public enum QRCodeCompactionMode { AlphaNumeric, Byte, Numeric }
    public enum QRCodeErrorCorrectionLevel { L, M, Q, H }
    public enum QRCodeVersion { AutoVersion, Version1, Version2, Version3, Version4, Version5, Version6, Version7, Version8, Version9, Version10 }

    /// <summary>The QR code settings of a bar code control.</summary>
    public class QRCodeGenerator
    {
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        public QRCodeErrorCorrectionLevel ErrorCorrectionLevel { get; set; } = QRCodeErrorCorrectionLevel.L;
        public QRCodeVersion Version { get; set; }
    }
}

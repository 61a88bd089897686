// Stand-in for DevExpress reports written for this project: bands, the report with its page settings, data and
// events, the print tool, and the object data source. CreateDocument lays the report out into pages of the printing
// stand-in (ReportRenderer); SaveLayoutToXml/LoadLayoutFromXml store the layout in this stand-in's own XML (ReportLayout).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports
{
    public enum ScriptLanguage { CSharp, VisualBasic, JScript }

    /// <summary>A report as a document source.</summary>
    public interface IReport : IDocumentSource
    {
        void CreateDocument();
    }
}

namespace DevExpress.XtraReports.Parameters
{
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    /// <summary>Names the type (or holds the object) a report is designed against; rows come from the report's data.</summary>
    public class ObjectDataSource : Component, ISupportInitialize
    {
        public ObjectDataSource() { }
        public ObjectDataSource(IContainer container) => container?.Add(this);
        public string Name { get; set; }
        public object DataSource { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class Band : XRControl
    {
        public override SizeF SizeF { get => Get(new SizeF(0, 100)); set => Set(value); }
        public PageBreak PageBreak { get => Get(PageBreak.None); set => Set(value); }
    }

    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }

    public class GroupBand : Band
    {
        /// <summary>Higher levels are outer groups.</summary>
        public int Level { get => Get(0); set => Set(value); }
        public bool RepeatEveryPage { get => Get(false); set => Set(value); }
    }

    public class GroupField
    {
        public GroupField() { }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }

    public class GroupFieldCollection : System.Collections.ObjectModel.Collection<GroupField>
    {
        public void AddRange(GroupField[] fields) { foreach (var f in fields) Add(f); }
    }

    public class GroupHeaderBand : GroupBand
    {
        [Browsable(false)]
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
    }

    public class GroupFooterBand : GroupBand
    {
        public bool PrintAtBottom { get => Get(false); set => Set(value); }
    }

    /// <summary>A report or a detail report: bands printed for each row of its data.</summary>
    public class XtraReportBase : Band
    {
        public XtraReportBase() => Bands = new XRTypedCollection<Band>(this);

        [Browsable(false)]
        public XRTypedCollection<Band> Bands { get; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource { get; set; }
        public string DataMember { get => Get<string>(null); set => Set(value); }
        internal object CurrentRow;
        internal int CurrentRowIndex = -1;

        /// <summary>The row being printed, or null outside printing or when there are no rows.</summary>
        public object GetCurrentRow() => CurrentRow;
    }

    public class DetailReportBand : XtraReportBase
    {
        public int Level { get => Get(0); set => Set(value); }
    }

    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);
    public delegate void FilterComponentPropertiesEventHandler(object sender, FilterComponentPropertiesEventArgs e);

    public class XtraReport : XtraReportBase, IReport, ISupportInitialize
    {
        float dpi = 100;
        PrintingSystem printingSystem;

        public XtraReport() { }

        public override float Dpi { get => dpi; set => dpi = value; }

        /// <summary>Setting the unit converts the geometry of the whole report to it.</summary>
        public ReportUnit ReportUnit
        {
            get => dpi == 254 ? ReportUnit.TenthsOfAMillimeter : dpi == 96 ? ReportUnit.Pixels : ReportUnit.HundredthsOfAnInch;
            set
            {
                var newDpi = value == ReportUnit.TenthsOfAMillimeter ? 254f : value == ReportUnit.Pixels ? 96f : 100f;
                if (newDpi == dpi)
                    return;
                ReportLayout.Scale(this, newDpi / dpi);
                dpi = newDpi;
            }
        }

        /// <summary>In report units.</summary>
        public Margins Margins { get => Get(new Margins((int)dpi, (int)dpi, (int)dpi, (int)dpi)); set => Set(value); }
        /// <summary>A paper kind other than Custom takes the page size back from the kind.</summary>
        public PaperKind PaperKind { get => Get(PaperKind.Letter); set { Set(value); if (value != PaperKind.Custom) { Values.Remove(nameof(PageWidth)); Values.Remove(nameof(PageHeight)); } } }
        public bool Landscape { get => Get(false); set => Set(value); }
        /// <summary>In report units; taken from PaperKind unless set.</summary>
        public int PageWidth { get => Get((int)Math.Round(PaperSize(PaperKind).Width * dpi / 100)); set => Set(value); }
        public int PageHeight { get => Get((int)Math.Round(PaperSize(PaperKind).Height * dpi / 100)); set => Set(value); }
        public string Version { get; set; }
        public ScriptLanguage ScriptLanguage { get; set; }
        [Browsable(false)]
        public List<IComponent> ComponentStorage { get; } = new List<IComponent>();

        [Browsable(false)]
        public PrintingSystem PrintingSystem => printingSystem ?? (printingSystem = new PrintingSystem { PageSetup = () => new ReportPrintTool(this).ShowPageSetup() });

        public event DesignerLoadedEventHandler DesignerLoaded;
        /// <summary>Raised for every component whose properties the designer's property grid shows.</summary>
        public static event FilterComponentPropertiesEventHandler FilterComponentProperties;

        internal void RaiseDesignerLoaded(DesignerLoadedEventArgs e) => DesignerLoaded?.Invoke(this, e);
        internal static void RaiseFilterComponentProperties(object component, FilterComponentPropertiesEventArgs e) => FilterComponentProperties?.Invoke(component, e);

        /// <summary>The standard paper sizes, in hundredths of an inch.</summary>
        internal static readonly Dictionary<PaperKind, Size> PaperSizes = new Dictionary<PaperKind, Size>
        {
            [PaperKind.Letter] = new Size(850, 1100), [PaperKind.Legal] = new Size(850, 1400), [PaperKind.A4] = new Size(827, 1169), [PaperKind.A3] = new Size(1169, 1654),
            [PaperKind.A5] = new Size(583, 827), [PaperKind.Executive] = new Size(725, 1050), [PaperKind.Tabloid] = new Size(1100, 1700), [PaperKind.Statement] = new Size(550, 850)
        };

        static Size PaperSize(PaperKind kind) => PaperSizes.TryGetValue(kind, out var size) ? size : PaperSizes[PaperKind.Letter];

        /// <summary>Lays the report out over its data into pages of PrintingSystem.</summary>
        public void CreateDocument() => new ReportRenderer(this).Run();

        void EnsureDocument()
        {
            if (PrintingSystem.Document.IsEmpty)
                CreateDocument();
        }

        public void ExportToPdf(string path)
        {
            EnsureDocument();
            PrintingSystem.ExportToPdf(path);
        }

        public void SaveLayoutToXml(Stream stream) => ReportLayout.Save(this, stream);
        public void LoadLayoutFromXml(Stream stream) => ReportLayout.Load(this, stream);

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                printingSystem?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Shows a report's preview, prints it and sets up its page.</summary>
    public class ReportPrintTool : IDisposable
    {
        readonly IReport report;

        public ReportPrintTool(IReport report) => this.report = report;

        public PrintingSystem PrintingSystem => report.PrintingSystem;

        void EnsureDocument()
        {
            if (PrintingSystem.Document.IsEmpty)
                report.CreateDocument();
        }

        public DialogResult ShowPreviewDialog()
        {
            EnsureDocument();
            return PrintingSystem.ShowPreviewDialog();
        }

        /// <summary>Asks for one of the standard papers, the orientation and the margins in millimetres (no printer
        /// needs to be installed); on OK they go to the report and its document is built again.</summary>
        public bool ShowPageSetup()
        {
            if (!(report is XtraReport xr))
                return false;
            using (var form = new Form { Text = "Page Setup", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(300, 170), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var paper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 10), Width = 170 };
                paper.Items.AddRange(XtraReport.PaperSizes.Keys.Cast<object>().ToArray());
                paper.SelectedItem = XtraReport.PaperSizes.ContainsKey(xr.PaperKind) ? xr.PaperKind : PaperKind.Letter;
                var landscape = new CheckBox { Text = "Landscape", Checked = xr.Landscape, Location = new Point(120, 40), AutoSize = true };
                var m = xr.Margins;
                var margins = new[] { m.Left, m.Right, m.Top, m.Bottom }.Select((v, i) => new NumericUpDown { DecimalPlaces = 1, Maximum = 100, Value = Math.Min(100, (decimal)Math.Round(v * 25.4 / xr.Dpi, 1)), Location = new Point(120 + i % 2 * 90, 70 + i / 2 * 30), Width = 80 }).ToArray();
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(130, 135) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 135) };
                form.Controls.AddRange(new Control[] { new Label { Text = "Paper:", Location = new Point(10, 13), AutoSize = true }, paper, landscape, ok, cancel,
                    new Label { Text = "Left, right (mm):", Location = new Point(10, 73), AutoSize = true }, new Label { Text = "Top, bottom (mm):", Location = new Point(10, 103), AutoSize = true } });
                form.Controls.AddRange(margins);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                var units = margins.Select(o => (int)Math.Round((double)o.Value * xr.Dpi / 25.4)).ToArray();
                xr.Margins = new Margins(units[0], units[1], units[2], units[3]);
                xr.Landscape = landscape.Checked;
                xr.PaperKind = (PaperKind)paper.SelectedItem;
                xr.CreateDocument();
                return true;
            }
        }

        public void Dispose() { }
    }
}

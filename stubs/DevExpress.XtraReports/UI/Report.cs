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
        public PaperKind PaperKind { get => Get(PaperKind.Letter); set => Set(value); }
        public bool Landscape { get => Get(false); set => Set(value); }
        /// <summary>In report units; taken from PaperKind unless set.</summary>
        public int PageWidth { get => Get((int)Math.Round(PaperSize(PaperKind).Width * dpi / 100)); set => Set(value); }
        public int PageHeight { get => Get((int)Math.Round(PaperSize(PaperKind).Height * dpi / 100)); set => Set(value); }
        public string Version { get; set; }
        public ScriptLanguage ScriptLanguage { get; set; }
        [Browsable(false)]
        public List<IComponent> ComponentStorage { get; } = new List<IComponent>();

        [Browsable(false)]
        public PrintingSystem PrintingSystem => printingSystem ?? (printingSystem = new PrintingSystem());

        public event DesignerLoadedEventHandler DesignerLoaded;
        /// <summary>Raised for every component whose properties the designer's property grid shows.</summary>
        public static event FilterComponentPropertiesEventHandler FilterComponentProperties;

        internal void RaiseDesignerLoaded(DesignerLoadedEventArgs e) => DesignerLoaded?.Invoke(this, e);
        internal static void RaiseFilterComponentProperties(object component, FilterComponentPropertiesEventArgs e) => FilterComponentProperties?.Invoke(component, e);

        /// <summary>Paper sizes in hundredths of an inch.</summary>
        static Size PaperSize(PaperKind kind)
        {
            switch (kind)
            {
                case PaperKind.Legal: return new Size(850, 1400);
                case PaperKind.A4: return new Size(827, 1169);
                case PaperKind.A3: return new Size(1169, 1654);
                case PaperKind.A5: return new Size(583, 827);
                case PaperKind.Executive: return new Size(725, 1050);
                case PaperKind.Tabloid: return new Size(1100, 1700);
                case PaperKind.Statement: return new Size(550, 850);
                default: return new Size(850, 1100);
            }
        }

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

        /// <summary>Asks for paper, orientation and margins; on OK they go to the report and its document is built again.</summary>
        public bool ShowPageSetup()
        {
            if (!(report is XtraReport xr))
                return false;
            var toHundredths = 100f / xr.Dpi;
            var settings = new PageSettings { Landscape = xr.Landscape };
            var paper = settings.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(o => o.Kind == xr.PaperKind);
            if (paper != null)
                settings.PaperSize = paper;
            var m = xr.Margins;
            settings.Margins = new Margins((int)Math.Round(m.Left * toHundredths), (int)Math.Round(m.Right * toHundredths), (int)Math.Round(m.Top * toHundredths), (int)Math.Round(m.Bottom * toHundredths));
            using (var dialog = new PageSetupDialog { PageSettings = settings, EnableMetric = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                m = settings.Margins;
                xr.Margins = new Margins((int)Math.Round(m.Left / toHundredths), (int)Math.Round(m.Right / toHundredths), (int)Math.Round(m.Top / toHundredths), (int)Math.Round(m.Bottom / toHundredths));
                xr.Landscape = settings.Landscape;
                if (settings.PaperSize.Kind != PaperKind.Custom)
                    xr.PaperKind = settings.PaperSize.Kind;
                xr.CreateDocument();
                return true;
            }
        }

        public void Dispose() { }
    }
}

/*
 * Shows a generated report in a document viewer docked in the report panel, and drives it from
 * ribbon buttons for find, page navigation, copy, print, page setup and save. Each button forwards
 * to a viewer command or to a print tool built on the report. RefreshEnableds works out which
 * export and navigation buttons are enabled from the active view, whether the viewer holds a
 * non-empty document, and the selected page, and every page change runs it again. Layout passes
 * zoom the viewer to page width, and document changes hide the scale and zoom commands.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class MDIChildReportsXtraReports:MDIChildReports
    {
        public MDIChildReportsXtraReports()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read by the DocumentChanged handler to build a print tool, while page setup works from
        /// the viewer's DocumentSource instead.
        /// </summary>
        protected XtraReport Report { get; set; }

        public override void RefreshEnableds()
        {
            base.RefreshEnableds();

            // Export and navigation are both off while the instructions view is shown or while the
            // viewer has no document or an empty one.
            RibbonPageGroupExportEnabled = ActiveView != MDIChildReportsView.Instructions && documentViewerExReport.Document != null && !documentViewerExReport.Document.IsEmpty;
            ribbonPageGroupNavigation.Enabled = ActiveView != MDIChildReportsView.Instructions && documentViewerExReport.Document != null && !documentViewerExReport.Document.IsEmpty;
            // Pages are indexed from zero. For example, with PageCount 3, First and Previous are
            // off at index 0, and Next and Last are off at index 2, because 2 < 3 - 1 fails.
            barButtonItemFirstPage.Enabled = ribbonPageGroupNavigation.Enabled && documentViewerExReport.SelectedPageIndex > 0;
            barButtonItemPreviousPage.Enabled = ribbonPageGroupNavigation.Enabled && documentViewerExReport.SelectedPageIndex > 0;
            barButtonItemNextPage.Enabled = ribbonPageGroupNavigation.Enabled && documentViewerExReport.SelectedPageIndex < (documentViewerExReport.PrintingSystem.Document.PageCount - 1);
            barButtonItemLastPage.Enabled = ribbonPageGroupNavigation.Enabled && documentViewerExReport.SelectedPageIndex < (documentViewerExReport.PrintingSystem.Document.PageCount - 1);
        }
        
        protected override void Localize()
        {
            base.Localize();

            // The Spanish captions set in the designer also serve as the lookup keys here.
            ribbonPageGroupNavigation.Text = Local.GetString("Navegación");

            barButtonItemFind.Caption = Local.GetString("Buscar");
            barButtonItemFirstPage.Caption = Local.GetString("Primera");
            barButtonItemLastPage.Caption = Local.GetString("Última");
            barButtonItemNextPage.Caption = Local.GetString("Siguiente");
            barButtonItemPreviousPage.Caption = Local.GetString("Anterior");
        }
        
        protected override void OnCopyItemClick(object sender, ItemClickEventArgs e)
        {
            documentViewerExReport.CopyContentsToClipboard();
        }
        
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Controls.Remove(documentViewerExReport);
            base.OnFormClosed(e);
        }
        
        protected override void OnPageSetupItemClick(object sender, ItemClickEventArgs e)
        {
            // DocumentSource must be an IReport for this cast to succeed, and
            // ConfigIni.PrintPreview decides between the preview dialog and the page setup dialog.
            using (var printTool = new ReportPrintTool((IReport)documentViewerExReport.DocumentSource))
            {
                if (ConfigIni.PrintPreview)
                    printTool.ShowPreviewDialog();
                else
                    printTool.ShowPageSetup();
            }
        }
        
        protected override void OnPrintItemClick(object sender, ItemClickEventArgs e)
        {
            documentViewerExReport.PrintingSystem.Document.Name = SelectedReport.ToString();
            documentViewerExReport.ExecCommand(PrintingSystemCommand.Print);
        }
        
        protected override void OnSaveItemClick(object sender, ItemClickEventArgs e)
        {
            var fileFilters = new[] { CommonFileFilter.PDF, CommonFileFilter.RTF, CommonFileFilter.HTML, CommonFileFilter.XLSX, CommonFileFilter.XLS };
            // The viewer saves to whatever FileSaver.SaveFile returns for these five formats.
            documentViewerExReport.Save(FileSaver.SaveFile(this, fileFilters));
        }

        void BarButtonItemFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            documentViewerExReport.ExecCommand(PrintingSystemCommand.Find);
        }

        void DocumentViewerExReport_DocumentChanged(object sender, EventArgs e)
        {
            // This print tool is built on the Report property, is used only to hide the Scale and
            // Zoom commands, and is disposed right after.
            using (var printTool = new ReportPrintTool(Report))
            {
                foreach (var cmd in new[] {PrintingSystemCommand.Scale, PrintingSystemCommand.Zoom})
                {
                    printTool.PrintingSystem.SetCommandVisibility(cmd, CommandVisibility.None);
                }
            }
        }

        void DocumentViewerExReport_Layout(object sender, LayoutEventArgs e)
        {
            // This runs on every layout pass, so each resize keeps the page fitted to the viewer
            // width.
            documentViewerExReport.ExecCommand(PrintingSystemCommand.ZoomToPageWidth);
        }

        void DocumentViewerExReport_SelectedPageChanged(object sender, EventArgs e)
        {
            // Button states are recomputed after each page change so that First, Previous, Next
            // and Last follow the selected page, and the call goes through BeginInvokeEx rather
            // than running inline.
            this.BeginInvokeEx(delegate { RefreshEnableds(); });
        }

        void Page_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This handler is shared by the four page buttons and dispatches on the clicked item;
            // any other item does nothing.
            if (e.Item == barButtonItemNextPage)
                documentViewerExReport.ExecCommand(PrintingSystemCommand.ShowNextPage);
            else if (e.Item == barButtonItemPreviousPage)
                documentViewerExReport.ExecCommand(PrintingSystemCommand.ShowPrevPage);
            else if (e.Item == barButtonItemFirstPage)
                documentViewerExReport.ExecCommand(PrintingSystemCommand.ShowFirstPage);
            else if (e.Item == barButtonItemLastPage)
                documentViewerExReport.ExecCommand(PrintingSystemCommand.ShowLastPage);
        }
    }
}

/*
 * Shows attendance spreadsheets in an MDI child window and drives the embedded spreadsheet viewer
 * from the ribbon. BuildData synchronizes mobile clients, then runs GenerateData in a background
 * processor, which stores a freshly generated ReportCollection in TimeAndAttendances.
 * RefreshReport later binds the selected DbSpreadsheet and that collection into the viewer. Copy,
 * print, save and find commands act directly on the viewer. The extra "Open in Excel" button saves
 * the sheet to a temporary xlsx, copies it into a new Excel workbook through late-bound COM,
 * adjusts AM/PM time formats, widens the columns and then shows Excel.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms {
    /// <summary>
    /// Ventana hija para mostrar u operar un informe de hojas de asistencia.
    /// </summary>
    public partial class Spreadsheets : MDIChildReports {
        /// <summary>
        /// Construye una nueva ventana hija.
        /// </summary>
        public Spreadsheets() {
            InitializeComponent();
            // The Excel button is added after InitializeComponent because it goes into the export
            // ribbon group, which must already exist.
            MDIChild.AddButton(
                this.ribbonPageGroupExport,
                Local.GetString("Abrir en Excel"),
                Bitmap16x16.ExcelExports,
                Bitmap32x32.ExcelExports,
                this.OpenInExcelItemClick
            );
        }

        /// <inheritdoc/>
        public override System.Type GetTypeOfReport() {
            return typeof(DbSpreadsheet);
        }

        /// <inheritdoc/>
        public override void RefreshEnableds() {
            // Base states are computed first, and the lines below then narrow or override them.
            base.RefreshEnableds();
            this.RibbonPageGroupExportEnabled = this.ActiveView != MDIChildReportsView.Instructions;
            this.ribbonPageGroupNavigation.Enabled = this.ActiveView != MDIChildReportsView.Instructions;
            // Build stays enabled only if the base left it enabled and the user holds the build
            // permission. Design ignores the base value and depends only on the design permission.
            BarButtonItemBuildEnabled = BarButtonItemBuildEnabled && Ws.CurrentUser.SpreadsheetPermissions.HasFlag(UserPermissions.SpreadsheetsBuild);
            BarButtonItemDesignEnabled = Ws.CurrentUser.SpreadsheetPermissions.HasFlag(UserPermissions.SpreadsheetsDesign);
        }

        /// <inheritdoc/>
        public override void RefreshReport(PersistentObject selectedReport) {
            // Nothing happens until BuildData has produced at least one item.
            if (TimeAndAttendances.Any()) {
                try {
                    // The selected report is cast to DbSpreadsheet, so any other type throws and
                    // is handled by the catch below.
                    this.spreadsheetReportViewer.SetData((DbSpreadsheet)selectedReport, this.TimeAndAttendances);
                    this.ActiveView = MDIChildReportsView.Report;
                    // An empty result still switches to the report view, then explains why. The
                    // hint is singular when exactly one employee was selected.
                    if ( ! this.spreadsheetReportViewer.ReportHasData) {
                        string message = LocalBase.GetString("Información no disponible.\n\n");
                        if (this.TimeAndAttendances.Count == 1) {
                            message += LocalBase.GetString("Verifique la fecha de inicio de registros configurada para el empleado seleccionado.");
                        } else {
                            message += LocalBase.GetString("Verifique la fecha de inicio de registros configurada para los empleados seleccionados.");
                        }
                        MsgBox.Alert(this, message);
                    }
                } catch (Exception e) {
                    // Only the innermost exception's message is shown, not the wrapper's.
                    MsgBox.Alert(this, ExceptionExtensions.GetInnermostException(e));
                    // The close is queued for the next idle moment rather than done inside this
                    // call.
                    Idle.ExecuteOnNextIdle(() => base.Close());
                }
            }
        }

        protected override void BuildData() {
            // This runs synchronously before generation starts, so the report reads data that has
            // already been synchronized.
            Core.Mobile.MobileClientServerSynchronizer.Synchronize();
            try { 
                // The marquee indicator is used only when more than one employee is selected. The
                // criteria are cast to EmployeesIntervalCriteria to match GenerateData's second
                // parameter.
                BackgroundProcessor.Start(
                    owner: this,
                    allowCancel: false,
                    marquee: this.Criteria.Employees.Count() > 1,
                    delegateMethod: this.GenerateData,
                    argument1: (EmployeesIntervalCriteria)this.Criteria
                );
            } catch (Exception ex) {
                MsgBox.Alert(this, ex);
            }
        }

        protected override Type GetEditObjectType() {
            return typeof(DbSpreadsheet);
        }

        protected override Type GetTypeOfFormUsedForEditing() {
            return typeof(Spreadsheet);
        }

        protected override void Localize() {
            base.Localize();

            this.Text = Local.GetString("Hojas de asistencia");
			this.ribbonPageGroupNavigation.Text = Local.GetString("Navegación");
			this.barButtonItemFind.Caption = Local.GetString("Buscar");
		}

        protected override void OnCopyItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            base.OnCopyItemClick(sender, e);
            this.spreadsheetReportViewer.Copy();
        }

        protected override void OnPrintItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.spreadsheetReportViewer.ShowPrintDialog();
        }

        protected override void OnPrintPreviewItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.spreadsheetReportViewer.ShowPrintPreview();
        }

        protected override void OnSaveItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            var allowedFileTypes = new[] {CommonFileFilter.XLSX, CommonFileFilter.CSV, CommonFileFilter.TXT};
            var filePath = this.FileSaver.SaveFile(this, allowedFileTypes);
            if (filePath != null) {
                // Save errors are reported through this callback instead of being thrown back to
                // the click handler.
                var exceptionHandler = new Action<Exception>(o => {
                    MsgBox.Alert(FindForm(), o);
                });
                this.spreadsheetReportViewer.Save(filePath, exceptionHandler);
            }
        }

        protected override EmployeesCriteria RequestCriteria() {
            return CriteriaSelector.GetEmployeesIntervalForReport(this);
        }

		private void BarButtonItemFind_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// Without a valid connection, the find dialog is not opened.
			if( ! Ws.EnsureValidConnection()) return;
			this.spreadsheetReportViewer.ShowFindDialog();
        }

        private void GenerateData(BackgroundProcessor backgroundProcessor, EmployeesIntervalCriteria reportRange) {
            // This replaces any earlier collection, so a rebuild never mixes old and new results.
            this.TimeAndAttendances = new ReportCollection(reportRange);
            this.TimeAndAttendances.Generate(backgroundProcessor);
        }

        private void OpenInExcel(BackgroundProcessor backgroundProcessor) {
            backgroundProcessor.Caption = Local.GetString("Generando documento...");

            // Temporary files go in an "Excel" subfolder of the private temporary folder, and the
            // folder is created on demand.
            string excelTemp = (string)CustomPath.GetPathInPrivateTemporaryFolder("Excel");
            if (!Dir.DirectoryExistsSafe(excelTemp)) {
                System.IO.Directory.CreateDirectory(excelTemp);
            }
            // A GUID file name keeps repeated exports from overwriting each other.
            var tempPath = FilePath.Combine(excelTemp, Guid.NewGuid().ToString() + ".xlsx");

            // Exportar hoja de cálculo a archivo temporal
            this.spreadsheetReportViewer.Invoke((Action)(() => {
                // The method runs under BackgroundProcessor, so Control.Invoke marshals the save
                // onto the viewer's UI thread and blocks until it finishes.
                this.spreadsheetReportViewer.Save(tempPath, null);
            }));

            // Abrir Excel y el archivo temporal
            dynamic excel = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
            // The third argument opens the temporary file read-only, so it can be closed and
            // deleted once its sheet has been copied.
            dynamic excelWorkbook = excel.Workbooks.Open(tempPath, 0, true, 5, null, null, true, 2, null, null, null, null, false, true);
            dynamic newExcelWorkbook = excel.Workbooks.Add();
            dynamic excelWorksheet = excelWorkbook.Worksheets[1];
            // Worksheet.Copy with a Before argument inserts the copy ahead of the new workbook's
            // first sheet, so the copy becomes sheet 1.
            excelWorksheet.Copy(newExcelWorkbook.Worksheets[1]);
            dynamic newExcelCopiedWorksheet = newExcelWorkbook.Worksheets[1];

            // Dar nombre a la hoja nueva
            newExcelCopiedWorksheet.Name = this.spreadsheetReportViewer.Sheet.Name;

            // Cerrar y eliminar archivo temporal
            excelWorkbook.Close();
            Tryer.Try(delegate { System.IO.File.Delete((string)tempPath); });

            // Eliminar hojas que vinieron en blanco
            while (newExcelWorkbook.Worksheets.Count > 1) {
                // Sheet 1 is the copied report, so every sheet from index 2 on is a blank default
                // sheet and gets removed.
                newExcelWorkbook.Worksheets[2].Delete();
            }

            int totalItems = newExcelCopiedWorksheet.UsedRange.Count;
            int processedItems = 0;
            foreach (dynamic cell in newExcelCopiedWorksheet.UsedRange) {
                if (backgroundProcessor.CancelRequested) {
                    break;
                }
                // Progress is the fraction of cells visited. For example, with 200 used cells the
                // 50th cell sets 0.25.
                backgroundProcessor.Percent = (double)(++processedItems) / totalItems;

                // Aceptar formato de fecha/hora ingles
                object numberFormatLocal = cell.NumberFormatLocal;
                // A format such as "hh:mm AM/PM" becomes "h:mm am/pm". Formats without "AM/PM" are
                // left untouched.
                if (numberFormatLocal.ToString().Contains("AM/PM")) {
                    numberFormatLocal = numberFormatLocal.ToString()
                        .Replace("AM/PM", "am/pm")
                        .Replace("hh:", "h:");
                    cell.NumberFormatLocal = numberFormatLocal;
                }
            }

            // On cancellation the workbook is discarded without saving and Excel quits, so it is
            // never shown.
            if (backgroundProcessor.CancelRequested) {
                newExcelWorkbook.Close(false);
                excel.Quit();
            } else {
                // Calibre de las columnas
                int totalColumns = newExcelCopiedWorksheet.UsedRange.Columns.Count;
                for (int i = 0; i < totalColumns; i++) {
                    dynamic column = newExcelCopiedWorksheet.Columns(i + 1);
                    // COM columns are 1-based, hence i + 1. Each width grows by 20%, so 10 becomes
                    // 12.
                    column.ColumnWidth = column.ColumnWidth * 1.2;
                }

                // Mostrar Excel
                excel.Visible = true;
            }
        }

        private void OpenInExcelItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            try {
                BackgroundProcessor.Start(owner: this, allowCancel: false, marquee: true, 
                    delegateMethod: OpenInExcel);
            } catch (Exception ex) {
                // Any failure to start the export ends up here. The message names the Save
                // button's current caption as an alternative and then appends the exception text.
                string msg = Local.GetString("Asegúrese de que Excel esté instalado y operando correctamente en este equipo, o bien haga clic en el botón \"{0}\" para exportar el documento.");
                msg = String.Format(CultureInfo.CurrentCulture, msg, barButtonItemSave.Caption);                  
                msg += "\n\n" + ex.Message;
                MsgBox.Alert(this, msg);
            }
        }
    }
}

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraWizard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms {
    /// <summary>Asistente para la importación de empleados desde un libro de Microsoft Excel.</summary>
    public partial class EmployeeImporter: FormBase {
        private FileOpener FileOpener;
        private FileSaver FileSaver;

        /// <summary>Inicializa una nueva instancia de la clase <see cref="EmployeeImporter"/>.</summary>
        public EmployeeImporter() {
            InitializeComponent();
            // This is a static event, so the handler is removed again in Dispose. Otherwise the
            // closed form would stay reachable from Ws.
            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
            SetIcon(Bitmap16x16.DrillDown);
            Localize();
        }

        #region Events ---------------------------------------------------------

        /// <summary>Se desencadena una vez que la importación se ha completado satisfactoriamente.</summary>
        public event EventHandler Succeeded;

        #endregion

        #region Protected methods ----------------------------------------------

        /// <summary>Intenta importar los empleados contenidos en el archivo especificado.</summary>
        /// <param name="backgroundProcessor">El objeto <see cref="BackgroundProcessor"/> al que se le informarán los cambios de estado.</param>
        /// <param name="file">La dirección del archivo.</param>
        /// <returns>El bitácora del proceso de importación.</returns>
        public static EmployeeImporterLog TryImport(BackgroundProcessor backgroundProcessor, [Localizable(false)] string file) {
            if (backgroundProcessor == null) { throw new ArgumentNullException(nameof(backgroundProcessor)); }

            // The caption shows the path in quotes while the import is running.
            backgroundProcessor.Caption = Local.GetString("Importando empleados de \"{0}\"", file);

            EmployeeImporterLog result;
            // The boolean result is ignored; callers decide based on log.HasErrors.
            EmployeesImporter.TryImport(Ws.Session, file, out result);
            return result;
        }

        /// <summary>Supervisa la liberación de los recursos que utiliza <see cref="EmployeeImporter"/>.</summary>
        /// <param name="disposing">Indica si debe liberar recursos administrados además de los <i>sin tipo</i>.</param>
        protected override void Dispose(bool disposing) {
            if ((disposing) && (components != null)) { components.Dispose(); }
            // This undoes the subscription made in the constructor.
            if (disposing) { Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged; }
            base.Dispose(disposing);
        }

        /// <summary>Traduce a otros idiomas los controles del formulario.</summary>
        protected override void Localize() {
            this.Text = Local.GetString("Importar empleados");
            this.wizardPageWelcome.Text = Local.GetString("Asistente para la importación de empleados desde Microsoft Excel");
            this.wizardPageWelcome.IntroductionText = Local.GetString("Este asistente le guiará en la preparación e importación de un libro de Microsoft Excel que contenga información de empleados a registrar en el programa.\n\nAntes de comenzar, asegúrese de haber registrado los horarios y políticas que va a asignar a los trabajadores.");

            this.wizardPagePrepareFile.Text = Local.GetString("Paso 1 de 2: Generación del libro con información de los empleados");
            this.wizardPagePrepareFile.DescriptionText = Local.GetString("Elabore un archivo de Microsoft Excel con los datos de los trabajadores a importar");
            this.labelControlPrepareFileInstructions0.Text = Local.GetString("Debe preparar un libro de Microsoft Excel que contenga la información de los empleados que serán registrados.\n\nSi ya preparó este libro entonces omita este paso y pulse Siguiente, si no, entonces haga clic en \"Generar archivo plantilla\" para crear un archivo con el formato apropiado e ingrese en él la información.");
            this.buttonExGenerateTemplate.Text = Local.GetString("Generar archivo plantilla");
            this.labelControlPrepareFileInstructions1.Text = Local.GetString("Una vez que haya llenado los datos de los trabajadores en el archivo plantilla pulse Siguiente.");

            this.wizardPageSelectFile.Text = Local.GetString("Paso 2 de 2: Selección del libro a importar");
            this.wizardPageSelectFile.DescriptionText = Local.GetString("Elija el archivo de Microsoft Excel que contiene la información de los trabajadores");
            this.labelControlSelectFileInstructions0.Text = Local.GetString("Seleccione el archivo que preparó en el paso anterior con los datos de los empleados:\n");
            this.buttonExBrowse.Text = Local.GetString("Examinar...");
            this.labelControlSelectFileInstructions1.Text = Local.GetString("Cuando esté listo para iniciar la importación pulse Siguiente.");

            this.wizardPageError.Text = Local.GetString("Error en la importación");
            this.wizardPageError.DescriptionText = Local.GetString("Ningún empleado fue importado; corrija los errores señalados e intente de nuevo");

            this.wizardPageCompletion.Text = Local.GetString("Importación exitosa");
        }

        /// <param name="e">Un objeto <see cref="EventArgs"/> que contiene los datos del evento.</param>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            this.BackColor = SkinHelper.ControlColor;

            // Next starts out disabled because the path is empty at load, and assigning empty text
            // may not raise TextChanged.
            this.wizardPageSelectFile.AllowNext = false;
        }

        /// <summary>Supervisa el evento click del botón "Examinar".</summary>
        /// <param name="sender">El objeto que genera el evento.</param>
        /// <param name="e">Un objeto <see cref="EventArgs"/> que contiene los datos del evento.</param>
        private void ButtonExBrowse_Click(object sender, EventArgs e) {
            // The opener is created lazily and then reused for the life of the form.
            this.FileOpener = this.FileOpener ?? new FileOpener();
            var path = this.FileOpener.OpenFile(this, new[] { CommonFileFilter.XLSX, CommonFileFilter.XLS });

            // The dialog was cancelled or returned no path, so the current file is kept.
            if (path.IsEmptyOrNull()) { return; }

            this.textEditFile.Text = path;
            // Focus moves to the wizard button whose text matches NextText, so the user can start
            // right away. Single throws if no button, or more than one, has that text.
            this.wizardControlMain.Controls.OfType<WizardButton>().Single(o => o.Text == this.wizardControlMain.NextText).Focus();
        }

        /// <summary>Supervisa el evento click del botón "Generar archivo plantilla".</summary>
        /// <param name="sender">El objeto que genera el evento.</param>
        /// <param name="e">Un objeto <see cref="EventArgs"/> que contiene los datos del evento.</param>
        private void ButtonExGenerateTemplate_Click(object sender, EventArgs e) {
            // The connection is checked before the save dialog opens. It is checked again after
            // the dialog because it may change while the dialog is open.
            if (!Ws.EnsureValidConnection()) { return; }

            this.FileSaver = this.FileSaver ?? new FileSaver(false);
            var path = (string) this.FileSaver.SaveFile(this, new[] { CommonFileFilter.XLSX, CommonFileFilter.XLS });

            if (path.IsEmptyOrNull()) { return; }

            try {
                if (!Ws.EnsureValidConnection()) { return; }

                EmployeesImporter.CreateAndSaveTemplate(Ws.Session, path);
                // Opening the new template with its associated program is best effort; if that
                // fails, the path is still filled in.
                Tryer.Try(() => Process.Start(path));
                // Setting the path fires TextChanged, which enables Next on the file selection
                // page.
                this.textEditFile.Text = path;
            } catch (Exception ex) {
                // Any failure while building or saving the template is shown to the user and does
                // not reach the caller.
                MsgBox.Alert(this, ex);
            }
        }

        /// <summary>Supervisa el evento TextChanged del control <see cref="textEditFile"/>.</summary>
        /// <param name="sender">El objeto que genera el evento.</param>
        /// <param name="e">Un objeto <see cref="EventArgs"/> que contiene los datos del evento.</param>
        private void TextEditFile_TextChanged(object sender, EventArgs e) {
            // Next is allowed only when a path is set. textEditFile is read-only, so the path
            // comes only from Browse or Generate template.
            this.wizardPageSelectFile.AllowNext = !this.textEditFile.Text.IsEmptyOrNull();
        }

        /// <summary>Supervisa el evento SelectedPageChanging del control <see cref="wizardControlMain"/>.</summary>
        /// <param name="sender">El objeto que genera el evento.</param>
        /// <param name="e">Un objeto <see cref="WizardPageChangingEventArgs"/> que contiene los datos del evento.</param>
        private void WizardControlMain_SelectedPageChanging(object sender, WizardPageChangingEventArgs e) {
            // Every page change is cancelled while the connection is invalid, because the import
            // uses Ws.Session.
            if (!Ws.EnsureValidConnection()) { e.Cancel = true; return; }

            // Going back from the completion page lands on the error page, which sits just before
            // it in Pages. This redirects to file selection instead and clears the path, so a
            // finished import cannot run again by pressing Next.
            if (this.wizardControlMain.SelectedPage == this.wizardPageCompletion && e.Page == this.wizardPageError) {
                this.textEditFile.Text = string.Empty;
                e.Page = this.wizardPageSelectFile;
            } else if (e.Page == this.wizardPageError) {
                // The import runs here, when the wizard moves onto the error page.
                // BackgroundProcessor.Start returns the log, and the result decides whether the
                // error page is kept or replaced by the completion page.
                var log = BackgroundProcessor.Start<string, EmployeeImporterLog>(this, TryImport, this.textEditFile.Text);
                if (log.HasErrors) {
                    WriteLog(log);
                } else {
                    e.Page = this.wizardPageCompletion;

                    // The singular text has no N0 format, while the plural uses {0:N0} so large
                    // counts get group separators. The chosen text is then formatted with
                    // SuccessCount on the next line.
                    this.wizardPageCompletion.FinishText = log.SuccessCount == 1 ? Local.GetString("Se importó correctamente {0} empleado.") : Local.GetString("Se importaron correctamente {0:N0} empleados.");
                    this.wizardPageCompletion.FinishText = string.Format(CultureInfo.CurrentCulture, this.wizardPageCompletion.FinishText, log.SuccessCount);
                    // This is raised only when the log has no errors. The error page text says
                    // that in that case no employee was imported.
                    this.Succeeded?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Private methods ------------------------------------------------

        /// <summary>Escribe las entradas de la bitácora especificadas en el control <see cref="richEditExResult"/>.</summary>
        /// <param name="log">Las entradas de la bitácora.</param>
        private void WriteLog(IEnumerable<EmployeeImporterLogEntry> log) {
            var sb = new StringBuilder();
            var htmlInfo = Bitmap16x16.Info.GetHTMLImageTag();
            var htmlError = Bitmap16x16.Error.GetHTMLImageTag();

            sb.AppendLine("<html><head><style type=\"text/css\">");
            sb.AppendLine("body {font-family:Arial, Helvetica, sans-serif; font-size:9pt;}");
            sb.AppendLine(".no-error {color:black;}");
            sb.AppendLine(".error {color:black;}");
            sb.AppendLine(".exception {color:red;}");
            sb.AppendLine("</style></head><body>");
            // Entries are sorted by row and then column so the errors read in sheet order.
            // Non-error entries get the info icon, exceptions get red text, and all other codes
            // get the error icon.
            foreach (var entry in log.OrderBy(o => o.Row).ThenBy(o => o.Column)) {
                string cssClass, html;
                if (entry.Code == EmployeeImporterLogEntryCode.Success) { cssClass = "no-error"; html = htmlInfo; } else if (entry.Code == EmployeeImporterLogEntryCode.Exception) { cssClass = "exception"; html = htmlError; } else { cssClass = "error"; html = htmlError; }
                // The message is inserted as it is, without HTML escaping.
                sb.Append($"<div class=\"{cssClass}\">{html}&nbsp;{entry.Message}</div>");
            }
            sb.AppendLine("</body></html>");
            this.richEditExResult.HtmlText = sb.ToString();
        }

        /// <summary>Supervisa el evento ConnectionStatusChanged de la clase <see cref="Ws"/>.</summary>
        /// <param name="sender">El objeto que genera el evento.</param>
        /// <param name="e">Un objeto <see cref="ConnectionStatusEventArgs"/> que contiene los datos del evento.</param>
        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e) {
            // The wizard closes as soon as the connection starts changing, so it never keeps
            // working with a session that is being replaced.
            if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected)) { this.Close(); }
        }

        #endregion
    }
}

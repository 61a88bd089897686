/*
 * Runs a four-page wizard that copies employee records between standalone time clocks and employee
 * data files, in any pairing except file to file. Page changes drive the work: entering the
 * source/destination page reloads the clocks that can share employees, leaving it for employee
 * selection loads the source data into the grid with every row selected, and entering the
 * completion page writes the selected employees to the destination. The radio buttons, combos and
 * path selectors feed RefreshNextButtonsEnabled, which gates each Next button. The loaded set is
 * kept in AllEmployeesData until the copy filters it by the grid selection.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraWizard;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using IxdaTor.TimeAndAttendance.Core;
    using IxdaTor.TimeAndAttendance.Core.SATC;
    using IxdaTor.Util;
    using IxdaTor.WinForms;

    public partial class StandaloneTimeClockEmployeeCopier : FormBase
    {
        /// <summary>
        /// Created on the first ReloadTimeClocks call and reloaded on later calls; the designer's
        /// Dispose releases it.
        /// </summary>
        private DevExpress.Xpo.XPCollection<DbStandaloneTimeClock> TimeClocks;
        /// <summary>
        /// Backing field for AllEmployeesData; null until the source has been read successfully.
        /// </summary>
        private DeviceEmployees _AllEmployeesData;

        public StandaloneTimeClockEmployeeCopier()
        {
            InitializeComponent();
            // The handler is removed again in the designer's Dispose, so the form does not stay
            // referenced by Ws after it closes.
            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
            SetIcon(Bitmap16x16.PublicFix);
            Localize();
        }

        /// <summary>
        /// Setting this binds the grid and then selects all rows, so every employee is marked for
        /// copying by default. The field is assigned after SelectAll, so selection handlers raised
        /// during SelectAll still see the previous value; they do not read it.
        /// </summary>
        private DeviceEmployees AllEmployeesData
        {
            get => _AllEmployeesData;
            set
            {
                gridDeviceEmployeesEmployees.EmployeesData = value;
                gridDeviceEmployeesEmployees.MainGridView.SelectAll();
                _AllEmployeesData = value;
            }
        }

        /// <summary>
        /// Null whenever the file option is chosen instead, or when no clock is picked in the
        /// combo.
        /// </summary>
        private DbStandaloneTimeClock DestinationTimeClock => checkEditDestinationTimeClock.Checked ? (DbStandaloneTimeClock)comboBoxExDestinationTimeClock.Value : null;

        /// <summary>
        /// Same rule as DestinationTimeClock, applied to the source radio button and combo.
        /// </summary>
        private DbStandaloneTimeClock SourceTimeClock => checkEditSourceTimeClock.Checked ? (DbStandaloneTimeClock)comboBoxExSourceTimeClock.Value : null;

        public static void ShowModal(Form owner)
        {
            FormHelper.ShowModal<StandaloneTimeClockEmployeeCopier>(owner);
        }

        protected override void Localize()
        {
            Text = Local.GetString("Copiar empleados");
            welcomeWizardPageWelcome.Text = Local.GetString("Asistente para copiar empleados");
            welcomeWizardPageWelcome.IntroductionText = Local.GetString("Este asistente le ayudará a copiar información de empleados (por ejemplo huellas digitales) de un reloj checador a otro.");
            wizardPageSourceDestination.Text = Local.GetString("Paso 1 de 2: Selección de origen y destino");
            wizardPageSourceDestination.DescriptionText = Local.GetString("Seleccione los equipos desde y hacia el cual desea hacer la copia");
            labelControlSource.Text = Local.GetString("<b>Origen</b> (equipo o archivo que contiene los empleados)");
            checkEditSourceTimeClock.Text = Local.GetString("Tomar información de empleados de un reloj checador");
            checkEditSourceFile.Text = Local.GetString("Tomar información de empleados de un archivo");
            labelControlDestination.Text = Local.GetString("<b>Destino</b> (equipo o archivo al que se desea copiar los empleados)");
            checkEditDestinationTimeClock.Text = Local.GetString("Enviar información de empleados a un reloj checador");
            checkEditDestinationFile.Text = Local.GetString("Guardar información de empleados en un archivo");
            wizardPageEmployeeSelection.Text = Local.GetString("Paso 2 de 2: Selección de empleados");
            wizardPageEmployeeSelection.DescriptionText = Local.GetString("Marque los empleados que desea copiar");
            gridDeviceEmployeesEmployees.EmptyMessage = Local.GetString("No se encontró información de empleados");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Both selectors accept only the employee data file type.
            pathSelectorSourceFile.Filters = new[] { CustomFileFilter.TimeClockEmployeesData };
            pathSelectorDestinationFile.Filters = new[] { CustomFileFilter.TimeClockEmployeesData };
        }

        /// <summary>
        /// The two destination radio buttons share RadioGroupIndex 1, so checking one unchecks the
        /// other; this runs for both and enables only the editor of the checked option.
        /// </summary>
        private void CheckEditDestination_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxExDestinationTimeClock.Enabled = checkEditDestinationTimeClock.Checked;
            pathSelectorDestinationFile.Enabled = checkEditDestinationFile.Checked;
        }

        /// <summary>
        /// Source counterpart of CheckEditDestination_CheckedChanged, for the radios in
        /// RadioGroupIndex 0.
        /// </summary>
        private void CheckEditSource_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxExSourceTimeClock.Enabled = checkEditSourceTimeClock.Checked;
            pathSelectorSourceFile.Enabled = checkEditSourceFile.Checked;
        }

        /// <summary>
        /// Returns false on any exception after alerting the user, which makes the page-changing
        /// handler cancel the move to the completion page.
        /// </summary>
        private bool CopyToFile(DeviceEmployees employeesData, string filePath)
        {
            try
            {
                // The file is encrypted unless the configuration turns encryption off;
                // LoadFromFile in GetEmployeesData must use the same setting to read it back.
                employeesData.SaveToFile(filePath, !ConfigIni.DisableStandaloneTimeClockEncryption);
                completionWizardPageCompletition.Text = Local.GetString("Copia completada");
                completionWizardPageCompletition.FinishText = Local.GetString("El archivo \"{0}\" se generó correctamente.");
                // The localized template is stored first and then formatted in place, with {0}
                // replaced by the target path.
                completionWizardPageCompletition.FinishText = string.Format(CultureInfo.CurrentCulture, completionWizardPageCompletition.FinishText, filePath);
                return true;
            }
            catch (Exception ex)
            {
                completionWizardPageCompletition.Text = Local.GetString("Error");
                completionWizardPageCompletition.FinishText = ex.Message;
                MsgBox.Alert(this, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads employees from the chosen source and returns null on any failure, after showing
        /// one alert. A clock read error keeps the device's long description; any exception while
        /// loading a file becomes a generic damaged-file message.
        /// </summary>
        private DeviceEmployees GetEmployeesData()
        {
            DeviceEmployees employeesData = null;
            string errorMessage = null;
            if (checkEditSourceTimeClock.Checked)
            {
                var deviceOperationResult = DeviceInterface.GetEmployeesData(this, SourceTimeClock);
                if (deviceOperationResult.IsSuccess)
                {
                    employeesData = deviceOperationResult.Value;
                }
                else
                {
                    errorMessage = deviceOperationResult.LongDescription;
                }
            }
            else if (checkEditSourceFile.Checked)
            {
                try
                {
                    employeesData = DeviceEmployees.LoadFromFile((string)pathSelectorSourceFile.Value, !ConfigIni.DisableStandaloneTimeClockEncryption);
                }
                catch
                {
                    errorMessage = Local.GetString("Archivo dañado o no válido.");
                }
            }
            // For a clock destination, the model recorded in the data must accept the destination
            // model and the reverse. This also covers a file source, which
            // ValidateSourceAndDestination cannot check.
            if (employeesData != null && checkEditDestinationTimeClock.Checked)
            {
                var model1Info = (ModelInfo)employeesData.DeviceModel;
                var model2Info = (ModelInfo)((DbStandaloneTimeClock)comboBoxExDestinationTimeClock.Value).Model;
                if (!model1Info.EmployeeSharerCompatibleModels.Contains(model2Info.Model) || !model2Info.EmployeeSharerCompatibleModels.Contains(model1Info.Model))
                {
                    errorMessage = Local.GetString("Los modelos de reloj fuente y destino no son compatibles entre sí.");
                    employeesData = null;
                }
            }
            if (!errorMessage.IsEmptyOrNull())
            {
                MsgBox.Alert(this, errorMessage);
            }
            return employeesData;
        }

        /// <summary>
        /// Employees are matched by Number, so every record in the loaded set sharing a selected
        /// number is copied. selectedNumbers is a lazy query and is enumerated again for each
        /// employee tested.
        /// </summary>
        private DeviceEmployees GetSelectedEmployeesData()
        {
            var selectedNumbers = gridDeviceEmployeesEmployees.SelectedObjects.Cast<DeviceEmployee>().Select(o => o.Number);
            return AllEmployeesData.CreateCopy(o => selectedNumbers.Contains(o.Number));
        }

        private void GridDeviceEmployeesEmployees_DataSourceChanged(object sender, EventArgs e)
        {
            // Same text as RefreshSelectedEmployeeCount: exactly 1 selected uses the singular
            // template; 0 or 2 and up use the plural one, and N0 groups digits, e.g. 1234 as
            // "1,234" in an English culture.
            var format = gridDeviceEmployeesEmployees.SelectedObjects.Count() == 1 ? Local.GetString("{0:N0} empleado seleccionado") : Local.GetString("{0:N0} empleados seleccionados");
            labelControlEmployeeCount.Text = string.Format(CultureInfo.CurrentCulture, format, gridDeviceEmployeesEmployees.SelectedObjects.Count());
        }

        /// <summary>
        /// Selection decides both whether Next is allowed on the employee page and the count label.
        /// </summary>
        private void GridDeviceEmployeesEmployees_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            RefreshNextButtonsEnabled();
            RefreshSelectedEmployeeCount();
        }

        /// <summary>
        /// Only the file radio is tested, so any other state writes to the clock chosen in the
        /// destination combo.
        /// </summary>
        private bool MakeCopy()
        {
            if (checkEditDestinationFile.Checked)
            {
                return CopyToFile(GetSelectedEmployeesData(), (string)pathSelectorDestinationFile.Value);
            }
            else
            {
                return MakeCopyToTimeClock(GetSelectedEmployeesData(), (DbStandaloneTimeClock)comboBoxExDestinationTimeClock.Value);
            }
        }

        /// <summary>
        /// A successful operation reports one result per employee; partial failures still count as
        /// overall success but change the title. Example: 5 results with 3 successes give
        /// employeesTransferred 3, the "with errors" title and the plural message.
        /// </summary>
        private bool MakeCopyToTimeClock(DeviceEmployees employeesData, DbStandaloneTimeClock timeClock)
        {
            var employeesTransferred = 0;
            var deviceOperationResult = DeviceInterface.SetEmployeesData(this, timeClock, employeesData);
            if (deviceOperationResult.IsSuccess)
            {
                employeesTransferred = deviceOperationResult.Value.Count(o => o.Success);
                if (deviceOperationResult.Value.Any(o => !o.Success))
                {
                    completionWizardPageCompletition.Text = Local.GetString("Copia completada con errores");
                }
                else
                {
                    completionWizardPageCompletition.Text = Local.GetString("Copia completada");
                }

                if (employeesTransferred == 1)
                {
                    completionWizardPageCompletition.FinishText = Local.GetString("Se realizó la copia de {0} empleado al reloj checador \"{1}\".");
                }
                else
                {
                    completionWizardPageCompletition.FinishText = Local.GetString("Se realizó la copia de {0:N0} empleados al reloj checador \"{1}\".");
                }

                // The combo value is passed directly, so its text comes from the clock object's
                // own string form.
                completionWizardPageCompletition.FinishText = string.Format(CultureInfo.CurrentCulture, completionWizardPageCompletition.FinishText, employeesTransferred, comboBoxExDestinationTimeClock.Value);
            }
            else
            {
                MsgBox.Alert(this, deviceOperationResult.LongDescription);
            }
            return deviceOperationResult.IsSuccess;
        }

        /// <summary>
        /// Branches are checked in order and the first match disables Next. &amp;&amp; binds
        /// tighter than ||, so the first test means a chosen clock option with no clock picked on
        /// either side.
        /// </summary>
        private void RefreshNextButtonsEnabled()
        {
            if (checkEditSourceTimeClock.Checked && SourceTimeClock == null || checkEditDestinationTimeClock.Checked && DestinationTimeClock == null)
            {
                wizardPageSourceDestination.AllowNext = false;
            }
            else if (checkEditSourceTimeClock.Checked && checkEditDestinationTimeClock.Checked && SourceTimeClock.Equals(DestinationTimeClock))
            {
                wizardPageSourceDestination.AllowNext = false;
            }
            else if (checkEditSourceFile.Checked && checkEditDestinationFile.Checked)
            {
                wizardPageSourceDestination.AllowNext = false;
            }
            else if (checkEditSourceFile.Checked && !pathSelectorSourceFile.HasValue)
            {
                wizardPageSourceDestination.AllowNext = false;
            }
            else if (checkEditSourceFile.Checked && !pathSelectorSourceFile.IsPathRooted)
            {
                wizardPageSourceDestination.AllowNext = false;
            }
            else if (checkEditDestinationFile.Checked && !pathSelectorDestinationFile.HasValue)
            {
                wizardPageSourceDestination.AllowNext = false;
            }
            else if (checkEditDestinationFile.Checked && !pathSelectorDestinationFile.IsPathRooted)
            {
                wizardPageSourceDestination.AllowNext = false;
            }
            else
            {
                wizardPageSourceDestination.AllowNext = true;
            }
            // The employee page needs at least one selected row; before any data is bound the view
            // may be null, which also disables Next.
            wizardPageEmployeeSelection.AllowNext = gridDeviceEmployeesEmployees.MainColumnView != null && gridDeviceEmployeesEmployees.MainColumnView.SelectedRowsCount > 0;
        }

        private void RefreshSelectedEmployeeCount()
        {
            var format = gridDeviceEmployeesEmployees.SelectedObjects.Count() == 1 ? Local.GetString("{0:N0} empleado seleccionado") : Local.GetString("{0:N0} empleados seleccionados");
            labelControlEmployeeCount.Text = string.Format(CultureInfo.CurrentCulture, format, gridDeviceEmployeesEmployees.SelectedObjects.Count());
        }

        /// <summary>
        /// Rebuilds both combos from the stored clocks that create a device instance implementing
        /// IEmployeeSharer, sorted by name.
        /// </summary>
        private void ReloadTimeClocks()
        {
            DbStandaloneTimeClock selectedSource = null;
            DbStandaloneTimeClock selectedDestination = null;
            var availableTimeClocks = new List<DbStandaloneTimeClock>();
            if (TimeClocks is null)
            {
                TimeClocks = new DevExpress.Xpo.XPCollection<DbStandaloneTimeClock>(Ws.Session);
                TimeClocks.Sorting.Add(new DevExpress.Xpo.SortProperty(nameof(DbStandaloneTimeClock.Name), DevExpress.Xpo.DB.SortingDirection.Ascending));
            }
            else
            {
                TimeClocks.Reload();
            }
            foreach (var timeClock in TimeClocks)
            {
                var timeClockInstance = Device.CreateInstance(timeClock);
                if (timeClockInstance is IEmployeeSharer)
                {
                    availableTimeClocks.Add(timeClock);
                }
            }
            // On the first call the combos are empty and nothing is remembered; later calls
            // restore the previous choices.
            if (comboBoxExSourceTimeClock.Properties.Items.Count > 0)
            {
                selectedSource = (DbStandaloneTimeClock)comboBoxExSourceTimeClock.Value;
                selectedDestination = (DbStandaloneTimeClock)comboBoxExDestinationTimeClock.Value;
            }
            comboBoxExSourceTimeClock.Properties.Items.Clear();
            comboBoxExSourceTimeClock.AddItems(availableTimeClocks);
            // The earlier selection is restored only if the same object, compared by reference, is
            // still among the new items; otherwise the combo has no value and Next stays disabled.
            if (selectedSource != null && comboBoxExSourceTimeClock.Values.Cast<DbStandaloneTimeClock>().Any(o => o == selectedSource))
            {
                comboBoxExSourceTimeClock.Value = selectedSource;
            }
            comboBoxExDestinationTimeClock.Properties.Items.Clear();
            comboBoxExDestinationTimeClock.AddItems(availableTimeClocks);
            if (selectedDestination != null && comboBoxExDestinationTimeClock.Values.Cast<DbStandaloneTimeClock>().Any(o => o == selectedDestination))
            {
                comboBoxExDestinationTimeClock.Value = selectedDestination;
            }
        }

        /// <summary>
        /// Shared by the combos, radio buttons and path selectors so any change re-evaluates the
        /// Next buttons.
        /// </summary>
        private void TimeClock_EditValueChanged(object sender, EventArgs e)
        {
            RefreshNextButtonsEnabled();
        }

        /// <summary>
        /// Checks clock-to-clock compatibility in both directions before any data is read; other
        /// source and destination pairs pass here and are checked later in GetEmployeesData.
        /// Returns true when no error was found.
        /// </summary>
        private bool ValidateSourceAndDestination()
        {
            string errorMessage = null;
            if (checkEditSourceTimeClock.Checked && checkEditDestinationTimeClock.Checked)
            {
                if (!((ModelInfo)SourceTimeClock.Model).EmployeeSharerCompatibleModels.Contains(DestinationTimeClock.Model) || !((ModelInfo)DestinationTimeClock.Model).EmployeeSharerCompatibleModels.Contains(SourceTimeClock.Model))
                {
                    errorMessage = Local.GetString("Los modelos de reloj fuente y destino no son compatibles entre sí.");
                }
            }
            if (!errorMessage.IsEmptyOrNull())
            {
                MsgBox.Alert(this, errorMessage);
            }
            return errorMessage.IsEmptyOrNull();
        }

        private void WizardControlMain_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            FocusFirstFocusableControl();
        }

        private void WizardControlMain_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Every page change, forward or back, is refused while the connection is not valid.
            if (!Ws.EnsureValidConnection())
            {
                e.Cancel = true;
                return;
            }

            // Runs whenever the source/destination page is about to show, including when returning
            // from employee selection, so the clock lists are refreshed each time.
            if (e.Page == wizardPageSourceDestination)
            {
                ReloadTimeClocks();
                // If either list has no clocks, the page cannot be used and navigation is blocked.
                if (comboBoxExSourceTimeClock.Properties.Items.Count == 0 || comboBoxExDestinationTimeClock.Properties.Items.Count == 0)
                {
                    string errorMessage = Local.GetString("No se encontraron relojes checadores que permitan la copia de información de empleados.");
                    MsgBox.Alert(this, errorMessage);
                    e.Cancel = true;
                }
            }
            else if (e.PrevPage == wizardPageSourceDestination && e.Page == wizardPageEmployeeSelection)
            {
                if (!ValidateSourceAndDestination())
                {
                    e.Cancel = true;
                }
                else
                {
                    AllEmployeesData = GetEmployeesData();
                    if (AllEmployeesData == null)
                    {
                        e.Cancel = true;
                    }
                }
            }
            else if (e.Page == completionWizardPageCompletition)
            {
                // A clock destination asks for confirmation first, with wording for one or many
                // selected rows; a file destination copies without asking.
                if (checkEditDestinationTimeClock.Checked)
                {
                    if (gridDeviceEmployeesEmployees.MainColumnView.SelectedRowsCount == 1)
                    {
                        string format = Local.GetString("¿Confirma que desea copiar la información del empleado al reloj checador \"{0}\"?");
                        e.Cancel = !MsgBox.AskNoOrYes(this, format, comboBoxExDestinationTimeClock.Value);
                    }
                    else
                    {
                        string format = Local.GetString("¿Confirma que desea copiar la información de {0:N0} empleados al reloj checador \"{1}\"?");
                        e.Cancel = !MsgBox.AskNoOrYes(this, format, gridDeviceEmployeesEmployees.MainColumnView.SelectedRowsCount, comboBoxExDestinationTimeClock.Value);
                    }
                }
                if (!e.Cancel)
                {
                    // A failed copy cancels the move, so the wizard stays on employee selection.
                    e.Cancel = !MakeCopy();
                }
            }
            // Runs after every attempt, cancelled or not, so both Next buttons match the current
            // state.
            RefreshNextButtonsEnabled();
        }

        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            // HasFlag means the form also closes when the terminated-login flag comes combined
            // with other statuses.
            if (e.ConnectionStatus.HasFlag(ConnectionStatuses.ConnectionTerminatedLoginFailed))
            {
                Close();
            }
        }
    }
}

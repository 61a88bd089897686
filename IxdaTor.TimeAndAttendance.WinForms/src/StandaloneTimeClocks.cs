/*
 * Runs a form with devices in an upper grid and collected punch events in a lower grid. The user
 * collects events from the checked devices or from a USB disk, reviews them, and imports them.
 * Ribbon buttons act on the focused device: info, time sync, sending names, copying employees and
 * deleting its events. RefreshEnableds recomputes which buttons are enabled from the grids' focus,
 * selection and loaded events and from the current user's permissions. Collected events live in
 * gridDeviceEventsEvents.EventsToImport. ValidateEvents checks them for stale or future dates, and
 * Import writes them through DeviceEventsInterface. After a successful collection a flyout tip
 * urges the user to import; a timer hides it, and so do deactivation or a click on it, which also
 * starts Import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.TimeAndAttendance.WinForms.Properties;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class StandaloneTimeClocks : MDIChildGridEdit, IDigitalRightsAware
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because the flyout's child controls have to exist
        /// before the loop below can attach click handlers to them.
        /// </summary>
        public StandaloneTimeClocks()
        {
            InitializeComponent();

            // Each control returned for the tip flyout gets the same handler, so a click anywhere
            // on the tip hides it and runs the same Import path as the ribbon's Import button.
            flyoutPanelImportTip.GetAllControls().ForEach(control => control.Click += (a, b) =>
            {
                flyoutPanelImportTip.HidePopup();

                Import();
            });
        }

        #endregion

        #region Methods

        #region Private methods

        /// <summary>
        /// Returns true when the import must stop. It gathers the distinct employee numbers of
        /// events flagged EmployeeDoesNotExists and returns false if there are none. Otherwise it
        /// asks the user and returns true only if they decline to continue.
        /// </summary>
        private bool CheckForInexistingEmployees()
        {
            var messageFormat = new string[2];

            bool returnValue;

            // Ordering before Distinct keeps the listed numbers ascending. The query is deferred,
            // so Any, Count and Join below each re-enumerate the events.
            var inexistingEmployees = gridDeviceEventsEvents.EventsToImport.Where(o => o.ImportStatus == EventImportStatus.EmployeeDoesNotExists).OrderBy(o => o.EmployeeNumber).Select(o => o.EmployeeNumber).Distinct();

            if (!inexistingEmployees.Any())
            {
                // No hay empleados que no existan
                returnValue = false;
            }
            else
            {
                messageFormat[0] = inexistingEmployees.Count() == 1 ? Local.GetString("El empleado número {0} no está registrado en el programa.\n\nSi continúa con este proceso entonces la información de dicho empleado no será importada.") : Local.GetString("Los siguientes números de empleado no están registrados en el programa: {0}.\n\nSi continúa con este proceso entonces la información de dichos empleados no será importada.");
                // Example: missing numbers 12 and 7 pick the plural text, and {0} becomes "7, 12".
                messageFormat[0] = string.Format(format: messageFormat[0], arg0: string.Join(", ", inexistingEmployees));

                messageFormat[1] = Local.GetString("¿Desea continuar con la importación de todas formas?");

                // The answer is inverted, so choosing to continue gives false and nothing blocks
                // the import.
                returnValue = !MsgBox.AskNoOrYes(this, messageFormat[0] + "\n\n" + messageFormat[1]);
            }

            return returnValue;
        }

        /// <summary>
        /// The tip appears only when events exist, at least one is Importable, and no source has
        /// out-of-range dates; that last check runs silently. Otherwise the method returns without
        /// showing anything.
        /// </summary>
        private void ShowImportHintIfPertinent()
        {
            if ((gridDeviceEventsEvents.EventsToImport == null) || !gridDeviceEventsEvents.EventsToImport.Any() || !gridDeviceEventsEvents.EventsToImport.Any(o => o.ImportStatus == EventImportStatus.Importable) || !ValidateEvents(gridDeviceEventsEvents.EventsToImport, showAlert: false))
                return;

            // A tip still on screen is closed without animation before it is repositioned and
            // shown again.
            flyoutPanelImportTip.HidePopup(immediate: true);

            // The designer anchors the tip manually, so its position is set here relative to the
            // MDI parent. The point moves 50 pixels left when this form is 640 pixels wide or
            // narrower.
            flyoutPanelImportTip.OwnerControl = this.MdiParent;
            flyoutPanelImportTip.Options.Location = (this.Width > 640) ? new Point(520, 90) : new Point(470, 90);
            flyoutPanelImportTip.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Fade;

            flyoutPanelImportTip.ShowPopup();

            // Stop followed by Start restarts the 15-second countdown set in the designer. A
            // repeated show therefore gets the full time before TimerHideImportTip_Tick hides it.
            timerHideImportTip.Stop();
            timerHideImportTip.Start();
        }

        /// <summary>
        /// Returns false when any source's newest event falls outside the allowed range. Only the
        /// newest timestamp per source is checked, so a source with both old and recent events
        /// passes if its latest event is in range.
        /// </summary>
        private bool ValidateEvents(EventsToImport events, bool showAlert)
        {
            var issues = new Dictionary<string, DateTime>();
            // Example: at 09:00 today, veryOldDate is midnight 40 days ago and veryNewDate is
            // 09:10 today. A source whose newest event is at 09:05 passes; one at 09:15 is
            // flagged.
            var veryOldDate = DateTime.Now.Date.AddDays(-40);
            var veryNewDate = DateTime.Now.AddMinutes(10);

            // Groups events by Source and keeps a named tuple of each source and its maximum
            // DateTime.
            var eventsGroupedBySource = events.GroupBy(o => o.Source).Select(o => (Source: o.First().Source, Newest: o.Max(g => g.DateTime)));

            foreach (var eventForImport in eventsGroupedBySource)
            {
                bool isOldEvents = eventForImport.Newest < veryOldDate;

                if (eventForImport.Newest > veryNewDate || isOldEvents)
                {
                    // Each flagged source is keyed by its text and stored with its newest date.
                    issues.Add(eventForImport.Source.ToString(), eventForImport.Newest);
                }
            }

            // With showAlert false, as ShowImportHintIfPertinent calls it, the check runs silently
            // and only the returned value matters.
            if (showAlert && issues.Any())
            {
                string message = Local.GetString("Se recolectaron registros demasiado antiguos o asentados en una fecha futura. Este puede ser un indicador de que la configuación de algún equipo es incorrecta.\n\nPor favor compruebe que esta computadora y los relojes checadores tengan la fecha y hora correctas, y revise los datos antes de importarlos.");

                MsgBox.Alert(this, message);
            }

            return !issues.Any();
        }

        /// <summary>
        /// Overload used after collecting; it always alerts when problems are found. Both
        /// collection handlers ignore its return value.
        /// </summary>
        private bool ValidateEvents(EventsToImport events)
        {
            return ValidateEvents(events, true);
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// The components container owns the manuals popup menu and the hide timer, so disposing it
        /// releases both before the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override string PrintTitle
        {
            get { return Local.GetString("Registros en relojes checadores"); }
        }

        /// <summary>
        /// Tells the base grid-edit form that rows in the main grid are DbStandaloneTimeClock
        /// objects.
        /// </summary>
        protected override Type GetEditObjectType()
        {
            return typeof(DbStandaloneTimeClock);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Blanks LastEventsStatus on every device in the main grid's XPCollection. The success and
        /// failure prefixes read after a collection then come only from that run. It runs before
        /// collecting and after the form closes.
        /// </summary>
        public void ClearLastEventStatus()
        {
            foreach (DbStandaloneTimeClock item in gridStandaloneTimeClockMachines.DataSource as DevExpress.Xpo.XPCollection)
            {
                item.LastEventsStatus = String.Empty;
            }
        }

        /// <summary>
        /// Gates device management on the PCInterfaceableStandaloneTimeClocks feature. When the
        /// feature is off, the New, Edit and Delete buttons, the Edit and Data groups, and the
        /// management and advanced groups are hidden or removed, and device collection is hidden.
        /// </summary>
        public override void EnforceDigitalRights()
        {
            base.EnforceDigitalRights();

            barButtonItemNew.Visibility = ProductFeature.PCInterfaceableStandaloneTimeClocks.ToBarItemVisibility();
            barButtonItemEdit.Visibility = ProductFeature.PCInterfaceableStandaloneTimeClocks.ToBarItemVisibility();
            barButtonItemDelete.Visibility = ProductFeature.PCInterfaceableStandaloneTimeClocks.ToBarItemVisibility();

            if (!ProductFeature.PCInterfaceableStandaloneTimeClocks)
            {
                ribbonPageHome.Groups.Remove(this.ribbonPageGroupEdit);
                ribbonPageHome.Groups.Remove(this.ribbonPageGroupData);
            }

            // Without the feature, the device panel may shrink to 0 and the events panel demands
            // int.MaxValue, so the events grid takes all the space.
            splitContainerControlMain.Panel1.MinSize = ProductFeature.PCInterfaceableStandaloneTimeClocks ? 100 : 0;
            splitContainerControlMain.Panel2.MinSize = ProductFeature.PCInterfaceableStandaloneTimeClocks ? 100 : int.MaxValue;
            ribbonPageGroupManagement.Visible = ProductFeature.PCInterfaceableStandaloneTimeClocks;
            ribbonPageGroupAdvanced.Visible = ProductFeature.PCInterfaceableStandaloneTimeClocks;
            barButtonItemCollectEventsFromDevices.Visibility = ProductFeature.PCInterfaceableStandaloneTimeClocks.ToBarItemVisibility();
        }

        /// <summary>
        /// Sets every ribbon button's Enabled state. The DataSourceSet, FocusedRowObjectChanged and
        /// SelectionChanged handlers below all call it, so button states follow the grids' data,
        /// focus and selection.
        /// </summary>
        public override void RefreshEnableds()
        {
            // If the connection check on the device grid's data source fails, the method returns
            // before touching any button, and the buttons keep their previous states.
            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            base.RefreshEnableds();

            Device device = null;
            // With no current user, permissions fall back to None, which disables every button
            // gated by a permission.
            var permissions = Ws.CurrentUser?.GetPermissionsByRelatedType(typeof(DbStandaloneTimeClock)) ?? UserPermissions.None;

            if (gridStandaloneTimeClockMachines.FocusedDataItem != null)
            {
                // A Device is built only for the focused row so its capabilities can be tested.
                // Time sync needs ITimeSetter, and sending names needs IEmployeeIdentifier.
                device = Device.CreateInstance((DbStandaloneTimeClock)gridStandaloneTimeClockMachines.FocusedDataItem);
            }

            barButtonItemShowInfo.Enabled = gridStandaloneTimeClockMachines.IsSomeRowFocused;
            barButtonItemSyncTime.Enabled = (device != null) && permissions.HasFlag(UserPermissions.StandaloneTimeClockTimeSynchronize) && (device is ITimeSetter);
            barButtonItemSendNames.Enabled = (device != null) && permissions.HasFlag(UserPermissions.StandaloneTimeClockSetEmployeesNames) && (device is IEmployeeIdentifier);
            // Collecting depends on the checked rows, not the focused one, because the designer
            // sets the device grid to check-box multi-select.
            barButtonItemCollectEventsFromDevices.Enabled = gridStandaloneTimeClockMachines.MainColumnView.GetSelectedRows().Any() && permissions.HasFlag(UserPermissions.StandaloneTimeClockEventsCollection);
            barButtonItemCollectFromDisk.Enabled = permissions.HasFlag(UserPermissions.MemoryStickEventsCollection);
            // Import needs at least one Importable event, the same condition
            // ShowImportHintIfPertinent uses.
            barButtonItemImport.Enabled = (gridDeviceEventsEvents.EventsToImport != null) && (gridDeviceEventsEvents.EventsToImport.Any(o => o.ImportStatus == EventImportStatus.Importable) && permissions.HasFlag(UserPermissions.StandaloneTimeClockEventsCollection));
            barButtonItemCopyEmployees.Enabled = gridStandaloneTimeClockMachines.HasRows && permissions.HasFlag(UserPermissions.StandaloneTimeClockEmployeesCopy);
            barButtonItemDeleteEvents.Enabled = gridStandaloneTimeClockMachines.IsSomeRowFocused && permissions.HasFlag(UserPermissions.StandaloneTimeClockEventsDeletion);
        }

        /// <summary>
        /// Sets every caption through Local lookups at run time, replacing the designer texts. The
        /// tip body uses HTML bold tags, which display because the designer sets AllowHtmlString on
        /// that label.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();

            this.Text = Local.GetString("Relojes checadores");

            this.ribbonPageGroupEdit.Text = Local.GetString("Reloj checador");
            this.ribbonPageGroupManagement.Text = Local.GetString("Administración");
            this.barButtonItemShowInfo.Caption = Local.GetString("Información");
            this.barButtonItemSyncTime.Caption = Local.GetString("Sincronizar tiempo");
            this.ribbonPageGroupAdvanced.Text = Local.GetString("Avanzado");
            this.barButtonItemCopyEmployees.Caption = Local.GetString("Copiar empleados");
            this.barButtonItemDeleteEvents.Caption = Local.GetString("Borrar registros");
            this.ribbonPageGroupEvents.Text = Local.GetString("Registros");
            this.barButtonItemCollectEventsFromDevices.Caption = Local.GetString("Recolectar");
            this.barButtonItemCollectFromDisk.Caption = Local.GetString("Recolectar memoria USB");
            this.barButtonItemImport.Caption = Local.GetString("Importar");
            this.barButtonItemSendNames.Caption = Local.GetString("Enviar nombres");
            this.ribbonPageGroupHelp.Text = Local.GetString("Ayuda");
            this.barButtonItemManuals.Caption = Local.GetString("Manuales de relojes");

            this.labelControlImportTipTitle.Text = Local.GetString("Importante");
            this.labelControlImportTip.Text = Local.GetString("Recuerde hacer clic en <b>Importar</b> para guardar los registros y poder visualizarlos en los reportes.");
        }

        #endregion

        #endregion

        #region Event handling

        /// <summary>
        /// Resets each device's LastEventsStatus text once the base close handling has run.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            this.ClearLastEventStatus();
        }

        /// <summary>
        /// MainGrid and ExportGrid are assigned for the base form only after base.OnLoad has run.
        /// The manuals drop-down is then filled through Help.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.MainGrid = gridStandaloneTimeClockMachines;
            this.ExportGrid = gridDeviceEventsEvents;

            Help.InitializeStandaloneTimeClocksHelp(barButtonItemManuals);
        }

        /// <summary>
        /// Answering no sets Cancel, so the base form keeps the device. The format string is
        /// localized before the device name is inserted.
        /// </summary>
        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));

            var messageFormat = "¿Confirma que desea borrar el reloj checador \"{0}\"?";

            e.Cancel = !MsgBox.AskNoOrYes(this,
                Local.GetString(messageFormat),
                ((DbStandaloneTimeClock)e.DataItem).Name);
        }

        /// <summary>
        /// Collects events from every checked device and shows them in the events grid. It judges
        /// the run by the '\x2713' and '\x2717' prefixes each device's LastEventsStatus holds
        /// afterwards.
        /// </summary>
        void BarButtonItemCollectEventsFromDevices_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            String message = null;
            // Statuses are cleared first, so the prefix counts below reflect only this run.
            ClearLastEventStatus();

            var events = default(EventsToImport);

            try
            {
                // If the exception tree contains an XPO SqlExecutionErrorException and the
                // database is not file-based, the handler returns without touching either grid.
                // Every other exception propagates.
                events = DeviceEventsInterface.GetEvents(this, gridStandaloneTimeClockMachines.SelectedObjects.Cast<DbStandaloneTimeClock>());
            }
            catch (Exception ex) when (ex.GetExceptionsTree().Any(o => o is DevExpress.Xpo.DB.Exceptions.SqlExecutionErrorException && !Ws.ConnectionParameters.IsFileDatabase))
            {
                // Se atrapa y se ignora esta excepción porque ya se le informó oportunamente al usuario mediante un mensaje (que es verificable en alguna de las excepciones que la preceden).
                return;
            }
            catch
            {
                throw;
            }

            gridDeviceEventsEvents.EventsToImport = events;

            gridStandaloneTimeClockMachines.BestFitColumns(false);
            gridDeviceEventsEvents.BestFitColumns(false);

            // Refreshes the device grid so the new LastEventsStatus values appear.
            gridStandaloneTimeClockMachines.RefreshDataSource();

            var informToHint = false;

            // Example with three checked devices: three '\x2713' statuses show only the tip. One
            // or two '\x2713' show a partial-failure alert and the tip. Three '\x2717' show an
            // error alert and no tip. Any other mix shows no message and no tip.
            if (gridStandaloneTimeClockMachines.SelectedObjects.Cast<DbStandaloneTimeClock>().Count(o => o.LastEventsStatus.StartsWith('\x2713')) == gridStandaloneTimeClockMachines.MainColumnView.SelectedRowsCount)
            {
                // Todas las recolecciones tuvieron éxito

                informToHint = true;
            }
            else if (gridStandaloneTimeClockMachines.SelectedObjects.Cast<DbStandaloneTimeClock>().Any(o => o.LastEventsStatus.StartsWith('\x2713')))
            {
                // Algunas recolecciones tuvieron éxito pero no todas

                message = Local.GetString("No todas las recolecciones se completaron con éxito.");

                informToHint = true;
            }
            else if (gridStandaloneTimeClockMachines.SelectedObjects.Cast<DbStandaloneTimeClock>().Count(o => o.LastEventsStatus.StartsWith('\x2717')) == gridStandaloneTimeClockMachines.MainColumnView.SelectedRowsCount)
            {
                // Ninguna recolección tuvo éxito (mostrar mensaje de error)

                message = Local.GetString("Error en la recolección.");
            }

            if (!String.IsNullOrEmpty(message))
            {
                MsgBox.Alert(this, message);
            }

            // Focus moves to the events grid only when something was collected.
            if (gridDeviceEventsEvents.HasRows)
            {
                gridDeviceEventsEvents.Focus();
            }

            // The date check alerts whatever the collection outcome. ShowImportHintIfPertinent
            // repeats it silently, so the tip never appears when dates are out of range.
            ValidateEvents(events);

            if (informToHint)
            {
                ShowImportHintIfPertinent();
            }
        }

        /// <summary>
        /// Collects events from a USB disk through EventsDiskCollector, checking the connection
        /// both before and after. A null result leaves the events grid as it was. No import tip is
        /// shown on this path.
        /// </summary>
        void BarButtonItemCollectFromDisk_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            var events = EventsDiskCollector.Collect(this);

            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            if (events != null)
            {
                gridDeviceEventsEvents.EventsToImport = events;

                if (gridDeviceEventsEvents.HasRows)
                {
                    gridDeviceEventsEvents.Focus();
                }

                ValidateEvents(events);
            }
        }

        void BarButtonItemCopyEmployees_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            StandaloneTimeClockEmployeeCopier.ShowModal(this);
        }

        /// <summary>
        /// Deleting a device's stored events takes two approvals: the general warning, then a
        /// second check. Without a device password that check is another yes/no question; with one,
        /// the user is asked for a password, and AskForPassword is given the device's stored one.
        /// </summary>
        void BarButtonItemDeleteEvents_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            var messageFormat = "Esta acción borrará permanentemente los registros almacenados en el reloj checador \"{0}\". Continúe únicamente si ya ha recolectado e importado toda la información del dispositivo.";
            var message = Local.GetString("¿Confirma que desea continuar?");
            // Relies on a focused row, which RefreshEnableds requires before enabling this button.
            var device = (DbStandaloneTimeClock)gridStandaloneTimeClockMachines.FocusedDataItem;

            // The format is localized first, and the device name is then inserted with the current
            // culture.
            if (MsgBox.AskNoOrYes(this, String.Format(CultureInfo.CurrentCulture, Local.GetString(messageFormat) + "\n\n" + message, device.Name)))
            {
                var approvedOperation = false;
                var validationCaption = Local.GetString("Validación");

                if (device.Password.IsEmptyOrNull())
                {
                    message = Local.GetString("¿Realmente confirma que desea continuar?");
                    approvedOperation = MsgBox.AskNoOrYes(owner: this, String.Format(CultureInfo.CurrentCulture, Local.GetString(messageFormat) + Environment.NewLine + Environment.NewLine + message, device.Name));
                }
                else
                {
                    var messageToAskFormat = Local.GetString("Ingrese la contraseña registrada para la terminal \"{0}\".");

                    approvedOperation = InputBox.AskForPassword(owner: this, title: validationCaption, String.Format(CultureInfo.CurrentCulture, messageToAskFormat, device.Name), device.Password, out _);
                }

                if (approvedOperation)
                {
                    // Reached only after both approvals. On failure the result's LongDescription
                    // is shown.
                    var result = DeviceInterface.DeleteEvents(this, device);

                    if (result.IsSuccess)
                    {
                        message = Local.GetString("Los registros se borraron correctamente.");
                        MsgBox.Inform(this, message);
                    }
                    else
                    {
                        MsgBox.Alert(this, result.LongDescription);
                    }
                }
            }
        }

        void BarButtonItemImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            Import();
        }

        /// <summary>
        /// Sends each time-clock-enabled employee's number, short full name and picture to the
        /// focused device, then reports the results for each employee.
        /// </summary>
        void BarButtonItemSendNames_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            var timeClockEnabledEmployees = new DeviceEmployees();

            var message = string.Empty;
            message += Local.GetString("Esta acción requiere que los números de empleado hayan sido registrados previamente en este programa y también en el reloj checador.");
            message += Environment.NewLine + Environment.NewLine;
            message += Local.GetString("¿Confirma que desea enviar los nombres de empleados al reloj checador \"{0}\"?");
            var timeClock = (DbStandaloneTimeClock)gridStandaloneTimeClockMachines.FocusedDataItem;

            if (MsgBox.AskNoOrYes(this, String.Format(CultureInfo.CurrentCulture, message, timeClock.Name)))
            {
                // The connection is checked again after the dialog and before employees are read.
                if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

                foreach (DbEmployee emp in Ws.GetTimeClockEnabledEmployees())
                    timeClockEnabledEmployees.Add(new DeviceEmployee(emp.Number, emp.ShortFullName, emp.Picture));

                var result = DeviceInterface.SetEmployeesNames(this, timeClock, timeClockEnabledEmployees);

                if (result.IsSuccess)
                {
                    message = string.Empty;

                    // Results are split by Success. These deferred queries are re-evaluated by
                    // every Any and Count call below.
                    var employeesSucceed = result.Value.Where(o => o.Success);

                    if (employeesSucceed.Any())
                    {
                        if (employeesSucceed.Count() == 1)
                        {
                            message += Local.GetString("{0} nombre enviado correctamente.");
                        }
                        else
                        {
                            message += Local.GetString("{0} nombres enviados correctamente.");
                        }
                        // Example: 5 successes and 2 failures give "5 nombres enviados
                        // correctamente. 2 nombres no enviados:" followed by the two failures. The
                        // success part has no {0} left when the failure count is formatted in.
                        message = string.Format(CultureInfo.CurrentCulture, message, employeesSucceed.Count());
                    }

                    var employeesFailed = result.Value.Where(o => !o.Success);

                    if (employeesFailed.Any())
                    {
                        // A space separates the failure part only when a success part was written.
                        message += message.Length > 0 ? " " : string.Empty;

                        if (employeesFailed.Count() == 1)
                        {
                            message += Local.GetString("{0} nombre no enviado: ");
                        }
                        else if (employeesFailed.Count() > 1)
                        {
                            message += Local.GetString("{0} nombres no enviados:");
                        }
                        message = string.Format(CultureInfo.CurrentCulture, message, employeesFailed.Count());

                        message += Environment.NewLine;
                        // At most ten failures are listed, sorted by employee number. Each name is
                        // looked up in the list that was sent, and more than ten failures add a
                        // trailing arrow line.
                        foreach (var employee in employeesFailed.OrderBy(o => o.EmployeeNumber).Take(10))
                        {
                            message += string.Format("\n{0}. {1}", employee.EmployeeNumber, timeClockEnabledEmployees.SingleOrDefault(o => o.Number == employee.EmployeeNumber)?.Name);
                        }

                        if (employeesFailed.Count() > 10)
                        {
                            message = message + Environment.NewLine + '↓';
                        }
                    }

                    // Any failure turns the message into an alert. Otherwise the message is
                    // informational, and an empty result list reports zero names sent.
                    if (employeesFailed.Any())
                    {
                        MsgBox.Alert(this, message);
                    }
                    else
                    {
                        if (!employeesSucceed.Any())
                        {
                            message = Local.GetString("0 nombres enviados.");
                        }

                        MsgBox.Inform(this, message);
                    }
                }
                else
                {
                    MsgBox.Alert(this, result.LongDescription);
                }
            }
        }

        void BarButtonItemShowInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            DeviceInfo.ShowModal(this, (DbStandaloneTimeClock)gridStandaloneTimeClockMachines.FocusedDataItem);
        }

        /// <summary>
        /// Asks before setting the focused device's clock from this computer's date and time
        /// through DeviceInterface.SyncTime. A failure shows the result's LongDescription.
        /// </summary>
        void BarButtonItemSyncTime_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            var messageFormat = "¿Confirma que desea sincronizar la fecha y hora del reloj checador \"{0}\" con la fecha y hora de esta computadora?";
            var timeClock = (DbStandaloneTimeClock)gridStandaloneTimeClockMachines.FocusedDataItem;

            if (MsgBox.AskNoOrYes(this, String.Format(CultureInfo.CurrentCulture, Local.GetString(messageFormat), timeClock.Name)))
            {
                var result = DeviceInterface.SyncTime(this, timeClock);

                if (result.IsSuccess)
                {
                    var message = Local.GetString("La fecha y hora se sincronizaron con éxito.");
                    MsgBox.Inform(this, message);
                }
                else
                {
                    MsgBox.Alert(this, result.LongDescription);
                }
            }
        }

        void GridDeviceEventsEvents_DataSourceSet(object sender, EventArgs e)
        {
            RefreshEnableds();
        }

        void GridStandaloneTimeClockMachines_DataSourceSet(object sender, EventArgs e)
        {
            RefreshEnableds();
        }

        void GridStandaloneTimeClockMachines_FocusedRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
            this.RefreshEnableds();
        }

        void GridStandaloneTimeClockMachines_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.RefreshEnableds();
        }

        /// <summary>
        /// When a row in the device grid is edited, StandaloneTimeClockEditor is the form used.
        /// </summary>
        void GridStandaloneTimeClockMachines_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            e.Type = typeof(StandaloneTimeClockEditor);
        }

        /// <summary>
        /// Runs the import. It stops if the user declined because of missing employees. When any
        /// event came from a DbStandaloneTimeClock, it asks whether to delete events on the devices
        /// afterwards, and Cancel aborts. It then imports and reports the count.
        /// </summary>
        void Import()
        {
            if (!Ws.EnsureValidConnection(gridStandaloneTimeClockMachines.DataSource)) return;

            var deleteEventsFromStandaloneTimeClockSource = false;
            // Here true means abort; the missing-employee check sets it, and so does Cancel below.
            var returnValue = CheckForInexistingEmployees();

            if (!returnValue)
            {
                if (gridDeviceEventsEvents.EventsToImport.Any(o => o.Source is DbStandaloneTimeClock))
                {
                    // Si hay alguno que provenga de un reloj standalone preguntar si se deben de borrar los registros después de la importación
                    var message = Local.GetString("Al finalizar la importación ya no será necesario conservar los registros en el reloj checador y será seguro borrarlos.\n\n¿Confirma que desea borrar los registros al finalizar la importación?");
                    // Yes imports and then deletes events on the devices, No imports and keeps
                    // them, and Cancel aborts the import.
                    var result = MsgBox.AskYesNoOrCancel(this, message);

                    deleteEventsFromStandaloneTimeClockSource = result == DialogResult.Yes;

                    if (result == DialogResult.Cancel)
                        returnValue = true;
                }
            }

            if (!returnValue)
            {
                // ImportEvents returns the number of events imported. The delete flag stays false
                // when no event came from a device.
                var count = DeviceEventsInterface.ImportEvents(this, gridDeviceEventsEvents.EventsToImport, deleteEventsFromStandaloneTimeClockSource);

                // Sources with no importable events left are dropped from the pending list, and
                // both grids are refreshed to show the new state.
                gridDeviceEventsEvents.EventsToImport.RemoveEventsToImportFromSourcesWithoutImportableEvents();

                gridDeviceEventsEvents.RefreshDataSource();
                gridStandaloneTimeClockMachines.RefreshDataSource();

                var message = string.Empty;

                // The text is singular or plural by count. The {0:N0} slot shows the count with
                // group separators, such as 1,234 in a culture that uses commas.
                if (count == 0)
                {
                    message = Local.GetString("No se importaron registros.");
                    MsgBox.Alert(this, message, count);
                }
                else
                {
                    if (count == 1)
                    {
                        message = Local.GetString("Se importó {0:N0} registro.");
                    }
                    else
                    {
                        message = Local.GetString("Se importaron {0:N0} registros.");
                    }
                    MsgBox.Inform(this, message, count);
                }
            }
        }

        /// <summary>
        /// The tip closes immediately when this form loses activation, since the tip is anchored to
        /// the MDI parent rather than to this form.
        /// </summary>
        void Me_Deactivate(object sender, EventArgs e)
        {
            flyoutPanelImportTip.HidePopup(immediate: true);
        }

        void StandaloneTimeClocks_ObjectCreated(object sender, DataItemEventArgs e)
        {
            // A newly created device row is selected, which in check-box mode adds it to the rows
            // used when collecting.
            this.MainGrid.MainColumnView.SelectRow(this.MainGrid.GetRowHandleOfObject(e.DataItem));
        }

        void TimerHideImportTip_Tick(object sender, EventArgs e)
        {
            // Fires 15 seconds after ShowImportHintIfPertinent last started the timer.
            flyoutPanelImportTip.HidePopup();
        }

        #endregion
    }
}

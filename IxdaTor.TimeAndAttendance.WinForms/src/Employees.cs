/*
 * Builds a child window that lists DbEmployee records in tabbed grids and adds ribbon buttons for
 * import, batch editing, mobile attendance and a vacations adjustment. It fills in hooks of
 * MDIChildGridEdit: EnforceDigitalRights sets button visibility from licensed features, and
 * RefreshEnableds sets enabled state from user permissions, settings and demo mode. New records
 * pass a license check and then a schedule check before creation, and deletions need user
 * confirmation. SetGrids keeps the base class's MainGrid and FilterGrid pointing at the selected
 * tab, and OnLoad and the tab-change handler both call it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.WinForms.Forms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Inherits the ribbon, main panel and grid handling from MDIChildGridEdit and adds the
    /// employee-specific buttons and rules.
    /// </summary>
    public class Employees :
        MDIChildGridEdit,
        IDigitalRightsAware
    {

        #region Private Fields

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the controls; the editor type and the active grid are set later, in OnLoad.
        /// </summary>
        public Employees()
        {

            InitializeComponent();

        }

        #endregion

        #region IDigitalRightsAware Implementation

        public override void EnforceDigitalRights()
        {

            base.EnforceDigitalRights();

            // These two buttons are hidden when the product feature is not licensed. Their Enabled
            // state is set separately in RefreshEnableds.
            barButtonItemImportFromFile.Visibility = ProductFeature.ImportEmployees.ToBarItemVisibility();
            barButtonItemBatchEmployeEditor.Visibility = ProductFeature.BatchProcessing.ToBarItemVisibility();

        }

        #endregion

        #region Method Overridings

        /// <summary>
        /// The base call runs first so its results can be narrowed by the demo rules below;
        /// permission checks then set the three custom buttons.
        /// </summary>
        public override void RefreshEnableds()
        {

            base.RefreshEnableds();

            // HasFlag tests a single bit of the permission flags, so a user may have Import
            // without Batch and the reverse.
            barButtonItemImportFromFile.Enabled = Ws.CurrentUser.EmployeePermissions.HasFlag(UserPermissions.Import);
            barButtonItemBatchEmployeEditor.Enabled = Ws.CurrentUser.EmployeePermissions.HasFlag(UserPermissions.Batch);

            // Both conditions must hold: the view permission alone is not enough while mobile mode
            // is DesActivated.
            barButtonItemMobileManager.Enabled = Ws.CurrentUser.MobilePermissions.HasFlag(UserPermissions.ParameterView) && Ws.Settings.MobileMode != SettingsMobileModes.DesActivated;

            if (Ws.SystemTable.Demo) {

                // Both demo limits are ANDed with the base result, so they can only disable a
                // button, never enable one. New stays enabled only while the employee count is
                // below the demo maximum.
                barButtonItemNew.Enabled = barButtonItemNew.Enabled && Ws.Session.Count<DbEmployee>() < DemoMaker.MaxAllowedEmployeesCount;
                // Delete also needs a focused row, and that check runs first, so the cast of
                // FocusedDataItem is only reached when a row is focused. Demo employees can never
                // be deleted in demo mode.
                barButtonItemDelete.Enabled = barButtonItemDelete.Enabled && MainGrid.IsSomeRowFocused && !((DbEmployee)((DataGrid)MainGrid).FocusedDataItem).Demo;

            }

            // Applied after the permission check, so in demo mode import stays disabled even for
            // users holding the Import permission.
            barButtonItemImportFromFile.Enabled = barButtonItemImportFromFile.Enabled && !Ws.SystemTable.Demo;

        }

        /// <summary>
        /// The batch editor and import handlers call this to show changed data.
        /// </summary>
        public override void Reload()
        {
            tabbedGridEmployees.Reload();
        }

        /// <summary>
        /// Reports DbEmployee as the data type this form edits.
        /// </summary>
        protected override Type GetEditObjectType()
        {
            return typeof(DbEmployee);
        }

        protected override void Localize()
        {

            base.Localize();

            // Runs after base.Localize, so these captions replace the ones the designer set.
            Text = Local.GetString("Empleados");

            ribbonPageGroupEdit.Text = Local.GetString("Empleado");
            
            barButtonItemBatchEmployeEditor.Caption = Local.GetString("Edición en grupo");
            barButtonItemImportFromFile.Caption = Local.GetString("Importar");
            barButtonItemVacationsMX2023.Caption = Local.GetString("Ajuste de vacaciones 2023");
            
            ribbonPageGroupManagement.Text = Local.GetString("Herramientas");
            barButtonItemMobileManager.Caption = Local.GetString("Asistencia móvil");

        }

        /// <summary>
        /// SetGrids runs after base.OnLoad, and the editor type is assigned before the user can act
        /// on the grid.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);

            SetGrids();

            // The designer leaves this null, so the editor type is assigned here, at load time.
            tabbedGridEmployees.TypeOfFormUsedForEditing = typeof(EmployeeEditor);

            // The button shows only in Mexico during calendar year 2023 by the local clock. This
            // is evaluated once, when the form loads.
            barButtonItemVacationsMX2023.Visibility = (Product.Country == IxdaTor.Util.Country.Mexico && DateTime.Now.Year == 2023).ToBarItemVisibility();

        }

        /// <summary>
        /// The base hook gets the arguments first; the null check here guards the e.Cancel
        /// assignment below.
        /// </summary>
        protected override void OnObjectAboutToBeCreated(CancelEventArgs e)
        {

            base.OnObjectAboutToBeCreated(e);

            if (e == null)
                throw new ArgumentNullException("e");

            // The schedule check runs only if the license check passes, so the user sees at most
            // one alert. Either failure cancels the creation.
            e.Cancel = !EnoughProductKeysToAddOrAlert() || !SchedulesExistOrAlert();

        }

        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {

            base.OnObjectAboutToBeDeleted(e);

            if (e == null)
                throw new ArgumentNullException("e");

            // The cast expects every data item of these grids to be a DbEmployee.
            var employee = (DbEmployee)e.DataItem;

            var question = Local.GetString("¿Confirma que desea borrar el empleado \"{0}\"?");

            // e.Cancel is the negation of the answer, so the record is deleted only when the user
            // confirms; the employee's full name fills the {0} slot.
            e.Cancel = !MsgBox.AskNoOrYes(this, question, employee.FullName);

        }

        #endregion

        #region Event Handling

        private void BarButtonItemBatchEmployeEditor_ItemClick(object sender, ItemClickEventArgs e)
        {

            // A failed connection check ends the handler before the dialog can open.
            if (!Ws.EnsureValidConnection(MainGrid.DataSource))
                return;

            // MainGrid is cast to GridEmployees, the grid type the batch editor takes.
            BatchEmployeeEditor.AttemptShowDialog(this, (GridEmployees)MainGrid);

            // The connection is checked again after the dialog closes, and the reload is skipped
            // if it fails.
            if (!Ws.EnsureValidConnection(MainGrid.DataSource))
                return;

            Reload();

        }

        private void BarButtonItemImport_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (!Ws.EnsureValidConnection(MainGrid.DataSource))
                return;

            // Uses the same two checks as new-record creation, in the same order, so a missing
            // license is reported before missing schedules.
            if (EnoughProductKeysToAddOrAlert() && SchedulesExistOrAlert()) {

                using (var employeesImporter = new EmployeeImporter()) {

                    // Each successful import reloads the grids. The using block disposes the
                    // dialog once it closes.
                    employeesImporter.Succeeded += EmployeesImporter_Succeeded;
                    employeesImporter.ShowDialog(this);

                }

            }

            // This runs on every click, whether or not the importer was shown.
            Ws.ResetDatabaseVersionCache();

        }

        /// <summary>
        /// Opens the mobile manager only after a valid connection is confirmed.
        /// </summary>
        private void BarButtonItemMobileManager_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (!Ws.EnsureValidConnection(MainGrid.DataSource))
                return;

            MobileManager.TryShowModal(this);

        }

        /// <summary>
        /// Subscribed only while the import dialog is open.
        /// </summary>
        private void EmployeesImporter_Succeeded(object sender, EventArgs e)
        {
            Reload();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true at once when at least one more employee is allowed. With an allowance of 0,
        /// the user is alerted and shown the product keys dialog; if keys entered there raise the
        /// allowance to, say, 3, the method returns true; if it stays 0, it returns false.
        /// </summary>
        private bool EnoughProductKeysToAddOrAlert()
        {

            if (Licensing.AdditionalEmployeesAllowed < 1) {

                var message = Local.GetString("No se cuenta con el licenciamiento requerido para agregar más empleados.\n\nPor favor ingrese a continuación las licencias requeridas.");

                MsgBox.Alert(Owner, message);

                ProductKeys.ShowModal(this);

                // The allowance is read again after the product keys dialog, so keys entered there
                // let this creation go ahead.
                return Licensing.AdditionalEmployeesAllowed > 0;

            }

            return true;

        }

        /// <summary>
        /// Any single DbSchedule in the session is enough to pass; with none, the user is alerted
        /// and false is returned.
        /// </summary>
        private bool SchedulesExistOrAlert()
        {

            if (!Ws.Session.Any<DbSchedule>()) {

                var message = Local.GetString("Antes de registrar empleados debe registrar al menos un horario.\n\nHaga clic en la opción Horarios del menú izquierdo para registrar los horarios que desee asignar a los empleados.");

                MsgBox.Alert(this, message);

                return false;

            }
            else
                return true;

        }

        private void SetGrids()
        {
            // MainGrid follows the selected tab, and the find filter is applied again so the
            // search also covers the newly shown grid.
            MainGrid = tabbedGridEmployees.SelectedGrid;
            FilterGrid = tabbedGridEmployees.SelectedGrid;
            ApplyFindFilterToCurrentFilterGrid();
        }

        /// <summary>
        /// Runs on every tab switch, so the base class always works on the visible grid.
        /// </summary>
        private void TabbedGridEmployees_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            SetGrids();
        }

        /// <summary>
        /// No connection check runs before this dialog opens, unlike the other buttons.
        /// </summary>
        private void BarButtonItemVacationsMX2023_ItemClick(object sender, ItemClickEventArgs e)
        {
            VacationsMX2023.ShowModal(this);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal; base.Dispose always runs.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates this form's buttons and tabbed grid and links them into ribbon groups and the
        /// ribbon control inherited from the base form; BeginInit and EndInit bracket the changes
        /// so the ribbon and grid apply them together.
        /// </summary>
        private void InitializeComponent()
        {
            barButtonItemImportFromFile = new BarButtonItem();
            barButtonItemBatchEmployeEditor = new BarButtonItem();
            ribbonPageGroupManagement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonItemMobileManager = new BarButtonItem();
            tabbedGridEmployees = new TabbedGridEmployees();
            barButtonItemVacationsMX2023 = new BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)ribbonControlMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedGridEmployees).BeginInit();
            SuspendLayout();
            ribbonPageGroupAutomation.ItemLinks.Add(barButtonItemImportFromFile);
            ribbonPageGroupAutomation.ItemLinks.Add(barButtonItemBatchEmployeEditor);
            ribbonPageGroupAutomation.ItemLinks.Add(barButtonItemVacationsMX2023);
            ribbonControlMenu.ExpandCollapseItem.Id = 0;
            ribbonControlMenu.Items.AddRange(new BarItem[] { barButtonItemImportFromFile, barButtonItemBatchEmployeEditor, barButtonItemMobileManager, barButtonItemVacationsMX2023 });
            ribbonControlMenu.MaxItemId = 2;
            ribbonControlMenu.Size = new System.Drawing.Size(1064, 117);
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupManagement});
            // 
            // panelMainContainer
            // 
            this.panelMainContainer.Location = new System.Drawing.Point(0, 0);
            this.panelMainContainer.Size = new System.Drawing.Size(1064, 561);
            // 
            // barButtonItemImportFromFile
            // 
            this.barButtonItemImportFromFile.Caption = "￼";
            this.barButtonItemImportFromFile.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DrillDown;
            this.barButtonItemImportFromFile.Id = 44;
            this.barButtonItemImportFromFile.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_DrillDown;
            this.barButtonItemImportFromFile.Name = "barButtonItemImportFromFile";
            this.barButtonItemImportFromFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemImport_ItemClick);
            // 
            // barButtonItemBatchEmployeEditor
            // 
            this.barButtonItemBatchEmployeEditor.Caption = "￼";
            this.barButtonItemBatchEmployeEditor.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Team;
            this.barButtonItemBatchEmployeEditor.Id = 45;
            this.barButtonItemBatchEmployeEditor.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Team;
            this.barButtonItemBatchEmployeEditor.Name = "barButtonItemBatchEmployeEditor";
            this.barButtonItemBatchEmployeEditor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemBatchEmployeEditor_ItemClick);
            // 
            // ribbonPageGroupManagement
            // 
            this.ribbonPageGroupManagement.ItemLinks.Add(this.barButtonItemMobileManager);
            this.ribbonPageGroupManagement.Name = "ribbonPageGroupManagement";
            this.ribbonPageGroupManagement.ShowCaptionButton = false;
            this.ribbonPageGroupManagement.Text = "￼";
            // 
            // barButtonItemMobileManager
            // 
            this.barButtonItemMobileManager.Caption = "￼";
            this.barButtonItemMobileManager.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_PhoneAndroid;
            this.barButtonItemMobileManager.Id = 46;
            this.barButtonItemMobileManager.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_PhoneAndroid;
            this.barButtonItemMobileManager.Name = "barButtonItemMobileManager";
            this.barButtonItemMobileManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemMobileManager_ItemClick);
            // 
            // tabbedGridEmployees
            // 
            this.tabbedGridEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabbedGridEmployees.Location = new System.Drawing.Point(0, 117);
            this.tabbedGridEmployees.Name = "tabbedGridEmployees";
            this.tabbedGridEmployees.Size = new System.Drawing.Size(1064, 444);
            this.tabbedGridEmployees.TabIndex = 3;
            this.tabbedGridEmployees.TypeOfFormUsedForEditing = null;
            this.tabbedGridEmployees.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabbedGridEmployees_SelectedPageChanged);
            // 
            // barButtonItemVacationsMX2023
            // 
            this.barButtonItemVacationsMX2023.Caption = "￼";
            this.barButtonItemVacationsMX2023.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Picture;
            this.barButtonItemVacationsMX2023.Id = 1;
            this.barButtonItemVacationsMX2023.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Picture;
            this.barButtonItemVacationsMX2023.Name = "barButtonItemVacationsMX2023";
            this.barButtonItemVacationsMX2023.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemVacationsMX2023_ItemClick);
            // 
            // Employees
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Controls.Add(this.tabbedGridEmployees);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Employees";
            this.Controls.SetChildIndex(this.panelMainContainer, 0);
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.tabbedGridEmployees, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedGridEmployees)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Internal, so other classes in this assembly can reach the tabbed grid.
        /// </summary>
        internal TabbedGridEmployees tabbedGridEmployees;
        /// <summary>
        /// Visibility follows the ImportEmployees feature; enabled state follows the Import
        /// permission and demo mode.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportFromFile;
        /// <summary>
        /// Visibility follows the BatchProcessing feature; enabled state follows the Batch
        /// permission.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemBatchEmployeEditor;
        /// <summary>
        /// Placed in the management group created in InitializeComponent rather than in the
        /// automation group.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemMobileManager;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupManagement;
        /// <summary>
        /// Visibility is set once in OnLoad from the country and the current year.
        /// </summary>
        private BarButtonItem barButtonItemVacationsMX2023;
    }
}

/*
 * Shows employees in the top grid and, below it, the permissions of whichever employee is focused
 * there, and lets the user edit, delete or batch-create permissions and open vacation viewers.
 * Changing the focused employee points the permissions grid at that employee, reloads it and
 * focuses its last row. Each ribbon handler checks the connection of the main grid's data source,
 * opens a modal window, checks again and reloads the permissions grid only if the connection is
 * still valid. OnLoad assigns the grid roles that the base class and the handlers rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Customization;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms.Properties;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    ///     Represents an user interface for editing <see cref="Permission" />s of an <see cref="Employee" />.
    /// </summary>
    public class Permissions : MDIChildGridEdit, IDigitalRightsAware
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The split is vertical (Horizontal is false), with employees in Panel1 above permissions
        /// in Panel2, and each panel at least 100 pixels.
        /// </summary>
        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControlMain;

        internal GridEmployees gridEmployeesEmployees;
        internal GridViewEx GridViewEx1;

        internal GridPermissions gridPermissionsPermissions;
        internal GridViewEx GridViewEx2;

        private DevExpress.XtraBars.BarButtonItem barButtonItemBatchPermission;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVacationsReport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupInfo;
        private DevExpress.XtraBars.PopupMenu popupMenuVacations;

        private DevExpress.XtraBars.BarButtonItem barButtonItemEmployeesVacationsViewer;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInnerVacationsReport;

        /// <summary>
        ///     Initializes a new instance of the <see cref="Permissions" /> class.
        /// </summary>
        public Permissions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads as the employee focused in the upper grid, not a permission; assigning it always
        /// throws NotSupportedException.
        /// </summary>
        public override object EditData
        {
            get { return gridEmployeesEmployees.FocusedEmployee; }
            set { throw new NotSupportedException(); }
        }

        /// <inheritdoc cref="IDigitalRightsAware.EnforceDigitalRights" />
        public override void EnforceDigitalRights()
        {
            base.EnforceDigitalRights();

            // Hidden unless the licensed product includes batch processing, so RefreshEnableds
            // only matters when this shows the button.
            barButtonItemBatchPermission.Visibility = ProductFeature.BatchProcessing.ToBarItemVisibility();
        }

        /// <inheritdoc cref="IDigitalRightsAware.RefreshEnableds" />
        public override void RefreshEnableds()
        {
            // The batch button is enabled only when the current user's PermissionPermissions flags
            // include ProcessPermissions.
            base.RefreshEnableds();

            // enabled state
            barButtonItemBatchPermission.Enabled = Ws.CurrentUser.PermissionPermissions.HasFlag(
                UserPermissions.ProcessPermissions);
        }

        /// <summary>
        /// Persisted objects are DbPermission, while the form opened for editing is Permission.
        /// </summary>
        protected override Type GetEditObjectType()
        {
            return typeof(DbPermission);
        }

        protected override void Localize()
        {
            base.Localize();

            // The localization keys are the Spanish captions themselves.
            Title = Local.GetString("Permisos");

            ribbonPageGroupEdit.Text = Local.GetString("Permiso");
            barButtonItemBatchPermission.Caption = Local.GetString("Crear en grupo");
            ribbonPageGroupInfo.Text = Local.GetString("Información");
            barButtonItemVacationsReport.Caption = Local.GetString("Reporte de vacaciones");
            barButtonItemInnerVacationsReport.Caption = Local.GetString("Reporte individual de vacaciones");
            barButtonItemEmployeesVacationsViewer.Caption = Local.GetString("Resumen de vacaciones");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // configure grids
            FilterGrid = gridEmployeesEmployees;
            // The employee grid filters the main grid, and the base uses it as the grid that must
            // have a focused row before editing.
            RequiredGridForEdit = gridEmployeesEmployees;

            // The click handlers read MainGrid.DataSource, so they depend on this assignment.
            MainGrid = gridPermissionsPermissions;
        }

        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            // The base runs before the null check, so a null argument reaches the base first.
            base.OnObjectAboutToBeDeleted(e);

            if (e == null) throw new ArgumentNullException(nameof(e));

            // confirm deletion
            string text;
            var permission = (DbPermission) e.DataItem;

            // A permission whose Start equals End gets the one-day text with one long date; any
            // other gets the range text that formats both Start and End.
            if (permission.Start == permission.End)
            {
                text = Local.GetString("¿Confirma que desea borrar el permiso del empleado \"{0}\" para el día {1:D}?");
                text = string.Format(CultureInfo.CurrentCulture, text, permission.Employee.FullName, permission.Start);
            }
            else
            {
                text = Local.GetString(
                    "¿Confirma que desea borrar el permiso del empleado \"{0}\" para los días {1:D} al {2:D}?");
                text = string.Format(CultureInfo.CurrentCulture, text, permission.Employee.FullName,
                    permission.Start,
                    permission.End);
            }

            // Deletion proceeds only when AskNoOrYes returns true; any other answer sets Cancel
            // and keeps the permission.
            e.Cancel = !MsgBox.AskNoOrYes(this, text);
        }

        private void BarButtonItemBatchPermission_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Checked again after the dialog closes so the reload runs only on a connection that
            // is still valid.
            if (!Ws.EnsureValidConnection(this.MainGrid.DataSource)) return;

            // acquire necessary data
            BatchPermission.AttemptShowDialog(this);

            if (!Ws.EnsureValidConnection(this.MainGrid.DataSource)) return;

            // reload grid
            gridPermissionsPermissions.Reload();
        }

        /// <summary>
        /// Also handles the individual-report item in the dropdown menu, so both open the viewer
        /// for the focused employee.
        /// </summary>
        private void BarButtonItemVacationsReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(this.MainGrid.DataSource)) return;

            EmployeeVacationsViewer.ShowModal(this, gridEmployeesEmployees.FocusedEmployee);

            if (!Ws.EnsureValidConnection(this.MainGrid.DataSource)) return;

            gridPermissionsPermissions.Reload();
        }

        private void GridEmployeesEmployees_FocusedRowObjectChanged(object sender,
            DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
            // On a failed check the permissions grid keeps showing the previous employee's rows.
            if (!Ws.EnsureValidConnection(gridEmployeesEmployees.DataSource)) return;

            // get list of permissions of clicked employee
            gridPermissionsPermissions.Employee = gridEmployeesEmployees.FocusedEmployee;

            // The vacations dropdown stays disabled, as set in the designer, until an employee is
            // focused.
            this.barButtonItemVacationsReport.Enabled = (this.gridPermissionsPermissions.Employee != null);

            gridPermissionsPermissions.AcquireContents();
            // Loads the focused employee's permissions first, then moves focus to the last row.
            gridPermissionsPermissions.FocusLast();
        }

        private void GridPermissionsPermissions_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            // Editing a permission row opens a Permission form.
            e.Type = typeof(Permission);
        }

        private void BarButtonItemEmployeesVacationsViewer_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(this.MainGrid.DataSource)) return;

            // Opens the summary for all employees; no employee is passed.
            EmployeesVacationsViewer.ShowModal(this);

            if (!Ws.EnsureValidConnection(this.MainGrid.DataSource)) return;

            gridPermissionsPermissions.Reload();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components such as the vacations popup menu before the base
            // disposes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
            Justification = "Designer generated code.")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(Permissions));
            this.splitContainerControlMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridEmployeesEmployees = new IxdaTor.TimeAndAttendance.WinForms.GridEmployees();
            this.GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            this.gridPermissionsPermissions = new IxdaTor.TimeAndAttendance.WinForms.GridPermissions();
            this.GridViewEx2 = new IxdaTor.WinForms.GridViewEx();
            this.barButtonItemBatchPermission = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupInfo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemVacationsReport = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuVacations = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemEmployeesVacationsViewer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInnerVacationsReport = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).BeginInit();
            this.splitContainerControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmployeesEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPermissionsPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuVacations)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonPageGroupAutomation
            // 
            this.ribbonPageGroupAutomation.ItemLinks.Add(this.barButtonItemBatchPermission);
            // 
            // ribbonControlMenu
            // 
            // 
            // 
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemBatchPermission,
            this.barButtonItemVacationsReport,
            this.barButtonItemEmployeesVacationsViewer,
            this.barButtonItemInnerVacationsReport});
            this.ribbonControlMenu.MaxItemId = 48;
            this.ribbonControlMenu.Size = new System.Drawing.Size(964, 117);
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupInfo});
            // 
            // panelMainContainer
            // 
            this.panelMainContainer.Location = new System.Drawing.Point(0, 0);
            this.panelMainContainer.Size = new System.Drawing.Size(964, 561);
            // 
            // splitContainerControlMain
            // 
            this.splitContainerControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlMain.Horizontal = false;
            this.splitContainerControlMain.Location = new System.Drawing.Point(0, 117);
            this.splitContainerControlMain.Name = "splitContainerControlMain";
            // 
            // splitContainerControlMain.Panel1
            // 
            this.splitContainerControlMain.Panel1.Controls.Add(this.gridEmployeesEmployees);
            this.splitContainerControlMain.Panel1.MinSize = 100;
            this.splitContainerControlMain.Panel1.Text = "Panel1";
            // 
            // splitContainerControlMain.Panel2
            // 
            this.splitContainerControlMain.Panel2.Controls.Add(this.gridPermissionsPermissions);
            this.splitContainerControlMain.Panel2.MinSize = 100;
            this.splitContainerControlMain.Panel2.Text = "Panel2";
            this.splitContainerControlMain.Size = new System.Drawing.Size(964, 444);
            this.splitContainerControlMain.SplitterPosition = 213;
            this.splitContainerControlMain.TabIndex = 3;
            this.splitContainerControlMain.Text = "SplitContainerControl1";
            // 
            // gridEmployeesEmployees
            // 
            this.gridEmployeesEmployees.AllowReview = true;
            this.gridEmployeesEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEmployeesEmployees.Location = new System.Drawing.Point(0, 0);
            this.gridEmployeesEmployees.MainView = this.GridViewEx1;
            this.gridEmployeesEmployees.MenuManager = this.ribbonControlMenu;
            this.gridEmployeesEmployees.Name = "gridEmployeesEmployees";
            this.gridEmployeesEmployees.Size = new System.Drawing.Size(964, 213);
            this.gridEmployeesEmployees.TabIndex = 0;
            this.gridEmployeesEmployees.UseDefaultCalcColumnBestWidth = false;
            this.gridEmployeesEmployees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx1});
            this.gridEmployeesEmployees.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.GridEmployeesEmployees_FocusedRowObjectChanged);
            // 
            // GridViewEx1
            // 
            this.GridViewEx1.GridControl = this.gridEmployeesEmployees;
            this.GridViewEx1.Name = "GridViewEx1";
            // 
            // gridPermissionsPermissions
            // 
            this.gridPermissionsPermissions.AllowReview = false;
            this.gridPermissionsPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPermissionsPermissions.Employee = null;
            this.gridPermissionsPermissions.Location = new System.Drawing.Point(0, 0);
            this.gridPermissionsPermissions.MainView = this.GridViewEx2;
            this.gridPermissionsPermissions.MenuManager = this.ribbonControlMenu;
            this.gridPermissionsPermissions.Name = "gridPermissionsPermissions";
            this.gridPermissionsPermissions.Size = new System.Drawing.Size(964, 226);
            this.gridPermissionsPermissions.TabIndex = 0;
            this.gridPermissionsPermissions.UseDefaultCalcColumnBestWidth = false;
            this.gridPermissionsPermissions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx2});
            this.gridPermissionsPermissions.TypeOfFormUsedForEditingRequired += new IxdaTor.WinForms.TypeEventHandler(this.GridPermissionsPermissions_TypeOfFormUsedForEditingRequired);
            // 
            // GridViewEx2
            // 
            this.GridViewEx2.GridControl = this.gridPermissionsPermissions;
            this.GridViewEx2.Name = "GridViewEx2";
            // 
            // barButtonItemBatchPermission
            // 
            this.barButtonItemBatchPermission.Caption = "￼";
            this.barButtonItemBatchPermission.Glyph =
                IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Team;
            this.barButtonItemBatchPermission.Id = 44;
            this.barButtonItemBatchPermission.LargeGlyph =
                IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Team;
            this.barButtonItemBatchPermission.Name = "barButtonItemBatchPermission";
            this.barButtonItemBatchPermission.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemBatchPermission_ItemClick);
            // 
            // ribbonPageGroupInfo
            // 
            this.ribbonPageGroupInfo.ItemLinks.Add(this.barButtonItemVacationsReport);
            this.ribbonPageGroupInfo.Name = "ribbonPageGroupInfo";
            this.ribbonPageGroupInfo.ShowCaptionButton = false;
            this.ribbonPageGroupInfo.Text = "￼";
            // 
            // barButtonItemVacationsReport
            // 
            this.barButtonItemVacationsReport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemVacationsReport.Caption = "￼";
            this.barButtonItemVacationsReport.DropDownControl = this.popupMenuVacations;
            this.barButtonItemVacationsReport.Enabled = false;
            this.barButtonItemVacationsReport.Glyph =
                IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Picture;
            this.barButtonItemVacationsReport.Id = 45;
            this.barButtonItemVacationsReport.LargeGlyph =
                IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Picture;
            this.barButtonItemVacationsReport.Name = "barButtonItemVacationsReport";
            this.barButtonItemVacationsReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemVacationsReport_ItemClick);
            // 
            // popupMenuVacations
            // 
            this.popupMenuVacations.ItemLinks.Add(this.barButtonItemEmployeesVacationsViewer);
            this.popupMenuVacations.ItemLinks.Add(this.barButtonItemInnerVacationsReport);
            this.popupMenuVacations.Name = "popupMenuVacations";
            this.popupMenuVacations.Ribbon = this.ribbonControlMenu;
            // 
            // barButtonItemEmployeesVacationsViewer
            // 
            this.barButtonItemEmployeesVacationsViewer.Caption = "￼";
            this.barButtonItemEmployeesVacationsViewer.Glyph =
                ((System.Drawing.Image)(resources.GetObject("barButtonItemEmployeesVacationsViewer.Glyph")));
            this.barButtonItemEmployeesVacationsViewer.Id = 46;
            this.barButtonItemEmployeesVacationsViewer.LargeGlyph =
                ((System.Drawing.Image)(resources.GetObject("barButtonItemEmployeesVacationsViewer.LargeGlyph")));
            this.barButtonItemEmployeesVacationsViewer.Name = "barButtonItemEmployeesVacationsViewer";
            this.barButtonItemEmployeesVacationsViewer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemEmployeesVacationsViewer_ItemClick);
            // 
            // barButtonItemInnerVacationsReport
            // 
            this.barButtonItemInnerVacationsReport.Caption = "￼";
            this.barButtonItemInnerVacationsReport.Glyph =
                IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Picture;
            this.barButtonItemInnerVacationsReport.Id = 47;
            this.barButtonItemInnerVacationsReport.Name = "barButtonItemInnerVacationsReport";
            this.barButtonItemInnerVacationsReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemVacationsReport_ItemClick);
            // 
            // Permissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1084, 561);
            this.Controls.Add(this.splitContainerControlMain);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Permissions";
            this.Controls.SetChildIndex(this.panelMainContainer, 0);
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.splitContainerControlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).EndInit();
            this.splitContainerControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEmployeesEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPermissionsPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuVacations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

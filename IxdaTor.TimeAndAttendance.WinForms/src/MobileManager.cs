/*
 * A modal dialog with a mobile-employees tab and a billing-credits tab beside a docked help panel.
 * TryShowModal builds the form, loads the first tab through ReloadPage, and shows the dialog only
 * when that load returns a response without an error. Each later tab change reloads the incoming
 * page and stores its response in LastResponse. The selected tab decides which child control has
 * shortcut keys enabled. The form closes itself when Ws reports ValidationNeeded, and closing runs
 * a mobile synchronization when Ws.EnsureValidConnection returns true.
 */
using ConceptCave.WaitCursor;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class MobileManager : HelpableForm
    {
        /// <summary>
        /// Holds the response of the latest ReloadPage that passed the connection check. It stays
        /// null if that check fails on the first load, and a null value keeps TryShowModal from
        /// showing the form.
        /// </summary>
        private Core.Mobile.ServerResponse LastResponse;
        private IContainer components;
        internal DockManager dockManagerDocker;
        private DockPanel dockPanelHelp;
        private ControlContainer controlContainerHelp;
        internal HelpViewer helpViewerHelp;
        internal TabEx tabExMain;
        internal XtraTabPage xtraTabPageEmployees;
        internal MobileEmployees mobileEmployeesEmployees;
        internal XtraTabPage xtraTabPageBilling;
        internal MobileBilling mobileBillingBilling;

        public MobileManager()
        {
            this.InitializeComponent();
            // This subscribes to a static event, so Dispose removes the handler; otherwise the
            // event would keep a reference to this form and could call Close on it after disposal.
            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
            this.SetIcon(Bitmap16x16.PhoneAndroid);
        }

        protected override Control FirstFocusableControl => this.mobileEmployeesEmployees;

        public static void TryShowModal(Form owner)
        {
            using (var form = new MobileManager())
            {
                form.Owner = owner;
                // The first page is loaded directly because page changes before the handle exists
                // do not trigger a reload.
                form.ReloadPage(form.tabExMain.TabPages.First());
                // A null response means the connection check failed, and IsError means the load
                // failed; either way the form is disposed without being shown.
                if (!(form.LastResponse is null) && !form.LastResponse.IsError)
                {
                    Application.DoEvents();
                    form.ShowDialog();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Every GridEx in the control tree is disposed before the components container.
                this.GetAllControls<GridEx>().ToList().ForEach(o => o.Dispose());
                components.Dispose();
            }

            Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;

            base.Dispose(disposing);
        }

        protected override void Localize()
        {
            base.Localize();
            this.Text = Local.GetString("Asistencia móvil");
            this.xtraTabPageEmployees.Text = Local.GetString("Empleados móviles");
            this.xtraTabPageBilling.Text = Local.GetString("Créditos");
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (!Ws.EnsureValidConnection()) { return; }
            Core.Mobile.MobileClientServerSynchronizer.Synchronize();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Forces the billing control on the unselected tab to create its handle as soon as the
            // form appears.
            this.mobileBillingBilling.CreateControl();

        }

        private void CancelledHandler(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MobileBillingBilling_OpenSettingsNeeded(object sender, EventArgs e)
        {
            SettingsEditor.ShowModal(this, "xtraTabPageMobile");
        }

        private void MobileEmployeesExEmployees_EmployeesButtonClicked(object sender, EventArgs e)
        {
            // Walks up the Owner chain to the first form whose MdiParent has no owner. It then
            // clicks Employees on that parent's ProgramMenu, and Single throws unless exactly one
            // menu is found.
            this.Close();
            Form mdi = null;
            Form form = this.Owner;
            while (!(form is null))
            {
                if (!(form.MdiParent is null) && form.MdiParent.Owner is null)
                {
                    mdi = form.MdiParent;
                    break;
                }

                form = form.Owner;
            }
            if (!(mdi is null))
            {
                ((ProgramMenu)mdi.GetAllControls<ProgramMenu>().Single()).PerformItemClick(ProgramMenuItem.Employees);
            }
        }

        private void ReloadPage(XtraTabPage page)
        {
            if (!Ws.EnsureValidConnection()) { return; }
            // A page that is neither tab leaves LastResponse unchanged.
            if (page == this.xtraTabPageEmployees)
            {
                this.LastResponse = this.mobileEmployeesEmployees.Reload();
            }
            else if (page == this.xtraTabPageBilling)
            {
                this.LastResponse = this.mobileBillingBilling.Reload(false);
            }
        }

        private void TabExMain_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Shortcut keys are enabled only on the visible tab's control, so one key press never
            // acts on both tabs.
            if (this.tabExMain.SelectedTabPage.Controls.Count > 0) { this.tabExMain.SelectedTabPage.GetControls().First().Focus(); }
            this.mobileEmployeesEmployees.BarButtonItemShortcutKeysEnabled = this.tabExMain.SelectedTabPage == this.xtraTabPageEmployees;
            this.mobileBillingBilling.BarButtonItemShortcutKeysEnabled = this.tabExMain.SelectedTabPage == this.xtraTabPageBilling;
        }

        private void TabExMain_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // While no handle exists, page changes such as setting SelectedTabPage in
            // InitializeComponent make no server call.
            if (this.IsHandleCreated) { this.ReloadPage(e.Page); }
        }

        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            // HasFlag closes the form even when ValidationNeeded is combined with other status
            // flags.
            if (e.ConnectionStatus.HasFlag(ConnectionStatuses.ValidationNeeded))
            {
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.dockManagerDocker = new DockManager(this.components);
            this.dockPanelHelp = new DockPanel();
            this.controlContainerHelp = new ControlContainer();
            this.helpViewerHelp = new HelpViewer();
            this.tabExMain = new TabEx();
            this.xtraTabPageEmployees = new XtraTabPage();
            this.mobileEmployeesEmployees = new MobileEmployees();
            this.xtraTabPageBilling = new XtraTabPage();
            this.mobileBillingBilling = new MobileBilling();
            ((ISupportInitialize)this.dockManagerDocker).BeginInit();
            this.dockPanelHelp.SuspendLayout();
            this.controlContainerHelp.SuspendLayout();
            ((ISupportInitialize)this.tabExMain).BeginInit();
            this.tabExMain.SuspendLayout();
            this.xtraTabPageEmployees.SuspendLayout();
            this.xtraTabPageBilling.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManagerDocker
            // 
            this.dockManagerDocker.DockingOptions.FloatOnDblClick = false;
            this.dockManagerDocker.DockingOptions.HideImmediatelyOnAutoHide = true;
            this.dockManagerDocker.DockingOptions.ShowCloseButton = false;
            this.dockManagerDocker.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.Standard;
            this.dockManagerDocker.Form = this;
            this.dockManagerDocker.RootPanels.AddRange(new DockPanel[] { this.dockPanelHelp });
            this.dockManagerDocker.TopZIndexControls.AddRange(new string[] {
                "DevExpress.XtraBars.BarDockControl",
                "DevExpress.XtraBars.StandaloneBarDockControl",
                "System.Windows.Forms.StatusBar",
                "System.Windows.Forms.MenuStrip",
                "System.Windows.Forms.StatusStrip",
                "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
                "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanelHelp
            // 
            this.dockPanelHelp.Controls.Add(this.controlContainerHelp);
            this.dockPanelHelp.Dock = DockingStyle.Left;
            this.dockPanelHelp.ID = new Guid("0b4f6add-46f6-420c-bbc1-750a88f1258a");
            this.dockPanelHelp.Location = new Point(0, 0);
            this.dockPanelHelp.Name = "dockPanelHelp";
            this.dockPanelHelp.OriginalSize = new Size(200, 200);
            this.dockPanelHelp.Size = new Size(200, 561);
            // 
            // controlContainerHelp
            // 
            this.controlContainerHelp.Controls.Add(this.helpViewerHelp);
            this.controlContainerHelp.Location = new Point(4, 23);
            this.controlContainerHelp.Name = "controlContainerHelp";
            this.controlContainerHelp.Size = new Size(192, 534);
            this.controlContainerHelp.TabIndex = 0;
            // 
            // helpViewerHelp
            // 
            this.helpViewerHelp.ActiveViewPadding = new Padding(10, 0, 8, 4);
            this.helpViewerHelp.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.helpViewerHelp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.helpViewerHelp.Dock = DockStyle.Fill;
            this.helpViewerHelp.EnableToolTips = true;
            this.helpViewerHelp.Location = new Point(0, 0);
            this.helpViewerHelp.Name = "helpViewerHelp";
            this.helpViewerHelp.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.helpViewerHelp.ReadOnly = true;
            this.helpViewerHelp.ShowCaretInReadOnly = false;
            this.helpViewerHelp.Size = new Size(192, 534);
            this.helpViewerHelp.TabIndex = 5;
            this.helpViewerHelp.TabStop = false;
            this.helpViewerHelp.Views.SimpleView.Padding = new Padding(10, 0, 8, 4);
            // 
            // tabExMain
            // 
            this.tabExMain.Dock = DockStyle.Fill;
            this.tabExMain.Location = new Point(200, 0);
            this.tabExMain.Name = "tabExMain";
            this.tabExMain.SelectedTabPage = this.xtraTabPageEmployees;
            this.tabExMain.Size = new Size(584, 561);
            this.tabExMain.TabIndex = 13;
            this.tabExMain.TabPages.AddRange(new XtraTabPage[] {
                this.xtraTabPageEmployees,
                this.xtraTabPageBilling});
            this.tabExMain.SelectedPageChanged += new TabPageChangedEventHandler(this.TabExMain_SelectedPageChanged);
            this.tabExMain.SelectedPageChanging += new TabPageChangingEventHandler(this.TabExMain_SelectedPageChanging);
            // 
            // xtraTabPageEmployees
            // 
            this.xtraTabPageEmployees.Controls.Add(this.mobileEmployeesEmployees);
            this.xtraTabPageEmployees.Name = "xtraTabPageEmployees";
            this.xtraTabPageEmployees.Size = new Size(578, 533);
            this.xtraTabPageEmployees.Text = "#Employees";
            // 
            // mobileEmployeesEmployees
            // 
            this.mobileEmployeesEmployees.Dock = DockStyle.Fill;
            this.mobileEmployeesEmployees.Location = new Point(0, 0);
            this.mobileEmployeesEmployees.Name = "mobileEmployeesEmployees";
            this.mobileEmployeesEmployees.Size = new Size(578, 533);
            this.mobileEmployeesEmployees.StatusCaption = "\uFFFC";
            this.mobileEmployeesEmployees.StatusGlymp = null;
            this.mobileEmployeesEmployees.TabIndex = 7;
            this.mobileEmployeesEmployees.EmployeesButtonClicked += new EventHandler(this.MobileEmployeesExEmployees_EmployeesButtonClicked);
            // 
            // xtraTabPageBilling
            // 
            this.xtraTabPageBilling.Controls.Add(this.mobileBillingBilling);
            this.xtraTabPageBilling.Name = "xtraTabPageBilling";
            this.xtraTabPageBilling.Size = new Size(578, 533);
            this.xtraTabPageBilling.Text = "#Billing";
            // 
            // mobileBillingBilling
            // 
            this.mobileBillingBilling.Dock = DockStyle.Fill;
            this.mobileBillingBilling.Location = new Point(0, 0);
            this.mobileBillingBilling.Name = "mobileBillingBilling";
            this.mobileBillingBilling.Size = new Size(578, 533);
            this.mobileBillingBilling.StatusCaption = "\uFFFC";
            this.mobileBillingBilling.StatusGlymp = null;
            this.mobileBillingBilling.TabIndex = 0;
            this.mobileBillingBilling.OpenSettingsNeeded += new EventHandler(this.MobileBillingBilling_OpenSettingsNeeded);
            // 
            // MobileManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.tabExMain);
            this.Controls.Add(this.dockPanelHelp);
            this.Location = new Point(0, 0);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(800, 600);
            this.Name = "MobileManager";
            this.ScaleRelativeToScreen = new SizeF(0.85F, 0.85F);
            this.ShowInTaskbar = false;
            ((ISupportInitialize)this.dockManagerDocker).EndInit();
            this.dockPanelHelp.ResumeLayout(false);
            this.controlContainerHelp.ResumeLayout(false);
            ((ISupportInitialize)this.tabExMain).EndInit();
            this.tabExMain.ResumeLayout(false);
            this.xtraTabPageEmployees.ResumeLayout(false);
            this.xtraTabPageBilling.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Serves as the base window for a family of reports: subclasses supply the report type, the
 * criteria prompt, the data build and the rendering. This class keeps a combo box of stored report
 * designs and switches between an instructions panel and a report panel. Reload fetches the
 * designs, restores the user's last chosen one, and re-renders if its ID or lock value changed
 * since the last render. Build asks for criteria, builds data, then selects or renders a report.
 * Changing the combo selection renders the report and saves the choice per user through
 * LastSelectedReportID.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.Xpo.DB.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using IxdaTor.TimeAndAttendance.Core;
    using IxdaTor.Util;
    using IxdaTor.WinForms;

    public class MDIChildReports : MDIChild, IDigitalRightsAware
    {
        private const int NULL_REPORT_ID = 0;
        private MDIChildReportsView _ActiveView;
        private CriteriaSelector _CriteriaSelector;
        private FileSaver _FileSaver;
        private PayrollExportWizard _PayrollExportWizard;
        /// <summary>
        /// Hash of the ID and lock value of the report as of its last render; Reload compares it
        /// against the reloaded report to detect edits made elsewhere.
        /// </summary>
        private int LastSelectedReportHashCode;
        private IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBuild;
        private BarButtonItem barButtonItemBuild;
        private BarEditItem barEditItemReports;
        private RepositoryItemComboBox repositoryItemComboBoxReports;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDesign;
        private BarButtonItem barButtonItemDesign;
        protected PanelControl panelControlReport;
        protected Instructor instructorInstructions;
        protected BarButtonItem barButtonItemPayrollExport;

        /// <summary>
        /// Reads the processor's MaxClockSpeed through WMI. On any failure, either in the query or
        /// in the parse, it falls back to (current year - 1997) * 100, floored at 0x400 (1024). For
        /// example, a difference of 5 gives 500, which is raised to 1024.
        /// </summary>
        static MDIChildReports()
        {
            try
            {
                MaxClockSpeed = int.Parse(WMI.GetIdentifier("Win32_Processor", "MaxClockSpeed"), CultureInfo.InvariantCulture);
            }
            catch
            {
                MaxClockSpeed = Math.Max((DateTime.Now.Year - 1997) * 100, 0x400);
            }
        }

        public MDIChildReports()
        {
            // Designer setup runs first so the ribbon items exist before the following calls touch
            // them.
            this.InitializeComponent();
            this.MoveExportPageGroup(2);
            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        public virtual void EnforceDigitalRights()
        {
            // The design combo stays visible without the design feature only when there is more
            // than one design of this report type to pick from.
            this.barButtonItemPayrollExport.Visibility = ProductFeature.PayrollExport.ToBarItemVisibility();
            this.barEditItemReports.Visibility = (ProductFeature.ReportDesign || (Ws.Session.Count(this.GetTypeOfReport()) > 1)).ToBarItemVisibility();
            this.ribbonPageGroupDesign.Visible = ProductFeature.ReportDesign;
        }

        /// <summary>
        /// The base versions of GetTypeOfReport, RefreshReport, BuildData,
        /// GetTypeOfFormUsedForEditing and RequestCriteria all throw, so every subclass must
        /// override them.
        /// </summary>
        public virtual Type GetTypeOfReport()
        {
            throw new ChildrenMustImplementException();
        }

        public override void RefreshEnableds()
        {
            base.RefreshEnableds();
            // Build needs at least one design. The combo also needs a report view, not the
            // instructions, plus criteria from an earlier Build.
            this.barButtonItemBuild.Enabled = this.repositoryItemComboBoxReports.Items.Count > 0;
            this.barEditItemReports.Enabled = ((this.ActiveView != MDIChildReportsView.Instructions) && (this.repositoryItemComboBoxReports.Items.Count > 0)) && (this.Criteria != null);
        }

        public virtual void RefreshReport(PersistentObject selectedReport)
        {
            throw new ChildrenMustImplementException();
        }

        public override void Reload()
        {
            if (Ws.EnsureValidConnection())
            {
                // If the selected report fails to reload, the selection is cleared so the rest of
                // the method treats it as gone.
                if (SelectedReport != null)
                {
                    Tryer.Try(() => SelectedReport.Reload(),
                        (exception) => SelectedReport = null);
                }

                // True only when a report is still selected, a last ID is stored, and the ID or
                // lock value differs from the last render. It is computed before the combo is
                // repopulated.
                var refreshValues = SelectedReport != null && LastSelectedReportID != 0 && !(LastSelectedReportHashCode == GetStateHashCode(SelectedReport));

                List<PersistentObject> objs;

                // The collection is disposed once its items are copied into a list sorted by
                // display text.
                using (var reports = this.GetReports())
                {
                    objs = reports.Cast<PersistentObject>().OrderBy(o => o.ToString()).ToList();
                }

                // BeginUpdate and EndUpdate batch the clear and refill into one update.
                this.repositoryItemComboBoxReports.BeginUpdate();
                this.repositoryItemComboBoxReports.Items.Clear();
                this.repositoryItemComboBoxReports.Items.AddRange(objs);

                // Selection is re-pointed to the fresh object with the stored ID. If none is
                // found, the form falls back to instructions, which also clears the selection.
                if (SelectedReport != null && this.repositoryItemComboBoxReports.Items.Contains(GetReportFromComboBox(LastSelectedReportID)))
                {
                    SelectedReport = GetReportFromComboBox(LastSelectedReportID);

                    if (refreshValues)
                    {
                        this.AskForRefreshReport();
                    }
                }
                else
                {
                    this.ActiveView = MDIChildReportsView.Instructions;
                }

                this.repositoryItemComboBoxReports.EndUpdate();
                RefreshEnableds();
            }
        }

        /// <summary>
        /// Does nothing without criteria. With criteria, it renders only when a report is selected
        /// and at least one employee matched; otherwise it shows instructions. The hash is recorded
        /// after rendering for Reload's comparison.
        /// </summary>
        protected void AskForRefreshReport()
        {
            if (this.Criteria != null)
            {
                if ((SelectedReport != null) && Criteria.Employees.Any())
                {
                    this.RefreshReport(SelectedReport);
                    LastSelectedReportHashCode = GetStateHashCode(SelectedReport);
                }
                else
                {
                    this.ActiveView = MDIChildReportsView.Instructions;
                }
            }
        }

        protected virtual void BuildData()
        {
            throw new ChildrenMustImplementException();
        }

        /// <summary>
        /// Returns a new collection on each call, so the caller owns it and must dispose it.
        /// </summary>
        protected DevExpress.Xpo.XPCollection GetReports()
        {
            return new DevExpress.Xpo.XPCollection(Ws.Session, this.GetTypeOfReport());
        }

        protected virtual Type GetTypeOfFormUsedForEditing()
        {
            throw new ChildrenMustImplementException();
        }

        protected override void Localize()
        {
            base.Localize();

            this.barButtonItemBuild.Caption = Local.GetString("Generar");
            this.barButtonItemPayrollExport.Caption = Local.GetString("Exportar a nómina");
            this.ribbonPageGroupDesign.Text = Local.GetString("Personalización");
            this.barButtonItemDesign.Caption = Local.GetString("Diseño");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Reload runs only when Runtime.IsRunning reports true.
            if (Runtime.IsRunning())
            {
                this.Reload();
            }

            // Every ribbon item click moves focus back to the report panel's first control.
            foreach (BarItem item in this.ribbonControlMenu.Items)
            {
                item.ItemClick += BarItem_Used;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.instructorInstructions.HtmlImages.AddImage(Bitmap16x16.NextGreen, "NextGreen");
            // The template's {0} is the image key registered just above and {1} is the Build
            // button's caption.
            this.instructorInstructions.Text = Local.GetString("Para comenzar, haga clic en el botón <image={0}>&nbsp;<b>{1}</b> en la barra superior");
            this.instructorInstructions.Text = string.Format(CultureInfo.CurrentCulture, this.instructorInstructions.Text, "NextGreen", this.barButtonItemBuild.Caption);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The build group's caption follows the form title.
            this.ribbonPageGroupBuild.Text = this.Text;
        }

        protected void RemoveBarButtonItem(BarButtonItem barButtonItem)
        {
            this.ribbonControlMenu.Items.Remove(barButtonItem);
        }

        protected virtual EmployeesCriteria RequestCriteria()
        {
            throw new ChildrenMustImplementException();
        }

        protected void SelectLastReport()
        {
            // Picks the design whose ID matches the stored one, otherwise the first by display
            // text, or null when the combo is empty. Setting SelectedReport changes the edit
            // value, which routes into the change handler.
            this.SelectedReport = this.repositoryItemComboBoxReports.Items.Cast<PersistentObject>().SingleOrDefault(o => o.ID == LastSelectedReportID) ??
                    (PersistentObject)this.repositoryItemComboBoxReports.Items.Cast<PersistentObject>().OrderBy(o => o.ToString()).FirstOrDefault();
        }

        private void BarButtonItemBuild_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Ws.EnsureValidConnection())
            {
                // A null result leaves the criteria, data and view untouched.
                var criteria = this.RequestCriteria();

                if (criteria != null)
                {
                    this.Criteria = criteria;
                    this.BuildData();

                    // With no selection, SelectLastReport chooses one and rendering comes through
                    // the change handler. An existing selection is re-rendered directly against
                    // the new criteria.
                    if (this.SelectedReport == null)
                    {
                        this.SelectLastReport();
                    }
                    else
                    {
                        this.AskForRefreshReport();
                    }

                    this.RefreshEnableds();
                }
            }
        }

        private void BarButtonItemDesign_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Ws.EnsureValidConnection())
            {
                ReportDesigns.ShowModal(this, this.GetEditObjectType(), this.GetTypeOfFormUsedForEditing());
                // Reload picks up designs added, removed or edited in the modal designer.
                this.Reload();
            }
        }

        private void BarButtonItemPayrollExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // TimeAndAttendances must have been set, since the wizard is given its ReportRange.
            if (Ws.EnsureValidConnection() && (this.TimeAndAttendances != null))
            {
                this.PayrollExportWizard.TryShowModal(this, this.TimeAndAttendances.ReportRange);
            }
        }

        private void BarItem_Used(object sender, EventArgs e)
        {
            if (!this.panelControlReport.IsDisposed)
            {
                this.panelControlReport.Controls[0].FocusEx();
            }
        }

        private PersistentObject GetReportFromComboBox(int id)
        {
            return this.repositoryItemComboBoxReports.Items.Cast<PersistentObject>().SingleOrDefault(o => o.ID == id);
        }

        private void RepositoryItemComboBoxReports_EditValueChanged(object sender, EventArgs e)
        {
            if (Ws.EnsureValidConnection())
            {
                // The ID is 0 when nothing is selected.
                int id = this.SelectedReport?.ID ?? 0;

                // Renders when leaving the instructions view or when the choice differs from the
                // stored ID. The ID is stored afterwards so the choice persists for the user.
                if (ActiveView == MDIChildReportsView.Instructions || LastSelectedReportID != id)
                {
                    this.AskForRefreshReport();
                }

                LastSelectedReportID = id;
            }
        }

        private static int GetStateHashCode(PersistentObject report)
        {
            if (report == null) return 0;
            // Builds the text "ID<tab>LockFieldValue" and hashes it; for example, ID 7 with lock
            // value 3 hashes "7\t3". A null report yields 0.
            return (string.Format("{0}\t{1}", report.ID, report.LockFieldValue)).GetHashCode();
        }

        /// <summary>
        /// The selected report is the bar edit item's value; only this class can set it.
        /// </summary>
        public PersistentObject SelectedReport
        {
            get { return (PersistentObject)this.barEditItemReports.EditValue; }
            private set { this.barEditItemReports.EditValue = value; }
        }

        protected static int MaxClockSpeed { get; }

        [DefaultValue(MDIChildReportsView.Instructions)]
        protected MDIChildReportsView ActiveView
        {
            get
            {
                return _ActiveView;
            }
            set
            {
                // The instructions control is used for Instructions, otherwise the report panel.
                Control activeControl = value == MDIChildReportsView.Instructions ? this.instructorInstructions : (Control)this.panelControlReport;

                if (Runtime.IsRunning())
                {
                    // Docking is applied only when Runtime.IsRunning reports true.
                    activeControl.Dock = DockStyle.Fill;
                }

                // Exactly one of the two controls is visible at a time.
                foreach (var control in new Control[] { this.instructorInstructions, this.panelControlReport })
                {
                    control.Visible = control == activeControl;
                }

                if (value == MDIChildReportsView.Instructions)
                {
                    // Returning to instructions clears the selection, so the next pick counts as a
                    // change.
                    SelectedReport = null;
                }

                activeControl.BringToFront();
                _ActiveView = value;
                // RefreshEnableds is skipped until the handle exists.
                if (this.IsHandleCreated)
                {
                    this.RefreshEnableds();
                }
            }
        }

        protected bool BarButtonItemBuildEnabled
        {
            get { return this.barButtonItemBuild.Enabled; }
            set { this.barButtonItemBuild.Enabled = value; }
        }

        protected bool BarButtonItemDesignEnabled
        {
            get { return this.barButtonItemDesign.Enabled; }
            set { this.barButtonItemDesign.Enabled = value; }
        }

        protected bool BarButtonItemDesignVisible
        {
            get { return this.barButtonItemDesign.Visibility == BarItemVisibility.Always; }
            set { this.barButtonItemDesign.Visibility = value.ToBarItemVisibility(); }
        }
         
        protected bool BarEditItemReportsVisible
        {
            get { return this.barEditItemReports.Visibility == BarItemVisibility.Always; }
            set { this.barEditItemReports.Visibility = value.ToBarItemVisibility(); }
        }

        protected EmployeesCriteria Criteria { get; set; }

        /// <summary>
        /// CriteriaSelector, FileSaver and PayrollExportWizard are each created on first access and
        /// reused afterwards.
        /// </summary>
        protected CriteriaSelector CriteriaSelector => _CriteriaSelector ?? (_CriteriaSelector = new CriteriaSelector());

        protected FileSaver FileSaver => _FileSaver ?? (_FileSaver = new FileSaver() { AllowOverwrite = true });

        protected PayrollExportWizard PayrollExportWizard => _PayrollExportWizard ?? (_PayrollExportWizard = new PayrollExportWizard());

        protected ReportCollection TimeAndAttendances { get; set; }

        /// <summary>
        /// The ID is stored on the current user and keyed by the edit object type, so each report
        /// kind remembers its own choice.
        /// </summary>
        private int LastSelectedReportID
        {
            get { return Ws.CurrentUser.GetLastReportId(this.GetEditObjectType()); }
            set
            {
                Ws.CurrentUser.SetLastReportId(this.GetEditObjectType(), value);
                // Saves the user right after the ID changes, through Tryer.Try typed on
                // LockingException.
                Tryer.Try<LockingException>(() => Ws.CurrentUser.Store());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the ribbon items and adds them to the Build, Design and Export groups. F5 is
        /// bound to Build. Both the combo edit item and its repository item are wired to the
        /// selection handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonPageGroupBuild = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemBuild = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemReports = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxReports = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonPageGroupDesign = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemDesign = new DevExpress.XtraBars.BarButtonItem();
            this.panelControlReport = new DevExpress.XtraEditors.PanelControl();
            this.instructorInstructions = new IxdaTor.WinForms.Instructor();
            this.barButtonItemPayrollExport = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReport)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlMenu
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemBuild,
            this.barEditItemReports,
            this.barButtonItemDesign,
            this.barButtonItemPayrollExport});
            this.ribbonControlMenu.MaxItemId = 48;
            this.ribbonControlMenu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxReports});
            this.ribbonControlMenu.Size = new System.Drawing.Size(664, 117);
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupBuild,
            this.ribbonPageGroupDesign});
            // 
            // ribbonPageGroupExport
            // 
            this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemPayrollExport);
            // 
            // ribbonPageGroupBuild
            // 
            this.ribbonPageGroupBuild.ItemLinks.Add(this.barButtonItemBuild);
            this.ribbonPageGroupBuild.ItemLinks.Add(this.barEditItemReports);
            this.ribbonPageGroupBuild.Name = "ribbonPageGroupBuild";
            this.ribbonPageGroupBuild.ShowCaptionButton = false;
            this.ribbonPageGroupBuild.Text = "￼";
            // 
            // barButtonItemBuild
            // 
            this.barButtonItemBuild.Caption = "￼";
            this.barButtonItemBuild.Enabled = false;
            this.barButtonItemBuild.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NextGreen;
            this.barButtonItemBuild.Id = 32;
            this.barButtonItemBuild.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
            this.barButtonItemBuild.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_NextGreen;
            this.barButtonItemBuild.Name = "barButtonItemBuild";
            this.barButtonItemBuild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemBuild_ItemClick);
            // 
            // barEditItemReports
            // 
            this.barEditItemReports.Edit = this.repositoryItemComboBoxReports;
            this.barEditItemReports.Enabled = false;
            this.barEditItemReports.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DocumentLetter;
            this.barEditItemReports.Id = 33;
            this.barEditItemReports.Name = "barEditItemReports";
            this.barEditItemReports.Width = 300;
            this.barEditItemReports.EditValueChanged += new System.EventHandler(this.RepositoryItemComboBoxReports_EditValueChanged);
            // 
            // repositoryItemComboBoxReports
            // 
            this.repositoryItemComboBoxReports.AutoHeight = false;
            this.repositoryItemComboBoxReports.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxReports.Name = "repositoryItemComboBoxReports";
            this.repositoryItemComboBoxReports.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxReports.EditValueChanged += new System.EventHandler(this.RepositoryItemComboBoxReports_EditValueChanged);
            // 
            // ribbonPageGroupDesign
            // 
            this.ribbonPageGroupDesign.ItemLinks.Add(this.barButtonItemDesign);
            this.ribbonPageGroupDesign.Name = "ribbonPageGroupDesign";
            this.ribbonPageGroupDesign.ShowCaptionButton = false;
            this.ribbonPageGroupDesign.Text = "￼";
            // 
            // barButtonItemDesign
            // 
            this.barButtonItemDesign.Caption = "￼";
            this.barButtonItemDesign.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Design;
            this.barButtonItemDesign.Id = 34;
            this.barButtonItemDesign.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Design;
            this.barButtonItemDesign.Name = "barButtonItemDesign";
            this.barButtonItemDesign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDesign_ItemClick);
            // 
            // panelControlReport
            // 
            this.panelControlReport.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControlReport.Appearance.Options.UseBackColor = true;
            this.panelControlReport.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlReport.Location = new System.Drawing.Point(168, 123);
            this.panelControlReport.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlReport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlReport.Name = "panelControlReport";
            this.panelControlReport.Size = new System.Drawing.Size(150, 150);
            this.panelControlReport.TabIndex = 4;
            // 
            // instructorInstructions
            // 
            this.instructorInstructions.BackColor = System.Drawing.Color.White;
            this.instructorInstructions.Location = new System.Drawing.Point(12, 123);
            this.instructorInstructions.Name = "instructorInstructions";
            this.instructorInstructions.Size = new System.Drawing.Size(150, 150);
            this.instructorInstructions.TabIndex = 5;
            // 
            // barButtonItemPayrollExport
            // 
            this.barButtonItemPayrollExport.Caption = "￼";
            this.barButtonItemPayrollExport.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Coins;
            this.barButtonItemPayrollExport.Id = 47;
            this.barButtonItemPayrollExport.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Coins;
            this.barButtonItemPayrollExport.Name = "barButtonItemPayrollExport";
            this.barButtonItemPayrollExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemPayrollExport_ItemClick);
            // 
            // MDIChildReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.instructorInstructions);
            this.Controls.Add(this.panelControlReport);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MDIChildReports";
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.panelControlReport, 0);
            this.Controls.SetChildIndex(this.instructorInstructions, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

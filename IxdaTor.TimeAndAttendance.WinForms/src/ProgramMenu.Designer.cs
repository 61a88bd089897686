namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class ProgramMenu
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramMenu));
            this.navBarControlProgramMenu = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupSettings = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemNonWorkingDays = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSchedules = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemPolicies = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemCompanies = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSorters = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemBranches = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemUsers = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroupManagement = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemEmployees = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemPermissions = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemMessages = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemEvents = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemStandaloneTimeClocks = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroupReports = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemDocuments = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemTimeCards = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemInsOuts = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSpreadsheets = new DevExpress.XtraNavBar.NavBarItem();
            this.updateAlert = new UpdateAlert();
            this.mobileErrorAlert = new MobileErrorAlert();
            this.completenessAlert = new CompletenessAlert();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControlProgramMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControlProgramMenu
            // 
            this.navBarControlProgramMenu.ActiveGroup = this.navBarGroupSettings;
            this.navBarControlProgramMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControlProgramMenu.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.navBarControlProgramMenu.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupSettings,
            this.navBarGroupManagement,
            this.navBarGroupReports});
            this.navBarControlProgramMenu.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemCompanies,
            this.navBarItemSorters,
            this.navBarItemNonWorkingDays,
            this.navBarItemSchedules,
            this.navBarItemPolicies,
            this.navBarItemBranches,
            this.navBarItemEmployees,
            this.navBarItemPermissions,
            this.navBarItemDocuments,
            this.navBarItemMessages,
            this.navBarItemUsers,
            this.navBarItemEvents,
            this.navBarItemTimeCards,
            this.navBarItemStandaloneTimeClocks,
            this.navBarItemInsOuts,
            this.navBarItemSpreadsheets});
            this.navBarControlProgramMenu.Location = new System.Drawing.Point(0, 0);
            this.navBarControlProgramMenu.Name = "navBarControlProgramMenu";
            this.navBarControlProgramMenu.OptionsNavPane.ExpandedWidth = 150;
            this.navBarControlProgramMenu.Size = new System.Drawing.Size(150, 490);
            this.navBarControlProgramMenu.TabIndex = 3;
            // 
            // navBarGroupSettings
            // 
            this.navBarGroupSettings.Caption = "#Settings";
            this.navBarGroupSettings.Expanded = true;
            this.navBarGroupSettings.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemNonWorkingDays),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSchedules),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemPolicies),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemCompanies),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSorters),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemBranches),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemUsers)});
            this.navBarGroupSettings.Name = "navBarGroupSettings";
            // 
            // navBarItemNonWorkingDays
            // 
            this.navBarItemNonWorkingDays.Caption = "#Non-workingDays";
            this.navBarItemNonWorkingDays.Enabled = false;
            this.navBarItemNonWorkingDays.Name = "navBarItemNonWorkingDays";
            // 
            // navBarItemSchedules
            // 
            this.navBarItemSchedules.Caption = "#Schedules";
            this.navBarItemSchedules.Enabled = false;
            this.navBarItemSchedules.Name = "navBarItemSchedules";
            // 
            // navBarItemPolicies
            // 
            this.navBarItemPolicies.Caption = "#Policies";
            this.navBarItemPolicies.Enabled = false;
            this.navBarItemPolicies.Name = "navBarItemPolicies";
            // 
            // navBarItemCompanies
            // 
            this.navBarItemCompanies.Caption = "#Companies";
            this.navBarItemCompanies.Enabled = false;
            this.navBarItemCompanies.Name = "navBarItemCompanies";
            // 
            // navBarItemSorters
            // 
            this.navBarItemSorters.Caption = "#Sorters";
            this.navBarItemSorters.Enabled = false;
            this.navBarItemSorters.Name = "navBarItemSorters";
            // 
            // navBarItemBranches
            // 
            this.navBarItemBranches.Caption = "#Branches";
            this.navBarItemBranches.Enabled = false;
            this.navBarItemBranches.Name = "navBarItemBranches";
            // 
            // navBarItemUsers
            // 
            this.navBarItemUsers.Caption = "#Users";
            this.navBarItemUsers.Enabled = false;
            this.navBarItemUsers.Name = "navBarItemUsers";
            // 
            // navBarGroupManagement
            // 
            this.navBarGroupManagement.Caption = "#Management";
            this.navBarGroupManagement.Expanded = true;
            this.navBarGroupManagement.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemEmployees),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemPermissions),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemMessages),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemEvents),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemStandaloneTimeClocks)});
            this.navBarGroupManagement.Name = "navBarGroupManagement";
            // 
            // navBarItemEmployees
            // 
            this.navBarItemEmployees.Caption = "#Employees";
            this.navBarItemEmployees.Enabled = false;
            this.navBarItemEmployees.Name = "navBarItemEmployees";
            // 
            // navBarItemPermissions
            // 
            this.navBarItemPermissions.Caption = "#Permissions";
            this.navBarItemPermissions.Enabled = false;
            this.navBarItemPermissions.Name = "navBarItemPermissions";
            // 
            // navBarItemMessages
            // 
            this.navBarItemMessages.Caption = "#Messages";
            this.navBarItemMessages.Enabled = false;
            this.navBarItemMessages.Name = "navBarItemMessages";
            // 
            // navBarItemEvents
            // 
            this.navBarItemEvents.Caption = "#Events";
            this.navBarItemEvents.Enabled = false;
            this.navBarItemEvents.Name = "navBarItemEvents";
            // 
            // navBarItemStandaloneTimeClocks
            // 
            this.navBarItemStandaloneTimeClocks.Caption = "# External time clocks";
            this.navBarItemStandaloneTimeClocks.Enabled = false;
            this.navBarItemStandaloneTimeClocks.Name = "navBarItemStandaloneTimeClocks";
            // 
            // navBarGroupReports
            // 
            this.navBarGroupReports.Caption = "#Reports";
            this.navBarGroupReports.Expanded = true;
            this.navBarGroupReports.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemDocuments),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemTimeCards),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemInsOuts),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSpreadsheets)});
            this.navBarGroupReports.Name = "navBarGroupReports";
            // 
            // navBarItemDocuments
            // 
            this.navBarItemDocuments.Caption = "#Documents";
            this.navBarItemDocuments.Enabled = false;
            this.navBarItemDocuments.Name = "navBarItemDocuments";
            // 
            // navBarItemTimeCards
            // 
            this.navBarItemTimeCards.Caption = "#TimeCards";
            this.navBarItemTimeCards.Enabled = false;
            this.navBarItemTimeCards.Name = "navBarItemTimeCards";
            // 
            // navBarItemInsOuts
            // 
            this.navBarItemInsOuts.Caption = "#InsOuts";
            this.navBarItemInsOuts.Enabled = false;
            this.navBarItemInsOuts.Name = "navBarItemInsOuts";
            // 
            // navBarItemSpreadsheets
            // 
            this.navBarItemSpreadsheets.Caption = "#Spreadsheets";
            this.navBarItemSpreadsheets.Enabled = false;
            this.navBarItemSpreadsheets.Name = "navBarItemSpreadsheets";
            // 
            // updateAlert
            // 
            this.updateAlert.AutoSize = true;
            this.updateAlert.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.updateAlert.BackColor = System.Drawing.Color.White;
            this.updateAlert.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.updateAlert.Icon = ((System.Drawing.Image)(resources.GetObject("updateAlert.Icon")));
            this.updateAlert.Location = new System.Drawing.Point(0, 586);
            this.updateAlert.Name = "updateAlert";
            this.updateAlert.Size = new System.Drawing.Size(150, 57);
            this.updateAlert.TabIndex = 3;
            this.updateAlert.Title = "Actualización";
            this.updateAlert.Visible = false;
            // 
            // mobileErrorAlert
            // 
            this.mobileErrorAlert.AutoSize = true;
            this.mobileErrorAlert.BackColor = System.Drawing.Color.White;
            this.mobileErrorAlert.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mobileErrorAlert.Icon = ((System.Drawing.Image)(resources.GetObject("mobileErrorAlert.Icon")));
            this.mobileErrorAlert.Location = new System.Drawing.Point(0, 643);
            this.mobileErrorAlert.Name = "mobileErrorAlert";
            this.mobileErrorAlert.Size = new System.Drawing.Size(150, 57);
            this.mobileErrorAlert.TabIndex = 4;
            this.mobileErrorAlert.Title = "Asistencia móvil";
            this.mobileErrorAlert.Visible = false;
            // 
            // completenessAlert
            // 
            this.completenessAlert.AutoSize = true;
            this.completenessAlert.BackColor = System.Drawing.Color.White;
            this.completenessAlert.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.completenessAlert.Icon = ((System.Drawing.Image)(resources.GetObject("completenessAlert.Icon")));
            this.completenessAlert.Location = new System.Drawing.Point(0, 490);
            this.completenessAlert.Name = "completenessAlert";
            this.completenessAlert.Size = new System.Drawing.Size(150, 96);
            this.completenessAlert.TabIndex = 5;
            this.completenessAlert.Text = "Para habilitar todas las opciones, registre al menos un horario y un empleado activo.";
            this.completenessAlert.Title = "Información requerida";
            // 
            // ProgramMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControlProgramMenu);
            this.Controls.Add(this.completenessAlert);
            this.Controls.Add(this.updateAlert);
            this.Controls.Add(this.mobileErrorAlert);
            this.Name = "ProgramMenu";
            this.Size = new System.Drawing.Size(150, 700);
            this.Load += new System.EventHandler(this.Me_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControlProgramMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal DevExpress.XtraNavBar.NavBarControl navBarControlProgramMenu;
        internal DevExpress.XtraNavBar.NavBarGroup navBarGroupManagement;
        internal DevExpress.XtraNavBar.NavBarGroup navBarGroupReports;
        internal DevExpress.XtraNavBar.NavBarGroup navBarGroupSettings;
        internal DevExpress.XtraNavBar.NavBarItem navBarItemEmployees;
        private DevExpress.XtraNavBar.NavBarItem navBarItemBranches;
        private DevExpress.XtraNavBar.NavBarItem navBarItemCompanies;
        private DevExpress.XtraNavBar.NavBarItem navBarItemDocuments;
        private DevExpress.XtraNavBar.NavBarItem navBarItemEvents;
        private DevExpress.XtraNavBar.NavBarItem navBarItemStandaloneTimeClocks;
        private DevExpress.XtraNavBar.NavBarItem navBarItemInsOuts;
        private DevExpress.XtraNavBar.NavBarItem navBarItemMessages;
        private DevExpress.XtraNavBar.NavBarItem navBarItemNonWorkingDays;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPermissions;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPolicies;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSchedules;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSorters;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTimeCards;
        private DevExpress.XtraNavBar.NavBarItem navBarItemUsers;
        private UpdateAlert updateAlert;
        private MobileErrorAlert mobileErrorAlert;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSpreadsheets;
        private CompletenessAlert completenessAlert;
    }
}

namespace IxdaTor.TimeAndAttendance.WinForms
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraWizard;
    using IxdaTor.TimeAndAttendance.Core;
    using IxdaTor.WinForms;

    partial class StandaloneTimeClockEmployeeCopier
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                this.TimeClocks?.Dispose();
                Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.wizardControlMain = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPageWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardPageSourceDestination = new DevExpress.XtraWizard.WizardPage();
            this.layoutControlSourceDestination = new DevExpress.XtraLayout.LayoutControl();
            this.pathSelectorDestinationFile = new IxdaTor.WinForms.PathSelector();
            this.pathSelectorSourceFile = new IxdaTor.WinForms.PathSelector();
            this.checkEditDestinationFile = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxExDestinationTimeClock = new IxdaTor.WinForms.ComboBoxEx();
            this.checkEditDestinationTimeClock = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlDestination = new DevExpress.XtraEditors.LabelControl();
            this.checkEditSourceFile = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxExSourceTimeClock = new IxdaTor.WinForms.ComboBoxEx();
            this.checkEditSourceTimeClock = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroupSourceDestination = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSource = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSourceTimeClockOption = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSourceTimeClock = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSourceFileOption = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDestination = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDestinationTimeClockOption = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDestinationTimeClock = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDestinationFileOption = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSourceFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDestinationFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.completionWizardPageCompletition = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wizardPageEmployeeSelection = new DevExpress.XtraWizard.WizardPage();
            this.layoutControlEmployees = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlEmployeeCount = new DevExpress.XtraEditors.LabelControl();
            this.gridDeviceEmployeesEmployees = new GridDeviceEmployees();
            this.gridView1 = new IxdaTor.WinForms.GridViewEx();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemEmployees = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEmployeeCount = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).BeginInit();
            this.wizardControlMain.SuspendLayout();
            this.wizardPageSourceDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSourceDestination)).BeginInit();
            this.layoutControlSourceDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDestinationFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExDestinationTimeClock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDestinationTimeClock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSourceFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExSourceTimeClock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSourceTimeClock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSourceDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceTimeClockOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceTimeClock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceFileOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationTimeClockOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationTimeClock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationFileOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationFile)).BeginInit();
            this.wizardPageEmployeeSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEmployees)).BeginInit();
            this.layoutControlEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeviceEmployeesEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployeeCount)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlMain
            // 
            this.wizardControlMain.Controls.Add(this.welcomeWizardPageWelcome);
            this.wizardControlMain.Controls.Add(this.wizardPageSourceDestination);
            this.wizardControlMain.Controls.Add(this.completionWizardPageCompletition);
            this.wizardControlMain.Controls.Add(this.wizardPageEmployeeSelection);
            this.wizardControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlMain.Location = new System.Drawing.Point(0, 0);
            this.wizardControlMain.Name = "wizardControlMain";
            this.wizardControlMain.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPageWelcome,
            this.wizardPageSourceDestination,
            this.wizardPageEmployeeSelection,
            this.completionWizardPageCompletition});
            this.wizardControlMain.Size = new System.Drawing.Size(734, 481);
            this.wizardControlMain.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.WizardControlMain_SelectedPageChanged);
            this.wizardControlMain.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.WizardControlMain_SelectedPageChanging);
            // 
            // welcomeWizardPageWelcome
            // 
            this.welcomeWizardPageWelcome.Name = "welcomeWizardPageWelcome";
            this.welcomeWizardPageWelcome.Size = new System.Drawing.Size(517, 348);
            // 
            // wizardPageSourceDestination
            // 
            this.wizardPageSourceDestination.Controls.Add(this.layoutControlSourceDestination);
            this.wizardPageSourceDestination.Name = "wizardPageSourceDestination";
            this.wizardPageSourceDestination.Size = new System.Drawing.Size(702, 336);
            // 
            // layoutControlSourceDestination
            // 
            this.layoutControlSourceDestination.Controls.Add(this.pathSelectorDestinationFile);
            this.layoutControlSourceDestination.Controls.Add(this.pathSelectorSourceFile);
            this.layoutControlSourceDestination.Controls.Add(this.checkEditDestinationFile);
            this.layoutControlSourceDestination.Controls.Add(this.comboBoxExDestinationTimeClock);
            this.layoutControlSourceDestination.Controls.Add(this.checkEditDestinationTimeClock);
            this.layoutControlSourceDestination.Controls.Add(this.labelControlDestination);
            this.layoutControlSourceDestination.Controls.Add(this.checkEditSourceFile);
            this.layoutControlSourceDestination.Controls.Add(this.comboBoxExSourceTimeClock);
            this.layoutControlSourceDestination.Controls.Add(this.checkEditSourceTimeClock);
            this.layoutControlSourceDestination.Controls.Add(this.labelControlSource);
            this.layoutControlSourceDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlSourceDestination.Location = new System.Drawing.Point(0, 0);
            this.layoutControlSourceDestination.Name = "layoutControlSourceDestination";
            this.layoutControlSourceDestination.Root = this.layoutControlGroupSourceDestination;
            this.layoutControlSourceDestination.Size = new System.Drawing.Size(702, 336);
            this.layoutControlSourceDestination.TabIndex = 1;
            this.layoutControlSourceDestination.Text = "LayoutControl1";
            // 
            // pathSelectorDestinationFile
            // 
            this.pathSelectorDestinationFile.AllowOverwrite = true;
            this.pathSelectorDestinationFile.BackColor = System.Drawing.Color.Transparent;
            this.pathSelectorDestinationFile.Description = null;
            this.pathSelectorDestinationFile.DisableManualEditing = true;
            this.pathSelectorDestinationFile.Enabled = false;
            this.pathSelectorDestinationFile.Filters = null;
            this.pathSelectorDestinationFile.InitialDirectory = null;
            this.pathSelectorDestinationFile.Location = new System.Drawing.Point(72, 277);
            this.pathSelectorDestinationFile.MaximumSize = new System.Drawing.Size(0, 27);
            this.pathSelectorDestinationFile.Mode = IxdaTor.WinForms.PathSelectorMode.FileSave;
            this.pathSelectorDestinationFile.Name = "pathSelectorDestinationFile";
            this.pathSelectorDestinationFile.ShowNewFolderButton = false;
            this.pathSelectorDestinationFile.Size = new System.Drawing.Size(618, 27);
            this.pathSelectorDestinationFile.TabIndex = 9;
            this.pathSelectorDestinationFile.ValueChanged += new System.EventHandler(this.TimeClock_EditValueChanged);
            // 
            // pathSelectorSourceFile
            // 
            this.pathSelectorSourceFile.AllowOverwrite = true;
            this.pathSelectorSourceFile.BackColor = System.Drawing.Color.Transparent;
            this.pathSelectorSourceFile.Description = null;
            this.pathSelectorSourceFile.DisableManualEditing = true;
            this.pathSelectorSourceFile.Enabled = false;
            this.pathSelectorSourceFile.Filters = null;
            this.pathSelectorSourceFile.InitialDirectory = null;
            this.pathSelectorSourceFile.Location = new System.Drawing.Point(72, 114);
            this.pathSelectorSourceFile.MaximumSize = new System.Drawing.Size(0, 27);
            this.pathSelectorSourceFile.Mode = IxdaTor.WinForms.PathSelectorMode.FileOpen;
            this.pathSelectorSourceFile.Name = "pathSelectorSourceFile";
            this.pathSelectorSourceFile.ShowNewFolderButton = false;
            this.pathSelectorSourceFile.Size = new System.Drawing.Size(618, 27);
            this.pathSelectorSourceFile.TabIndex = 8;
            this.pathSelectorSourceFile.ValueChanged += new System.EventHandler(this.TimeClock_EditValueChanged);
            // 
            // checkEditDestinationFile
            // 
            this.checkEditDestinationFile.Location = new System.Drawing.Point(42, 254);
            this.checkEditDestinationFile.Name = "checkEditDestinationFile";
            this.checkEditDestinationFile.Properties.Caption = "￼";
            this.checkEditDestinationFile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditDestinationFile.Properties.RadioGroupIndex = 1;
            this.checkEditDestinationFile.Size = new System.Drawing.Size(648, 19);
            this.checkEditDestinationFile.StyleController = this.layoutControlSourceDestination;
            this.checkEditDestinationFile.TabIndex = 7;
            this.checkEditDestinationFile.TabStop = false;
            this.checkEditDestinationFile.CheckedChanged += new System.EventHandler(this.CheckEditDestination_CheckedChanged);
            this.checkEditDestinationFile.EditValueChanged += new System.EventHandler(this.TimeClock_EditValueChanged);
            // 
            // comboBoxExDestinationTimeClock
            // 
            this.comboBoxExDestinationTimeClock.Location = new System.Drawing.Point(72, 225);
            this.comboBoxExDestinationTimeClock.Name = "comboBoxExDestinationTimeClock";
            this.comboBoxExDestinationTimeClock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExDestinationTimeClock.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExDestinationTimeClock.Size = new System.Drawing.Size(418, 20);
            this.comboBoxExDestinationTimeClock.StyleController = this.layoutControlSourceDestination;
            this.comboBoxExDestinationTimeClock.TabIndex = 7;
            this.comboBoxExDestinationTimeClock.EditValueChanged += new System.EventHandler(this.TimeClock_EditValueChanged);
            // 
            // checkEditDestinationTimeClock
            // 
            this.checkEditDestinationTimeClock.EditValue = true;
            this.checkEditDestinationTimeClock.Location = new System.Drawing.Point(42, 202);
            this.checkEditDestinationTimeClock.Name = "checkEditDestinationTimeClock";
            this.checkEditDestinationTimeClock.Properties.Caption = "￼";
            this.checkEditDestinationTimeClock.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditDestinationTimeClock.Properties.RadioGroupIndex = 1;
            this.checkEditDestinationTimeClock.Size = new System.Drawing.Size(648, 19);
            this.checkEditDestinationTimeClock.StyleController = this.layoutControlSourceDestination;
            this.checkEditDestinationTimeClock.TabIndex = 6;
            this.checkEditDestinationTimeClock.CheckedChanged += new System.EventHandler(this.CheckEditDestination_CheckedChanged);
            this.checkEditDestinationTimeClock.EditValueChanged += new System.EventHandler(this.TimeClock_EditValueChanged);
            // 
            // labelControlDestination
            // 
            this.labelControlDestination.AllowHtmlString = true;
            this.labelControlDestination.Location = new System.Drawing.Point(12, 175);
            this.labelControlDestination.Name = "labelControlDestination";
            this.labelControlDestination.Size = new System.Drawing.Size(11, 13);
            this.labelControlDestination.StyleController = this.layoutControlSourceDestination;
            this.labelControlDestination.TabIndex = 7;
            this.labelControlDestination.Text = "￼";
            // 
            // checkEditSourceFile
            // 
            this.checkEditSourceFile.Location = new System.Drawing.Point(42, 91);
            this.checkEditSourceFile.Name = "checkEditSourceFile";
            this.checkEditSourceFile.Properties.Caption = "￼";
            this.checkEditSourceFile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditSourceFile.Properties.RadioGroupIndex = 0;
            this.checkEditSourceFile.Size = new System.Drawing.Size(648, 19);
            this.checkEditSourceFile.StyleController = this.layoutControlSourceDestination;
            this.checkEditSourceFile.TabIndex = 6;
            this.checkEditSourceFile.TabStop = false;
            this.checkEditSourceFile.CheckedChanged += new System.EventHandler(this.CheckEditSource_CheckedChanged);
            this.checkEditSourceFile.EditValueChanged += new System.EventHandler(this.TimeClock_EditValueChanged);
            // 
            // comboBoxExSourceTimeClock
            // 
            this.comboBoxExSourceTimeClock.Location = new System.Drawing.Point(72, 62);
            this.comboBoxExSourceTimeClock.Name = "comboBoxExSourceTimeClock";
            this.comboBoxExSourceTimeClock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExSourceTimeClock.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExSourceTimeClock.Size = new System.Drawing.Size(418, 20);
            this.comboBoxExSourceTimeClock.StyleController = this.layoutControlSourceDestination;
            this.comboBoxExSourceTimeClock.TabIndex = 6;
            this.comboBoxExSourceTimeClock.EditValueChanged += new System.EventHandler(this.TimeClock_EditValueChanged);
            // 
            // checkEditSourceTimeClock
            // 
            this.checkEditSourceTimeClock.EditValue = true;
            this.checkEditSourceTimeClock.Location = new System.Drawing.Point(42, 39);
            this.checkEditSourceTimeClock.Name = "checkEditSourceTimeClock";
            this.checkEditSourceTimeClock.Properties.Caption = "￼";
            this.checkEditSourceTimeClock.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditSourceTimeClock.Properties.RadioGroupIndex = 0;
            this.checkEditSourceTimeClock.Size = new System.Drawing.Size(648, 19);
            this.checkEditSourceTimeClock.StyleController = this.layoutControlSourceDestination;
            this.checkEditSourceTimeClock.TabIndex = 5;
            this.checkEditSourceTimeClock.CheckedChanged += new System.EventHandler(this.CheckEditSource_CheckedChanged);
            this.checkEditSourceTimeClock.EditValueChanged += new System.EventHandler(this.TimeClock_EditValueChanged);
            // 
            // labelControlSource
            // 
            this.labelControlSource.AllowHtmlString = true;
            this.labelControlSource.Location = new System.Drawing.Point(12, 12);
            this.labelControlSource.Name = "labelControlSource";
            this.labelControlSource.Size = new System.Drawing.Size(11, 13);
            this.labelControlSource.StyleController = this.layoutControlSourceDestination;
            this.labelControlSource.TabIndex = 4;
            this.labelControlSource.Text = "￼";
            // 
            // layoutControlGroupSourceDestination
            // 
            this.layoutControlGroupSourceDestination.CustomizationFormText = "lcgSourceDestination";
            this.layoutControlGroupSourceDestination.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupSourceDestination.GroupBordersVisible = false;
            this.layoutControlGroupSourceDestination.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSource,
            this.layoutControlItemSourceTimeClockOption,
            this.layoutControlItemSourceTimeClock,
            this.layoutControlItemSourceFileOption,
            this.layoutControlItemDestination,
            this.layoutControlItemDestinationTimeClockOption,
            this.layoutControlItemDestinationTimeClock,
            this.layoutControlItemDestinationFileOption,
            this.layoutControlItemSourceFile,
            this.layoutControlItemDestinationFile});
            this.layoutControlGroupSourceDestination.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSourceDestination.Name = "layoutControlGroupSourceDestination";
            this.layoutControlGroupSourceDestination.Size = new System.Drawing.Size(702, 336);
            this.layoutControlGroupSourceDestination.TextVisible = false;
            // 
            // layoutControlItemSource
            // 
            this.layoutControlItemSource.Control = this.labelControlSource;
            this.layoutControlItemSource.CustomizationFormText = "lciSource";
            this.layoutControlItemSource.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSource.Name = "layoutControlItemSource";
            this.layoutControlItemSource.Size = new System.Drawing.Size(682, 27);
            this.layoutControlItemSource.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemSource.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSource.TextVisible = false;
            // 
            // layoutControlItemSourceTimeClockOption
            // 
            this.layoutControlItemSourceTimeClockOption.Control = this.checkEditSourceTimeClock;
            this.layoutControlItemSourceTimeClockOption.CustomizationFormText = "lciSourceTimeClockOption";
            this.layoutControlItemSourceTimeClockOption.Location = new System.Drawing.Point(0, 27);
            this.layoutControlItemSourceTimeClockOption.Name = "layoutControlItemSourceTimeClockOption";
            this.layoutControlItemSourceTimeClockOption.Size = new System.Drawing.Size(682, 23);
            this.layoutControlItemSourceTimeClockOption.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemSourceTimeClockOption.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSourceTimeClockOption.TextVisible = false;
            // 
            // layoutControlItemSourceTimeClock
            // 
            this.layoutControlItemSourceTimeClock.Control = this.comboBoxExSourceTimeClock;
            this.layoutControlItemSourceTimeClock.CustomizationFormText = "lciSourceTimeClock";
            this.layoutControlItemSourceTimeClock.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemSourceTimeClock.Name = "layoutControlItemSourceTimeClock";
            this.layoutControlItemSourceTimeClock.Size = new System.Drawing.Size(682, 29);
            this.layoutControlItemSourceTimeClock.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 200, 0, 5);
            this.layoutControlItemSourceTimeClock.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSourceTimeClock.TextVisible = false;
            // 
            // layoutControlItemSourceFileOption
            // 
            this.layoutControlItemSourceFileOption.Control = this.checkEditSourceFile;
            this.layoutControlItemSourceFileOption.CustomizationFormText = "lciSourceFileOption";
            this.layoutControlItemSourceFileOption.Location = new System.Drawing.Point(0, 79);
            this.layoutControlItemSourceFileOption.Name = "layoutControlItemSourceFileOption";
            this.layoutControlItemSourceFileOption.Size = new System.Drawing.Size(682, 23);
            this.layoutControlItemSourceFileOption.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemSourceFileOption.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSourceFileOption.TextVisible = false;
            // 
            // layoutControlItemDestination
            // 
            this.layoutControlItemDestination.Control = this.labelControlDestination;
            this.layoutControlItemDestination.CustomizationFormText = "lciDestination";
            this.layoutControlItemDestination.Location = new System.Drawing.Point(0, 163);
            this.layoutControlItemDestination.Name = "layoutControlItemDestination";
            this.layoutControlItemDestination.Size = new System.Drawing.Size(682, 27);
            this.layoutControlItemDestination.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemDestination.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDestination.TextVisible = false;
            // 
            // layoutControlItemDestinationTimeClockOption
            // 
            this.layoutControlItemDestinationTimeClockOption.Control = this.checkEditDestinationTimeClock;
            this.layoutControlItemDestinationTimeClockOption.CustomizationFormText = "lciDestinationTimeClockOption";
            this.layoutControlItemDestinationTimeClockOption.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItemDestinationTimeClockOption.Name = "layoutControlItemDestinationTimeClockOption";
            this.layoutControlItemDestinationTimeClockOption.Size = new System.Drawing.Size(682, 23);
            this.layoutControlItemDestinationTimeClockOption.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemDestinationTimeClockOption.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDestinationTimeClockOption.TextVisible = false;
            // 
            // layoutControlItemDestinationTimeClock
            // 
            this.layoutControlItemDestinationTimeClock.Control = this.comboBoxExDestinationTimeClock;
            this.layoutControlItemDestinationTimeClock.CustomizationFormText = "lciDestinationTimeClock";
            this.layoutControlItemDestinationTimeClock.Location = new System.Drawing.Point(0, 213);
            this.layoutControlItemDestinationTimeClock.Name = "layoutControlItemDestinationTimeClock";
            this.layoutControlItemDestinationTimeClock.Size = new System.Drawing.Size(682, 29);
            this.layoutControlItemDestinationTimeClock.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 200, 0, 5);
            this.layoutControlItemDestinationTimeClock.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDestinationTimeClock.TextVisible = false;
            // 
            // layoutControlItemDestinationFileOption
            // 
            this.layoutControlItemDestinationFileOption.Control = this.checkEditDestinationFile;
            this.layoutControlItemDestinationFileOption.CustomizationFormText = "lciDestinationFileOption";
            this.layoutControlItemDestinationFileOption.Location = new System.Drawing.Point(0, 242);
            this.layoutControlItemDestinationFileOption.Name = "layoutControlItemDestinationFileOption";
            this.layoutControlItemDestinationFileOption.Size = new System.Drawing.Size(682, 23);
            this.layoutControlItemDestinationFileOption.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemDestinationFileOption.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDestinationFileOption.TextVisible = false;
            // 
            // layoutControlItemSourceFile
            // 
            this.layoutControlItemSourceFile.Control = this.pathSelectorSourceFile;
            this.layoutControlItemSourceFile.Location = new System.Drawing.Point(0, 102);
            this.layoutControlItemSourceFile.Name = "layoutControlItemSourceFile";
            this.layoutControlItemSourceFile.Size = new System.Drawing.Size(682, 61);
            this.layoutControlItemSourceFile.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 0, 0, 30);
            this.layoutControlItemSourceFile.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSourceFile.TextVisible = false;
            // 
            // layoutControlItemDestinationFile
            // 
            this.layoutControlItemDestinationFile.Control = this.pathSelectorDestinationFile;
            this.layoutControlItemDestinationFile.Location = new System.Drawing.Point(0, 265);
            this.layoutControlItemDestinationFile.Name = "layoutControlItemDestinationFile";
            this.layoutControlItemDestinationFile.Size = new System.Drawing.Size(682, 51);
            this.layoutControlItemDestinationFile.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 0, 0, 0);
            this.layoutControlItemDestinationFile.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDestinationFile.TextVisible = false;
            // 
            // completionWizardPageCompletition
            // 
            this.completionWizardPageCompletition.AllowCancel = false;
            this.completionWizardPageCompletition.Name = "completionWizardPageCompletition";
            this.completionWizardPageCompletition.Size = new System.Drawing.Size(517, 348);
            // 
            // wizardPageEmployeeSelection
            // 
            this.wizardPageEmployeeSelection.Controls.Add(this.layoutControlEmployees);
            this.wizardPageEmployeeSelection.Name = "wizardPageEmployeeSelection";
            this.wizardPageEmployeeSelection.Size = new System.Drawing.Size(702, 336);
            // 
            // layoutControlEmployees
            // 
            this.layoutControlEmployees.Controls.Add(this.labelControlEmployeeCount);
            this.layoutControlEmployees.Controls.Add(this.gridDeviceEmployeesEmployees);
            this.layoutControlEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlEmployees.Location = new System.Drawing.Point(0, 0);
            this.layoutControlEmployees.Name = "layoutControlEmployees";
            this.layoutControlEmployees.Root = this.layoutControlGroup1;
            this.layoutControlEmployees.Size = new System.Drawing.Size(702, 336);
            this.layoutControlEmployees.TabIndex = 1;
            this.layoutControlEmployees.Text = "layoutControl1";
            // 
            // labelControlEmployeeCount
            // 
            this.labelControlEmployeeCount.Location = new System.Drawing.Point(12, 311);
            this.labelControlEmployeeCount.Name = "labelControlEmployeeCount";
            this.labelControlEmployeeCount.Size = new System.Drawing.Size(11, 13);
            this.labelControlEmployeeCount.StyleController = this.layoutControlEmployees;
            this.labelControlEmployeeCount.TabIndex = 4;
            this.labelControlEmployeeCount.Text = "￼";
            // 
            // gridDeviceEmployeesEmployees
            // 
            this.gridDeviceEmployeesEmployees.AllowReview = false;
            this.gridDeviceEmployeesEmployees.Location = new System.Drawing.Point(12, 12);
            this.gridDeviceEmployeesEmployees.MainView = this.gridView1;
            this.gridDeviceEmployeesEmployees.Name = "gridDeviceEmployeesEmployees";
            this.gridDeviceEmployeesEmployees.Size = new System.Drawing.Size(678, 295);
            this.gridDeviceEmployeesEmployees.TabIndex = 0;
            this.gridDeviceEmployeesEmployees.UseDefaultCalcColumnBestWidth = false;
            this.gridDeviceEmployeesEmployees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridDeviceEmployeesEmployees.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GridDeviceEmployeesEmployees_SelectionChanged);
            this.gridDeviceEmployeesEmployees.DataSourceChanged += new System.EventHandler(this.GridDeviceEmployeesEmployees_DataSourceChanged);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridDeviceEmployeesEmployees;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEmployees,
            this.layoutControlItemEmployeeCount});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(702, 336);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemEmployees
            // 
            this.layoutControlItemEmployees.Control = this.gridDeviceEmployeesEmployees;
            this.layoutControlItemEmployees.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEmployees.Name = "layoutControlItemEmployees";
            this.layoutControlItemEmployees.Size = new System.Drawing.Size(682, 299);
            this.layoutControlItemEmployees.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEmployees.TextVisible = false;
            // 
            // layoutControlItemEmployeeCount
            // 
            this.layoutControlItemEmployeeCount.Control = this.labelControlEmployeeCount;
            this.layoutControlItemEmployeeCount.Location = new System.Drawing.Point(0, 299);
            this.layoutControlItemEmployeeCount.Name = "layoutControlItemEmployeeCount";
            this.layoutControlItemEmployeeCount.Size = new System.Drawing.Size(682, 17);
            this.layoutControlItemEmployeeCount.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEmployeeCount.TextVisible = false;
            // 
            // StandaloneTimeClockEmployeeCopier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(734, 481);
            this.Controls.Add(this.wizardControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StandaloneTimeClockEmployeeCopier";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).EndInit();
            this.wizardControlMain.ResumeLayout(false);
            this.wizardPageSourceDestination.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSourceDestination)).EndInit();
            this.layoutControlSourceDestination.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDestinationFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExDestinationTimeClock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDestinationTimeClock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSourceFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExSourceTimeClock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSourceTimeClock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSourceDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceTimeClockOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceTimeClock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceFileOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationTimeClockOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationTimeClock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationFileOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationFile)).EndInit();
            this.wizardPageEmployeeSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEmployees)).EndInit();
            this.layoutControlEmployees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDeviceEmployeesEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployeeCount)).EndInit();
            this.ResumeLayout(false);
        }

        internal WizardControl wizardControlMain;
        internal WelcomeWizardPage welcomeWizardPageWelcome;
        internal WizardPage wizardPageSourceDestination;
        internal LayoutControl layoutControlSourceDestination;
        internal LayoutControlGroup layoutControlGroupSourceDestination;
        internal LayoutControlItem layoutControlItemSource;
        internal LayoutControlItem layoutControlItemSourceTimeClockOption;
        internal LayoutControlItem layoutControlItemSourceTimeClock;
        internal LayoutControlItem layoutControlItemSourceFileOption;
        internal LayoutControlItem layoutControlItemDestination;
        internal LayoutControlItem layoutControlItemDestinationTimeClockOption;
        internal LayoutControlItem layoutControlItemDestinationTimeClock;
        internal LayoutControlItem layoutControlItemDestinationFileOption;
        internal CompletionWizardPage completionWizardPageCompletition;
        internal LabelControl labelControlDestination;
        internal LabelControl labelControlSource;
        internal CheckEdit checkEditDestinationFile;
        internal ComboBoxEx comboBoxExDestinationTimeClock;
        internal CheckEdit checkEditDestinationTimeClock;
        internal CheckEdit checkEditSourceFile;
        internal ComboBoxEx comboBoxExSourceTimeClock;
        internal CheckEdit checkEditSourceTimeClock;
        internal LayoutControlItem layoutControlItemSourceFile;
        internal LayoutControlItem layoutControlItemDestinationFile;
        internal PathSelector pathSelectorDestinationFile;
        internal PathSelector pathSelectorSourceFile;
        internal WizardPage wizardPageEmployeeSelection;
        private LayoutControl layoutControlEmployees;
        internal GridDeviceEmployees gridDeviceEmployeesEmployees;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItemEmployees;
        internal GridViewEx gridView1;
        private LabelControl labelControlEmployeeCount;
        private LayoutControlItem layoutControlItemEmployeeCount;
    }
}

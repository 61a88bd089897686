namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class PermissionEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.textEditAuthorizingPerson = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupExType = new IxdaTor.WinForms.RadioGroupEx();
            this.textEditComments = new DevExpress.XtraEditors.TextEdit();
            this.intervalDateNavigatorInterval = new IxdaTor.WinForms.IntervalDateNavigator();
            this.xtraTabControlSettings = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageDelay = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlDelay = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroupExDelayAction = new IxdaTor.WinForms.RadioGroupEx();
            this.layoutControlGroupDelay = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageEarlyLeave = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlEarlyLeave = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroupExEarlyLeaveAction = new IxdaTor.WinForms.RadioGroupEx();
            this.layoutControlGroupEarlyLeave = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemEarlyLeave = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageAbsence = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlAbsence = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroupExAbsenceAction = new IxdaTor.WinForms.RadioGroupEx();
            this.layoutControlGroupAbsence = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAbsenceAction = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageVacation = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlVacation = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroupExVacationAction = new IxdaTor.WinForms.RadioGroupEx();
            this.layoutControlGroupVacation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemVacation = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageDisabilityLeave = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlDisabilityLeave = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroupExDisabilityLeaveAction = new IxdaTor.WinForms.RadioGroupEx();
            this.layoutControlGroupDisabilityLeave = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDisabilityLeave = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemInterval = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSettings = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAuthorizingPerson = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemComments = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorizingPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalDateNavigatorInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSettings)).BeginInit();
            this.xtraTabControlSettings.SuspendLayout();
            this.xtraTabPageDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDelay)).BeginInit();
            this.layoutControlDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExDelayAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).BeginInit();
            this.xtraTabPageEarlyLeave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEarlyLeave)).BeginInit();
            this.layoutControlEarlyLeave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExEarlyLeaveAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEarlyLeave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEarlyLeave)).BeginInit();
            this.xtraTabPageAbsence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAbsence)).BeginInit();
            this.layoutControlAbsence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExAbsenceAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAbsence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbsenceAction)).BeginInit();
            this.xtraTabPageVacation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlVacation)).BeginInit();
            this.layoutControlVacation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExVacationAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVacation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVacation)).BeginInit();
            this.xtraTabPageDisabilityLeave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDisabilityLeave)).BeginInit();
            this.layoutControlDisabilityLeave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExDisabilityLeaveAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDisabilityLeave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDisabilityLeave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAuthorizingPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComments)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.textEditAuthorizingPerson);
            this.layoutControlMain.Controls.Add(this.radioGroupExType);
            this.layoutControlMain.Controls.Add(this.textEditComments);
            this.layoutControlMain.Controls.Add(this.intervalDateNavigatorInterval);
            this.layoutControlMain.Controls.Add(this.xtraTabControlSettings);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroupMain;
            this.layoutControlMain.Size = new System.Drawing.Size(800, 440);
            this.layoutControlMain.TabIndex = 2;
            this.layoutControlMain.Text = "LayoutControl1";
            // 
            // textEditAuthorizingPerson
            // 
            this.textEditAuthorizingPerson.Location = new System.Drawing.Point(2, 413);
            this.textEditAuthorizingPerson.Name = "textEditAuthorizingPerson";
            this.textEditAuthorizingPerson.Size = new System.Drawing.Size(296, 20);
            this.textEditAuthorizingPerson.StyleController = this.layoutControlMain;
            this.textEditAuthorizingPerson.TabIndex = 20;
            // 
            // radioGroupExType
            // 
            this.radioGroupExType.Location = new System.Drawing.Point(2, 221);
            this.radioGroupExType.Name = "radioGroupExType";
            this.radioGroupExType.Size = new System.Drawing.Size(296, 162);
            this.radioGroupExType.StyleController = this.layoutControlMain;
            this.radioGroupExType.TabIndex = 15;
            this.radioGroupExType.SelectedIndexChanged += new System.EventHandler(this.RadioGroupExType_SelectedIndexChanged);
            // 
            // textEditComments
            // 
            this.textEditComments.Location = new System.Drawing.Point(312, 413);
            this.textEditComments.Name = "textEditComments";
            this.textEditComments.Size = new System.Drawing.Size(486, 20);
            this.textEditComments.StyleController = this.layoutControlMain;
            this.textEditComments.TabIndex = 13;
            // 
            // intervalDateNavigatorInterval
            // 
            this.intervalDateNavigatorInterval.DateTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.intervalDateNavigatorInterval.HideYearNavigator = false;
            this.intervalDateNavigatorInterval.HighlightTodayCell = DevExpress.Utils.DefaultBoolean.Default;
            this.intervalDateNavigatorInterval.HotDate = null;
            this.intervalDateNavigatorInterval.Location = new System.Drawing.Point(2, 18);
            this.intervalDateNavigatorInterval.MaximumValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.intervalDateNavigatorInterval.MaxSelectionLength = 90;
            this.intervalDateNavigatorInterval.MinimumValue = new System.DateTime(((long)(0)));
            this.intervalDateNavigatorInterval.Name = "intervalDateNavigatorInterval";
            this.intervalDateNavigatorInterval.ShowWeekNumbers = false;
            this.intervalDateNavigatorInterval.Size = new System.Drawing.Size(796, 175);
            this.intervalDateNavigatorInterval.TabIndex = 10;
            // 
            // xtraTabControlSettings
            // 
            this.xtraTabControlSettings.Location = new System.Drawing.Point(312, 205);
            this.xtraTabControlSettings.Name = "xtraTabControlSettings";
            this.xtraTabControlSettings.SelectedTabPage = this.xtraTabPageDelay;
            this.xtraTabControlSettings.Size = new System.Drawing.Size(486, 178);
            this.xtraTabControlSettings.TabIndex = 19;
            this.xtraTabControlSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageDelay,
            this.xtraTabPageEarlyLeave,
            this.xtraTabPageAbsence,
            this.xtraTabPageVacation,
            this.xtraTabPageDisabilityLeave});
            // 
            // xtraTabPageDelay
            // 
            this.xtraTabPageDelay.Controls.Add(this.layoutControlDelay);
            this.xtraTabPageDelay.Name = "xtraTabPageDelay";
            this.xtraTabPageDelay.Size = new System.Drawing.Size(480, 150);
            this.xtraTabPageDelay.Text = "￼";
            // 
            // layoutControlDelay
            // 
            this.layoutControlDelay.Controls.Add(this.radioGroupExDelayAction);
            this.layoutControlDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlDelay.Location = new System.Drawing.Point(0, 0);
            this.layoutControlDelay.Name = "layoutControlDelay";
            this.layoutControlDelay.Root = this.layoutControlGroupDelay;
            this.layoutControlDelay.Size = new System.Drawing.Size(480, 150);
            this.layoutControlDelay.TabIndex = 17;
            this.layoutControlDelay.Text = "LayoutControl1";
            // 
            // radioGroupExDelayAction
            // 
            this.radioGroupExDelayAction.AutoSetMinimumHeight = true;
            this.radioGroupExDelayAction.AutoSizeInLayoutControl = true;
            this.radioGroupExDelayAction.Location = new System.Drawing.Point(12, 12);
            this.radioGroupExDelayAction.Name = "radioGroupExDelayAction";
            this.radioGroupExDelayAction.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupExDelayAction.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupExDelayAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupExDelayAction.Size = new System.Drawing.Size(456, 8);
            this.radioGroupExDelayAction.StyleController = this.layoutControlDelay;
            this.radioGroupExDelayAction.TabIndex = 16;
            // 
            // layoutControlGroupDelay
            // 
            this.layoutControlGroupDelay.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupDelay.GroupBordersVisible = false;
            this.layoutControlGroupDelay.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDelay});
            this.layoutControlGroupDelay.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDelay.Name = "layoutControlGroupDelay";
            this.layoutControlGroupDelay.Size = new System.Drawing.Size(480, 150);
            this.layoutControlGroupDelay.TextVisible = false;
            // 
            // layoutControlItemDelay
            // 
            this.layoutControlItemDelay.Control = this.radioGroupExDelayAction;
            this.layoutControlItemDelay.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDelay.Name = "layoutControlItemDelay";
            this.layoutControlItemDelay.Size = new System.Drawing.Size(460, 130);
            this.layoutControlItemDelay.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDelay.TextVisible = false;
            // 
            // xtraTabPageEarlyLeave
            // 
            this.xtraTabPageEarlyLeave.Controls.Add(this.layoutControlEarlyLeave);
            this.xtraTabPageEarlyLeave.Name = "xtraTabPageEarlyLeave";
            this.xtraTabPageEarlyLeave.Size = new System.Drawing.Size(480, 150);
            this.xtraTabPageEarlyLeave.Text = "￼";
            // 
            // layoutControlEarlyLeave
            // 
            this.layoutControlEarlyLeave.Controls.Add(this.radioGroupExEarlyLeaveAction);
            this.layoutControlEarlyLeave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlEarlyLeave.Location = new System.Drawing.Point(0, 0);
            this.layoutControlEarlyLeave.Name = "layoutControlEarlyLeave";
            this.layoutControlEarlyLeave.Root = this.layoutControlGroupEarlyLeave;
            this.layoutControlEarlyLeave.Size = new System.Drawing.Size(480, 150);
            this.layoutControlEarlyLeave.TabIndex = 18;
            this.layoutControlEarlyLeave.Text = "LayoutControl1";
            // 
            // radioGroupExEarlyLeaveAction
            // 
            this.radioGroupExEarlyLeaveAction.AutoSetMinimumHeight = true;
            this.radioGroupExEarlyLeaveAction.AutoSizeInLayoutControl = true;
            this.radioGroupExEarlyLeaveAction.Location = new System.Drawing.Point(12, 12);
            this.radioGroupExEarlyLeaveAction.Name = "radioGroupExEarlyLeaveAction";
            this.radioGroupExEarlyLeaveAction.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupExEarlyLeaveAction.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupExEarlyLeaveAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupExEarlyLeaveAction.Size = new System.Drawing.Size(456, 8);
            this.radioGroupExEarlyLeaveAction.StyleController = this.layoutControlEarlyLeave;
            this.radioGroupExEarlyLeaveAction.TabIndex = 17;
            // 
            // layoutControlGroupEarlyLeave
            // 
            this.layoutControlGroupEarlyLeave.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupEarlyLeave.GroupBordersVisible = false;
            this.layoutControlGroupEarlyLeave.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEarlyLeave});
            this.layoutControlGroupEarlyLeave.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupEarlyLeave.Name = "layoutControlGroupEarlyLeave";
            this.layoutControlGroupEarlyLeave.Size = new System.Drawing.Size(480, 150);
            this.layoutControlGroupEarlyLeave.TextVisible = false;
            // 
            // layoutControlItemEarlyLeave
            // 
            this.layoutControlItemEarlyLeave.Control = this.radioGroupExEarlyLeaveAction;
            this.layoutControlItemEarlyLeave.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEarlyLeave.Name = "layoutControlItemEarlyLeave";
            this.layoutControlItemEarlyLeave.Size = new System.Drawing.Size(460, 130);
            this.layoutControlItemEarlyLeave.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEarlyLeave.TextVisible = false;
            // 
            // xtraTabPageAbsence
            // 
            this.xtraTabPageAbsence.Controls.Add(this.layoutControlAbsence);
            this.xtraTabPageAbsence.Name = "xtraTabPageAbsence";
            this.xtraTabPageAbsence.Padding = new System.Windows.Forms.Padding(10);
            this.xtraTabPageAbsence.Size = new System.Drawing.Size(480, 150);
            this.xtraTabPageAbsence.Text = "￼";
            // 
            // layoutControlAbsence
            // 
            this.layoutControlAbsence.Controls.Add(this.radioGroupExAbsenceAction);
            this.layoutControlAbsence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlAbsence.Location = new System.Drawing.Point(10, 10);
            this.layoutControlAbsence.Name = "layoutControlAbsence";
            this.layoutControlAbsence.Root = this.layoutControlGroupAbsence;
            this.layoutControlAbsence.Size = new System.Drawing.Size(460, 130);
            this.layoutControlAbsence.TabIndex = 22;
            this.layoutControlAbsence.Text = "LayoutControl1";
            // 
            // radioGroupExAbsenceAction
            // 
            this.radioGroupExAbsenceAction.AutoSetMinimumHeight = true;
            this.radioGroupExAbsenceAction.AutoSizeInLayoutControl = true;
            this.radioGroupExAbsenceAction.Location = new System.Drawing.Point(2, 2);
            this.radioGroupExAbsenceAction.Name = "radioGroupExAbsenceAction";
            this.radioGroupExAbsenceAction.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupExAbsenceAction.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupExAbsenceAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupExAbsenceAction.Size = new System.Drawing.Size(456, 8);
            this.radioGroupExAbsenceAction.StyleController = this.layoutControlAbsence;
            this.radioGroupExAbsenceAction.TabIndex = 19;
            // 
            // layoutControlGroupAbsence
            // 
            this.layoutControlGroupAbsence.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupAbsence.GroupBordersVisible = false;
            this.layoutControlGroupAbsence.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAbsenceAction});
            this.layoutControlGroupAbsence.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAbsence.Name = "layoutControlGroupAbsence";
            this.layoutControlGroupAbsence.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupAbsence.Size = new System.Drawing.Size(460, 130);
            this.layoutControlGroupAbsence.TextVisible = false;
            // 
            // layoutControlItemAbsenceAction
            // 
            this.layoutControlItemAbsenceAction.Control = this.radioGroupExAbsenceAction;
            this.layoutControlItemAbsenceAction.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAbsenceAction.Name = "layoutControlItemAbsenceAction";
            this.layoutControlItemAbsenceAction.Size = new System.Drawing.Size(460, 130);
            this.layoutControlItemAbsenceAction.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAbsenceAction.TextVisible = false;
            // 
            // xtraTabPageVacation
            // 
            this.xtraTabPageVacation.Controls.Add(this.layoutControlVacation);
            this.xtraTabPageVacation.Name = "xtraTabPageVacation";
            this.xtraTabPageVacation.Padding = new System.Windows.Forms.Padding(10);
            this.xtraTabPageVacation.Size = new System.Drawing.Size(480, 150);
            this.xtraTabPageVacation.Text = "￼";
            // 
            // layoutControlVacation
            // 
            this.layoutControlVacation.Controls.Add(this.radioGroupExVacationAction);
            this.layoutControlVacation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlVacation.Location = new System.Drawing.Point(10, 10);
            this.layoutControlVacation.Name = "layoutControlVacation";
            this.layoutControlVacation.Root = this.layoutControlGroupVacation;
            this.layoutControlVacation.Size = new System.Drawing.Size(460, 130);
            this.layoutControlVacation.TabIndex = 23;
            this.layoutControlVacation.Text = "LayoutControl1";
            // 
            // radioGroupExVacationAction
            // 
            this.radioGroupExVacationAction.AutoSetMinimumHeight = true;
            this.radioGroupExVacationAction.AutoSizeInLayoutControl = true;
            this.radioGroupExVacationAction.Location = new System.Drawing.Point(2, 2);
            this.radioGroupExVacationAction.Name = "radioGroupExVacationAction";
            this.radioGroupExVacationAction.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupExVacationAction.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupExVacationAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupExVacationAction.Size = new System.Drawing.Size(456, 8);
            this.radioGroupExVacationAction.StyleController = this.layoutControlVacation;
            this.radioGroupExVacationAction.TabIndex = 19;
            // 
            // layoutControlGroupVacation
            // 
            this.layoutControlGroupVacation.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupVacation.GroupBordersVisible = false;
            this.layoutControlGroupVacation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemVacation});
            this.layoutControlGroupVacation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupVacation.Name = "layoutControlGroupVacation";
            this.layoutControlGroupVacation.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupVacation.Size = new System.Drawing.Size(460, 130);
            this.layoutControlGroupVacation.TextVisible = false;
            // 
            // layoutControlItemVacation
            // 
            this.layoutControlItemVacation.Control = this.radioGroupExVacationAction;
            this.layoutControlItemVacation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemVacation.Name = "layoutControlItemVacation";
            this.layoutControlItemVacation.Size = new System.Drawing.Size(460, 130);
            this.layoutControlItemVacation.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemVacation.TextVisible = false;
            // 
            // xtraTabPageDisabilityLeave
            // 
            this.xtraTabPageDisabilityLeave.Controls.Add(this.layoutControlDisabilityLeave);
            this.xtraTabPageDisabilityLeave.Name = "xtraTabPageDisabilityLeave";
            this.xtraTabPageDisabilityLeave.Padding = new System.Windows.Forms.Padding(10);
            this.xtraTabPageDisabilityLeave.Size = new System.Drawing.Size(480, 150);
            this.xtraTabPageDisabilityLeave.Text = "￼";
            // 
            // layoutControlDisabilityLeave
            // 
            this.layoutControlDisabilityLeave.Controls.Add(this.radioGroupExDisabilityLeaveAction);
            this.layoutControlDisabilityLeave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlDisabilityLeave.Location = new System.Drawing.Point(10, 10);
            this.layoutControlDisabilityLeave.Name = "layoutControlDisabilityLeave";
            this.layoutControlDisabilityLeave.Root = this.layoutControlGroupDisabilityLeave;
            this.layoutControlDisabilityLeave.Size = new System.Drawing.Size(460, 130);
            this.layoutControlDisabilityLeave.TabIndex = 24;
            this.layoutControlDisabilityLeave.Text = "LayoutControl1";
            // 
            // radioGroupExDisabilityLeaveAction
            // 
            this.radioGroupExDisabilityLeaveAction.AutoSetMinimumHeight = true;
            this.radioGroupExDisabilityLeaveAction.AutoSizeInLayoutControl = true;
            this.radioGroupExDisabilityLeaveAction.Location = new System.Drawing.Point(2, 2);
            this.radioGroupExDisabilityLeaveAction.Name = "radioGroupExDisabilityLeaveAction";
            this.radioGroupExDisabilityLeaveAction.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupExDisabilityLeaveAction.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupExDisabilityLeaveAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupExDisabilityLeaveAction.Size = new System.Drawing.Size(456, 8);
            this.radioGroupExDisabilityLeaveAction.StyleController = this.layoutControlDisabilityLeave;
            this.radioGroupExDisabilityLeaveAction.TabIndex = 19;
            // 
            // layoutControlGroupDisabilityLeave
            // 
            this.layoutControlGroupDisabilityLeave.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupDisabilityLeave.GroupBordersVisible = false;
            this.layoutControlGroupDisabilityLeave.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDisabilityLeave});
            this.layoutControlGroupDisabilityLeave.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDisabilityLeave.Name = "layoutControlGroupDisabilityLeave";
            this.layoutControlGroupDisabilityLeave.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupDisabilityLeave.Size = new System.Drawing.Size(460, 130);
            this.layoutControlGroupDisabilityLeave.TextVisible = false;
            // 
            // layoutControlItemDisabilityLeave
            // 
            this.layoutControlItemDisabilityLeave.Control = this.radioGroupExDisabilityLeaveAction;
            this.layoutControlItemDisabilityLeave.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDisabilityLeave.Name = "layoutControlItemDisabilityLeave";
            this.layoutControlItemDisabilityLeave.Size = new System.Drawing.Size(460, 130);
            this.layoutControlItemDisabilityLeave.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDisabilityLeave.TextVisible = false;
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.CustomizationFormText = "lcgMain";
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemInterval,
            this.layoutControlItemType,
            this.layoutControlItemSettings,
            this.layoutControlItemAuthorizingPerson,
            this.layoutControlItemComments});
            this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMain.Name = "layoutControlGroupMain";
            this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupMain.Size = new System.Drawing.Size(800, 440);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlItemInterval
            // 
            this.layoutControlItemInterval.Control = this.intervalDateNavigatorInterval;
            this.layoutControlItemInterval.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemInterval.MaxSize = new System.Drawing.Size(0, 203);
            this.layoutControlItemInterval.MinSize = new System.Drawing.Size(104, 203);
            this.layoutControlItemInterval.Name = "layoutControlItemInterval";
            this.layoutControlItemInterval.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItemInterval.Size = new System.Drawing.Size(800, 203);
            this.layoutControlItemInterval.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemInterval.Text = "￼";
            this.layoutControlItemInterval.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemInterval.TextSize = new System.Drawing.Size(11, 13);
            // 
            // layoutControlItemType
            // 
            this.layoutControlItemType.Control = this.radioGroupExType;
            this.layoutControlItemType.CustomizationFormText = "#Type";
            this.layoutControlItemType.Location = new System.Drawing.Point(0, 203);
            this.layoutControlItemType.MinSize = new System.Drawing.Size(99, 40);
            this.layoutControlItemType.Name = "layoutControlItemType";
            this.layoutControlItemType.Size = new System.Drawing.Size(300, 192);
            this.layoutControlItemType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemType.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemType.Text = "￼";
            this.layoutControlItemType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemType.TextSize = new System.Drawing.Size(11, 13);
            // 
            // layoutControlItemSettings
            // 
            this.layoutControlItemSettings.Control = this.xtraTabControlSettings;
            this.layoutControlItemSettings.CustomizationFormText = "lciSettings";
            this.layoutControlItemSettings.Location = new System.Drawing.Point(300, 203);
            this.layoutControlItemSettings.Name = "layoutControlItemSettings";
            this.layoutControlItemSettings.Size = new System.Drawing.Size(500, 192);
            this.layoutControlItemSettings.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 10);
            this.layoutControlItemSettings.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSettings.TextVisible = false;
            // 
            // layoutControlItemAuthorizingPerson
            // 
            this.layoutControlItemAuthorizingPerson.Control = this.textEditAuthorizingPerson;
            this.layoutControlItemAuthorizingPerson.CustomizationFormText = "#AuthorizingPerson";
            this.layoutControlItemAuthorizingPerson.Location = new System.Drawing.Point(0, 395);
            this.layoutControlItemAuthorizingPerson.Name = "layoutControlItemAuthorizingPerson";
            this.layoutControlItemAuthorizingPerson.Size = new System.Drawing.Size(300, 45);
            this.layoutControlItemAuthorizingPerson.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.layoutControlItemAuthorizingPerson.Text = "￼";
            this.layoutControlItemAuthorizingPerson.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemAuthorizingPerson.TextSize = new System.Drawing.Size(11, 13);
            // 
            // layoutControlItemComments
            // 
            this.layoutControlItemComments.Control = this.textEditComments;
            this.layoutControlItemComments.CustomizationFormText = "#Reason";
            this.layoutControlItemComments.Location = new System.Drawing.Point(300, 395);
            this.layoutControlItemComments.Name = "layoutControlItemComments";
            this.layoutControlItemComments.Size = new System.Drawing.Size(500, 45);
            this.layoutControlItemComments.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItemComments.Text = "￼";
            this.layoutControlItemComments.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemComments.TextSize = new System.Drawing.Size(11, 13);
            // 
            // PermissionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.layoutControlMain);
            this.Name = "PermissionEditor";
            this.Size = new System.Drawing.Size(800, 440);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorizingPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalDateNavigatorInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSettings)).EndInit();
            this.xtraTabControlSettings.ResumeLayout(false);
            this.xtraTabPageDelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDelay)).EndInit();
            this.layoutControlDelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExDelayAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).EndInit();
            this.xtraTabPageEarlyLeave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEarlyLeave)).EndInit();
            this.layoutControlEarlyLeave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExEarlyLeaveAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEarlyLeave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEarlyLeave)).EndInit();
            this.xtraTabPageAbsence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAbsence)).EndInit();
            this.layoutControlAbsence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExAbsenceAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAbsence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbsenceAction)).EndInit();
            this.xtraTabPageVacation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlVacation)).EndInit();
            this.layoutControlVacation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExVacationAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVacation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVacation)).EndInit();
            this.xtraTabPageDisabilityLeave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDisabilityLeave)).EndInit();
            this.layoutControlDisabilityLeave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExDisabilityLeaveAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDisabilityLeave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDisabilityLeave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAuthorizingPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComments)).EndInit();
            this.ResumeLayout(false);

        }

        internal DevExpress.XtraLayout.LayoutControl layoutControlMain;
        internal DevExpress.XtraEditors.TextEdit textEditAuthorizingPerson;
        internal IxdaTor.WinForms.RadioGroupEx radioGroupExType;
        internal DevExpress.XtraEditors.TextEdit textEditComments;
        internal IxdaTor.WinForms.IntervalDateNavigator intervalDateNavigatorInterval;
        internal DevExpress.XtraTab.XtraTabControl xtraTabControlSettings;
        internal DevExpress.XtraTab.XtraTabPage xtraTabPageDelay;
        internal DevExpress.XtraLayout.LayoutControl layoutControlDelay;
        internal IxdaTor.WinForms.RadioGroupEx radioGroupExDelayAction;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDelay;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemDelay;
        internal DevExpress.XtraTab.XtraTabPage xtraTabPageEarlyLeave;
        internal DevExpress.XtraLayout.LayoutControl layoutControlEarlyLeave;
        internal IxdaTor.WinForms.RadioGroupEx radioGroupExEarlyLeaveAction;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEarlyLeave;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemEarlyLeave;
        internal DevExpress.XtraTab.XtraTabPage xtraTabPageAbsence;
        internal DevExpress.XtraLayout.LayoutControl layoutControlAbsence;
        internal IxdaTor.WinForms.RadioGroupEx radioGroupExAbsenceAction;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAbsence;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemAbsenceAction;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemInterval;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemType;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemSettings;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemAuthorizingPerson;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemComments;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageVacation;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDisabilityLeave;
        internal DevExpress.XtraLayout.LayoutControl layoutControlVacation;
        internal IxdaTor.WinForms.RadioGroupEx radioGroupExVacationAction;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVacation;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemVacation;
        internal DevExpress.XtraLayout.LayoutControl layoutControlDisabilityLeave;
        internal IxdaTor.WinForms.RadioGroupEx radioGroupExDisabilityLeaveAction;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDisabilityLeave;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemDisabilityLeave;
#endregion
    }
}

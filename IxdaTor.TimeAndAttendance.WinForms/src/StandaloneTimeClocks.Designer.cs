namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class StandaloneTimeClocks
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Private members
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEvents;

        private DevExpress.XtraBars.BarButtonItem barButtonItemCollectEventsFromDevices;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCollectFromDisk;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupManagement;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSyncTime;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSendNames;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAdvanced;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyEmployees;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteEvents;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemManuals;

        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControlMain;
        internal GridStandaloneTimeClocks gridStandaloneTimeClockMachines;
        internal IxdaTor.WinForms.GridViewEx ClsGridBaseGridView1;
        internal GridDeviceEvents gridDeviceEventsEvents;
        internal IxdaTor.WinForms.GridViewEx ClsGridBaseGridView2;
        internal DevExpress.XtraBars.PopupMenu popupMenuManuals;
        private DevExpress.Utils.FlyoutPanel flyoutPanelImportTip;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControlImportTip;
        private DevExpress.XtraLayout.LayoutControl layoutControlImportTip;
        private System.Windows.Forms.PictureBox pictureBoxImportTipIcon;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupImportTip;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImportTipIcon;
        internal DevExpress.XtraEditors.LabelControl labelControlImportTip;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImportTip;
        internal DevExpress.XtraEditors.LabelControl labelControlImportTipTitle;
        private System.Windows.Forms.Timer timerHideImportTip;
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonPageGroupEvents = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemCollectEventsFromDevices = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCollectFromDisk = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImport = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupManagement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemShowInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSyncTime = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSendNames = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupAdvanced = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemCopyEmployees = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteEvents = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemManuals = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuManuals = new DevExpress.XtraBars.PopupMenu(this.components);
            this.splitContainerControlMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridStandaloneTimeClockMachines = new IxdaTor.TimeAndAttendance.WinForms.GridStandaloneTimeClocks();
            this.ClsGridBaseGridView1 = new IxdaTor.WinForms.GridViewEx();
            this.gridDeviceEventsEvents = new IxdaTor.TimeAndAttendance.WinForms.GridDeviceEvents();
            this.ClsGridBaseGridView2 = new IxdaTor.WinForms.GridViewEx();
            this.flyoutPanelImportTip = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControlImportTip = new DevExpress.Utils.FlyoutPanelControl();
            this.layoutControlImportTip = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlImportTip = new DevExpress.XtraEditors.LabelControl();
            this.pictureBoxImportTipIcon = new System.Windows.Forms.PictureBox();
            this.layoutControlGroupImportTip = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemImportTipIcon = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemImportTip = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControlImportTipTitle = new DevExpress.XtraEditors.LabelControl();
            this.timerHideImportTip = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuManuals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).BeginInit();
            this.splitContainerControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStandaloneTimeClockMachines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClsGridBaseGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeviceEventsEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClsGridBaseGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelImportTip)).BeginInit();
            this.flyoutPanelImportTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControlImportTip)).BeginInit();
            this.flyoutPanelControlImportTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlImportTip)).BeginInit();
            this.layoutControlImportTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImportTipIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupImportTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImportTipIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImportTip)).BeginInit();
            this.SuspendLayout();
            // ribbonControlMenu
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemCollectEventsFromDevices,
            this.barButtonItemCollectFromDisk,
            this.barButtonItemImport,
            this.barButtonItemShowInfo,
            this.barButtonItemSyncTime,
            this.barButtonItemSendNames,
            this.barButtonItemCopyEmployees,
            this.barButtonItemDeleteEvents,
            this.barButtonItemManuals});
            this.ribbonControlMenu.MaxItemId = 53;
            this.ribbonControlMenu.Size = new System.Drawing.Size(1144, 117);
            // ribbonPageHome
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupEvents,
            this.ribbonPageGroupManagement,
            this.ribbonPageGroupAdvanced,
            this.ribbonPageGroupHelp});
            // panelMainContainer
            this.panelMainContainer.Location = new System.Drawing.Point(0, 0);
            this.panelMainContainer.Size = new System.Drawing.Size(1144, 561);
            // ribbonPageGroupEvents
            this.ribbonPageGroupEvents.AllowMinimize = false;
            this.ribbonPageGroupEvents.ItemLinks.Add(this.barButtonItemCollectEventsFromDevices);
            this.ribbonPageGroupEvents.ItemLinks.Add(this.barButtonItemCollectFromDisk);
            this.ribbonPageGroupEvents.ItemLinks.Add(this.barButtonItemImport);
            this.ribbonPageGroupEvents.Name = "ribbonPageGroupEvents";
            this.ribbonPageGroupEvents.ShowCaptionButton = false;
            // barButtonItemCollectEventsFromDevices
            this.barButtonItemCollectEventsFromDevices.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Download;
            this.barButtonItemCollectEventsFromDevices.Id = 44;
            this.barButtonItemCollectEventsFromDevices.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Download;
            this.barButtonItemCollectEventsFromDevices.Name = "barButtonItemCollectEventsFromDevices";
            this.barButtonItemCollectEventsFromDevices.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemCollectEventsFromDevices.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCollectEventsFromDevices_ItemClick);
            // barButtonItemCollectFromDisk
            this.barButtonItemCollectFromDisk.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FlashdiskLogo;
            this.barButtonItemCollectFromDisk.Id = 45;
            this.barButtonItemCollectFromDisk.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_FlashdiskLogo;
            this.barButtonItemCollectFromDisk.Name = "barButtonItemCollectFromDisk";
            this.barButtonItemCollectFromDisk.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemCollectFromDisk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCollectFromDisk_ItemClick);
            // barButtonItemImport
            this.barButtonItemImport.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SaveTo;
            this.barButtonItemImport.Id = 46;
            this.barButtonItemImport.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_SaveTo;
            this.barButtonItemImport.Name = "barButtonItemImport";
            this.barButtonItemImport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemImport_ItemClick);
            // ribbonPageGroupManagement
            this.ribbonPageGroupManagement.ItemLinks.Add(this.barButtonItemShowInfo);
            this.ribbonPageGroupManagement.ItemLinks.Add(this.barButtonItemSyncTime);
            this.ribbonPageGroupManagement.ItemLinks.Add(this.barButtonItemSendNames);
            this.ribbonPageGroupManagement.Name = "ribbonPageGroupManagement";
            this.ribbonPageGroupManagement.ShowCaptionButton = false;
            // barButtonItemShowInfo
            this.barButtonItemShowInfo.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Info;
            this.barButtonItemShowInfo.Id = 47;
            this.barButtonItemShowInfo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Alt));
            this.barButtonItemShowInfo.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Info;
            this.barButtonItemShowInfo.Name = "barButtonItemShowInfo";
            this.barButtonItemShowInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemShowInfo_ItemClick);
            // barButtonItemSyncTime
            this.barButtonItemSyncTime.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_HistoryItem;
            this.barButtonItemSyncTime.Id = 48;
            this.barButtonItemSyncTime.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_HistoryItem;
            this.barButtonItemSyncTime.Name = "barButtonItemSyncTime";
            this.barButtonItemSyncTime.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemSyncTime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSyncTime_ItemClick);
            // barButtonItemSendNames
            this.barButtonItemSendNames.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_UserGo;
            this.barButtonItemSendNames.Id = 49;
            this.barButtonItemSendNames.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_UserGo;
            this.barButtonItemSendNames.Name = "barButtonItemSendNames";
            this.barButtonItemSendNames.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemSendNames.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSendNames_ItemClick);
            // ribbonPageGroupAdvanced
            this.ribbonPageGroupAdvanced.ItemLinks.Add(this.barButtonItemCopyEmployees);
            this.ribbonPageGroupAdvanced.ItemLinks.Add(this.barButtonItemDeleteEvents);
            this.ribbonPageGroupAdvanced.Name = "ribbonPageGroupAdvanced";
            this.ribbonPageGroupAdvanced.ShowCaptionButton = false;
            // barButtonItemCopyEmployees
            this.barButtonItemCopyEmployees.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_PublicFix;
            this.barButtonItemCopyEmployees.Id = 50;
            this.barButtonItemCopyEmployees.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_PublicFix;
            this.barButtonItemCopyEmployees.Name = "barButtonItemCopyEmployees";
            this.barButtonItemCopyEmployees.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemCopyEmployees.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCopyEmployees_ItemClick);
            // barButtonItemDeleteEvents
            this.barButtonItemDeleteEvents.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DeleteList2;
            this.barButtonItemDeleteEvents.Id = 51;
            this.barButtonItemDeleteEvents.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_DeleteList2;
            this.barButtonItemDeleteEvents.Name = "barButtonItemDeleteEvents";
            this.barButtonItemDeleteEvents.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemDeleteEvents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDeleteEvents_ItemClick);
            // ribbonPageGroupHelp
            this.ribbonPageGroupHelp.AllowMinimize = false;
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barButtonItemManuals);
            this.ribbonPageGroupHelp.Name = "ribbonPageGroupHelp";
            this.ribbonPageGroupHelp.ShowCaptionButton = false;
            // barButtonItemManuals
            this.barButtonItemManuals.ActAsDropDown = true;
            this.barButtonItemManuals.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemManuals.DropDownControl = this.popupMenuManuals;
            this.barButtonItemManuals.Enabled = false;
            this.barButtonItemManuals.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Reading;
            this.barButtonItemManuals.Id = 52;
            this.barButtonItemManuals.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Reading;
            this.barButtonItemManuals.Name = "barButtonItemManuals";
            // popupMenuManuals
            this.popupMenuManuals.Name = "popupMenuManuals";
            this.popupMenuManuals.Ribbon = this.ribbonControlMenu;
            // splitContainerControlMain
            this.splitContainerControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlMain.Horizontal = false;
            this.splitContainerControlMain.Location = new System.Drawing.Point(0, 117);
            this.splitContainerControlMain.Name = "splitContainerControlMain";
            this.splitContainerControlMain.Panel1.Controls.Add(this.gridStandaloneTimeClockMachines);
            this.splitContainerControlMain.Panel1.MinSize = 100;
            this.splitContainerControlMain.Panel1.Text = "Panel1";
            this.splitContainerControlMain.Panel2.Controls.Add(this.gridDeviceEventsEvents);
            this.splitContainerControlMain.Panel2.MinSize = 100;
            this.splitContainerControlMain.Panel2.Text = "Panel2";
            this.splitContainerControlMain.Size = new System.Drawing.Size(1144, 444);
            this.splitContainerControlMain.SplitterPosition = 168;
            this.splitContainerControlMain.TabIndex = 4;
            // gridStandaloneTimeClockMachines
            this.gridStandaloneTimeClockMachines.AllowReview = false;
            this.gridStandaloneTimeClockMachines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStandaloneTimeClockMachines.Location = new System.Drawing.Point(0, 0);
            this.gridStandaloneTimeClockMachines.MainView = this.ClsGridBaseGridView1;
            this.gridStandaloneTimeClockMachines.Name = "gridStandaloneTimeClockMachines";
            this.gridStandaloneTimeClockMachines.Size = new System.Drawing.Size(1144, 168);
            this.gridStandaloneTimeClockMachines.TabIndex = 2;
            this.gridStandaloneTimeClockMachines.UseDefaultCalcColumnBestWidth = false;
            this.gridStandaloneTimeClockMachines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ClsGridBaseGridView1});
            this.gridStandaloneTimeClockMachines.TypeOfFormUsedForEditingRequired += new IxdaTor.WinForms.TypeEventHandler(this.GridStandaloneTimeClockMachines_TypeOfFormUsedForEditingRequired);
            this.gridStandaloneTimeClockMachines.DataSourceSet += new System.EventHandler(this.GridStandaloneTimeClockMachines_DataSourceSet);
            this.gridStandaloneTimeClockMachines.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.GridStandaloneTimeClockMachines_FocusedRowObjectChanged);
            this.gridStandaloneTimeClockMachines.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GridStandaloneTimeClockMachines_SelectionChanged);
            // ClsGridBaseGridView1
            this.ClsGridBaseGridView1.GridControl = this.gridStandaloneTimeClockMachines;
            this.ClsGridBaseGridView1.Name = "ClsGridBaseGridView1";
            this.ClsGridBaseGridView1.OptionsSelection.MultiSelect = true;
            this.ClsGridBaseGridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.ClsGridBaseGridView1.OptionsView.ColumnAutoWidth = false;
            // gridDeviceEventsEvents
            this.gridDeviceEventsEvents.AllowReview = false;
            this.gridDeviceEventsEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDeviceEventsEvents.Location = new System.Drawing.Point(0, 0);
            this.gridDeviceEventsEvents.MainView = this.ClsGridBaseGridView2;
            this.gridDeviceEventsEvents.MenuManager = this.ribbonControlMenu;
            this.gridDeviceEventsEvents.Name = "gridDeviceEventsEvents";
            this.gridDeviceEventsEvents.Size = new System.Drawing.Size(1144, 271);
            this.gridDeviceEventsEvents.TabIndex = 0;
            this.gridDeviceEventsEvents.UseDefaultCalcColumnBestWidth = false;
            this.gridDeviceEventsEvents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ClsGridBaseGridView2});
            this.gridDeviceEventsEvents.DataSourceSet += new System.EventHandler(this.GridDeviceEventsEvents_DataSourceSet);
            // ClsGridBaseGridView2
            this.ClsGridBaseGridView2.GridControl = this.gridDeviceEventsEvents;
            this.ClsGridBaseGridView2.Name = "ClsGridBaseGridView2";
            // flyoutPanelImportTip
            this.flyoutPanelImportTip.Controls.Add(this.flyoutPanelControlImportTip);
            this.flyoutPanelImportTip.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelImportTip.Name = "flyoutPanelImportTip";
            this.flyoutPanelImportTip.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
            this.flyoutPanelImportTip.Options.CloseOnOuterClick = true;
            this.flyoutPanelImportTip.Size = new System.Drawing.Size(250, 105);
            this.flyoutPanelImportTip.TabIndex = 5;
            // flyoutPanelControlImportTip
            this.flyoutPanelControlImportTip.Controls.Add(this.layoutControlImportTip);
            this.flyoutPanelControlImportTip.Controls.Add(this.labelControlImportTipTitle);
            this.flyoutPanelControlImportTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControlImportTip.FlyoutPanel = this.flyoutPanelImportTip;
            this.flyoutPanelControlImportTip.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControlImportTip.Name = "flyoutPanelControlImportTip";
            this.flyoutPanelControlImportTip.Size = new System.Drawing.Size(250, 105);
            this.flyoutPanelControlImportTip.TabIndex = 0;
            // layoutControlImportTip
            this.layoutControlImportTip.Controls.Add(this.labelControlImportTip);
            this.layoutControlImportTip.Controls.Add(this.pictureBoxImportTipIcon);
            this.layoutControlImportTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlImportTip.Location = new System.Drawing.Point(2, 26);
            this.layoutControlImportTip.Name = "layoutControlImportTip";
            this.layoutControlImportTip.Root = this.layoutControlGroupImportTip;
            this.layoutControlImportTip.Size = new System.Drawing.Size(246, 77);
            this.layoutControlImportTip.TabIndex = 0;
            this.layoutControlImportTip.Text = "layoutControl1";
            // labelControlImportTip
            this.labelControlImportTip.AllowHtmlString = true;
            this.labelControlImportTip.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControlImportTip.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportTip.Location = new System.Drawing.Point(64, 12);
            this.labelControlImportTip.Name = "labelControlImportTip";
            this.labelControlImportTip.Size = new System.Drawing.Size(170, 13);
            this.labelControlImportTip.StyleController = this.layoutControlImportTip;
            this.labelControlImportTip.TabIndex = 6;
            this.labelControlImportTip.Text = "#ImportTip";
            // pictureBoxImportTipIcon
            this.pictureBoxImportTipIcon.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_SaveTo;
            this.pictureBoxImportTipIcon.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxImportTipIcon.MaximumSize = new System.Drawing.Size(40, 40);
            this.pictureBoxImportTipIcon.Name = "pictureBoxImportTipIcon";
            this.pictureBoxImportTipIcon.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxImportTipIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxImportTipIcon.TabIndex = 5;
            this.pictureBoxImportTipIcon.TabStop = false;
            // layoutControlGroupImportTip
            this.layoutControlGroupImportTip.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupImportTip.GroupBordersVisible = false;
            this.layoutControlGroupImportTip.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemImportTipIcon,
            this.layoutControlItemImportTip});
            this.layoutControlGroupImportTip.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupImportTip.Name = "layoutControlGroupImportTip";
            this.layoutControlGroupImportTip.Size = new System.Drawing.Size(246, 77);
            this.layoutControlGroupImportTip.TextVisible = false;
            // layoutControlItemImportTipIcon
            this.layoutControlItemImportTipIcon.Control = this.pictureBoxImportTipIcon;
            this.layoutControlItemImportTipIcon.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemImportTipIcon.Name = "layoutControlItemImportTipIcon";
            this.layoutControlItemImportTipIcon.Size = new System.Drawing.Size(44, 57);
            this.layoutControlItemImportTipIcon.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemImportTipIcon.TextVisible = false;
            // layoutControlItemImportTip
            this.layoutControlItemImportTip.Control = this.labelControlImportTip;
            this.layoutControlItemImportTip.Location = new System.Drawing.Point(44, 0);
            this.layoutControlItemImportTip.Name = "layoutControlItemImportTip";
            this.layoutControlItemImportTip.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.layoutControlItemImportTip.Size = new System.Drawing.Size(182, 57);
            this.layoutControlItemImportTip.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemImportTip.TextVisible = false;
            // labelControlImportTipTitle
            this.labelControlImportTipTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(81)))), ((int)(((byte)(0)))));
            this.labelControlImportTipTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlImportTipTitle.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlImportTipTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlImportTipTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlImportTipTitle.Location = new System.Drawing.Point(2, 2);
            this.labelControlImportTipTitle.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelControlImportTipTitle.Name = "labelControlImportTipTitle";
            this.labelControlImportTipTitle.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.labelControlImportTipTitle.Size = new System.Drawing.Size(246, 24);
            this.labelControlImportTipTitle.StyleController = this.layoutControlImportTip;
            this.labelControlImportTipTitle.TabIndex = 7;
            this.labelControlImportTipTitle.Text = "#ImportTipTitle";
            // timerHideImportTip
            this.timerHideImportTip.Interval = 15000;
            this.timerHideImportTip.Tick += new System.EventHandler(this.TimerHideImportTip_Tick);
            // StandaloneTimeClocks
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1264, 561);
            this.Controls.Add(this.flyoutPanelImportTip);
            this.Controls.Add(this.splitContainerControlMain);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "StandaloneTimeClocks";
            this.ObjectCreated += new System.EventHandler<IxdaTor.TimeAndAttendance.WinForms.DataItemEventArgs>(this.StandaloneTimeClocks_ObjectCreated);
            this.Deactivate += new System.EventHandler(this.Me_Deactivate);
            this.Controls.SetChildIndex(this.panelMainContainer, 0);
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.splitContainerControlMain, 0);
            this.Controls.SetChildIndex(this.flyoutPanelImportTip, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuManuals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).EndInit();
            this.splitContainerControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStandaloneTimeClockMachines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClsGridBaseGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeviceEventsEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClsGridBaseGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelImportTip)).EndInit();
            this.flyoutPanelImportTip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControlImportTip)).EndInit();
            this.flyoutPanelControlImportTip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlImportTip)).EndInit();
            this.layoutControlImportTip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImportTipIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupImportTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImportTipIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImportTip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class DirectQuery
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectQuery));
            this.dockManagerDocker = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.barManagerBars = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbar = new DevExpress.XtraBars.Bar();
            this.barButtonItemExecute = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBack = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemForward = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuPrint = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInnerPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDatabaseStructure = new DevExpress.XtraBars.BarButtonItem();
            this.barStatusBar = new DevExpress.XtraBars.Bar();
            this.barStaticItemCount = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockPanelHelp = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainerHelp = new DevExpress.XtraBars.Docking.ControlContainer();
            this.helpViewerHelp = new IxdaTor.WinForms.HelpViewer();
            this.splitContainerControlMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.richEditExQuery = new IxdaTor.WinForms.RichEditEx();
            this.directQueryGridResult = new DirectQueryGrid();
            this.GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerDocker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerBars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPrint)).BeginInit();
            this.dockPanelHelp.SuspendLayout();
            this.controlContainerHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).BeginInit();
            this.splitContainerControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.directQueryGridResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManagerDocker
            // 
            this.dockManagerDocker.DockingOptions.FloatOnDblClick = false;
            this.dockManagerDocker.DockingOptions.HideImmediatelyOnAutoHide = true;
            this.dockManagerDocker.DockingOptions.ShowCloseButton = false;
            this.dockManagerDocker.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.Standard;
            this.dockManagerDocker.Form = this;
            this.dockManagerDocker.MenuManager = this.barManagerBars;
            this.dockManagerDocker.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelHelp});
            this.dockManagerDocker.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // barManagerBars
            // 
            this.barManagerBars.AllowCustomization = false;
            this.barManagerBars.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbar,
            this.barStatusBar});
            this.barManagerBars.DockControls.Add(this.barDockControlTop);
            this.barManagerBars.DockControls.Add(this.barDockControlBottom);
            this.barManagerBars.DockControls.Add(this.barDockControlLeft);
            this.barManagerBars.DockControls.Add(this.barDockControlRight);
            this.barManagerBars.DockManager = this.dockManagerDocker;
            this.barManagerBars.Form = this;
            this.barManagerBars.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemDatabaseStructure,
            this.barButtonItemExecute,
            this.barStaticItemCount,
            this.barButtonItemCopy,
            this.barButtonItemPrint,
            this.barButtonItemSave,
            this.barButtonItemPreview,
            this.barButtonItemBack,
            this.barButtonItemForward,
            this.barButtonItemInnerPrint});
            this.barManagerBars.MaxItemId = 12;
            this.barManagerBars.StatusBar = this.barStatusBar;
            // 
            // barToolbar
            // 
            this.barToolbar.BarName = "Tools";
            this.barToolbar.DockCol = 0;
            this.barToolbar.DockRow = 0;
            this.barToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExecute),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemBack, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemForward),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDatabaseStructure, true)});
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.OptionsBar.DisableClose = true;
            this.barToolbar.OptionsBar.DisableCustomization = true;
            this.barToolbar.OptionsBar.DrawBorder = false;
            this.barToolbar.OptionsBar.DrawDragBorder = false;
            this.barToolbar.OptionsBar.UseWholeRow = true;
            this.barToolbar.Text = "Tools";
            // 
            // barButtonItemExecute
            // 
            this.barButtonItemExecute.Enabled = false;
            this.barButtonItemExecute.Glyph = Properties.Resources.Bitmap16x16_NextGreen;
            this.barButtonItemExecute.Id = 2;
            this.barButtonItemExecute.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.barButtonItemExecute.Name = "barButtonItemExecute";
            this.barButtonItemExecute.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemExecute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemExecute_ItemClick);
            // 
            // barButtonItemBack
            // 
            this.barButtonItemBack.Enabled = false;
            this.barButtonItemBack.Glyph = Properties.Resources.Bitmap16x16_Prev;
            this.barButtonItemBack.Id = 9;
            this.barButtonItemBack.Name = "barButtonItemBack";
            this.barButtonItemBack.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemHistory_ItemClick);
            // 
            // barButtonItemForward
            // 
            this.barButtonItemForward.Enabled = false;
            this.barButtonItemForward.Glyph = Properties.Resources.Bitmap16x16_NextBlue;
            this.barButtonItemForward.Id = 10;
            this.barButtonItemForward.Name = "barButtonItemForward";
            this.barButtonItemForward.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemForward.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemHistory_ItemClick);
            // 
            // barButtonItemCopy
            // 
            this.barButtonItemCopy.Glyph = Properties.Resources.Bitmap16x16_Copy;
            this.barButtonItemCopy.Id = 5;
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCopy_ItemClick);
            // 
            // barButtonItemPrint
            // 
            this.barButtonItemPrint.ActAsDropDown = true;
            this.barButtonItemPrint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemPrint.DropDownControl = this.popupMenuPrint;
            this.barButtonItemPrint.Glyph = Properties.Resources.Bitmap16x16_Print;
            this.barButtonItemPrint.Id = 6;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemPrint_ItemClick);
            // 
            // popupMenuPrint
            // 
            this.popupMenuPrint.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInnerPrint)});
            this.popupMenuPrint.Manager = this.barManagerBars;
            this.popupMenuPrint.Name = "popupMenuPrint";
            // 
            // barButtonItemPreview
            // 
            this.barButtonItemPreview.Caption = "￼";
            this.barButtonItemPreview.Glyph = Properties.Resources.Bitmap16x16_Preview;
            this.barButtonItemPreview.Id = 8;
            this.barButtonItemPreview.Name = "barButtonItemPreview";
            this.barButtonItemPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemPreview_ItemClick);
            // 
            // barButtonItemInnerPrint
            // 
            this.barButtonItemInnerPrint.Caption = "￼";
            this.barButtonItemInnerPrint.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemInnerPrint.Glyph")));
            this.barButtonItemInnerPrint.Id = 11;
            this.barButtonItemInnerPrint.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemInnerPrint.LargeGlyph")));
            this.barButtonItemInnerPrint.Name = "barButtonItemInnerPrint";
            this.barButtonItemInnerPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemPrint_ItemClick);
            // 
            // barButtonItemSave
            // 
            this.barButtonItemSave.Glyph = Properties.Resources.Bitmap16x16_Save;
            this.barButtonItemSave.Id = 7;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSave_ItemClick);
            // 
            // barButtonItemDatabaseStructure
            // 
            this.barButtonItemDatabaseStructure.Glyph = Properties.Resources.Bitmap16x16_TableMultiple;
            this.barButtonItemDatabaseStructure.Id = 1;
            this.barButtonItemDatabaseStructure.Name = "barButtonItemDatabaseStructure";
            this.barButtonItemDatabaseStructure.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemDatabaseStructure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDatabaseStructure_ItemClick);
            // 
            // barStatusBar
            // 
            this.barStatusBar.BarName = "Status bar";
            this.barStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatusBar.DockCol = 0;
            this.barStatusBar.DockRow = 0;
            this.barStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barStaticItemCount, "", false, false, true, 0)});
            this.barStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.barStatusBar.OptionsBar.DrawDragBorder = false;
            this.barStatusBar.OptionsBar.UseWholeRow = true;
            this.barStatusBar.Text = "Status bar";
            // 
            // barStaticItemCount
            // 
            this.barStaticItemCount.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItemCount.Glyph = Properties.Resources.Bitmap16x16_Summary;
            this.barStaticItemCount.Id = 3;
            this.barStaticItemCount.Name = "barStaticItemCount";
            this.barStaticItemCount.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barStaticItemCount.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(784, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 534);
            this.barDockControlBottom.Size = new System.Drawing.Size(784, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 503);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(784, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 503);
            // 
            // dockPanelHelp
            // 
            this.dockPanelHelp.Controls.Add(this.controlContainerHelp);
            this.dockPanelHelp.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelHelp.ID = new System.Guid("0b4f6add-46f6-420c-bbc1-750a88f1258a");
            this.dockPanelHelp.Location = new System.Drawing.Point(0, 31);
            this.dockPanelHelp.Name = "dockPanelHelp";
            this.dockPanelHelp.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanelHelp.Size = new System.Drawing.Size(200, 503);
            // 
            // controlContainerHelp
            // 
            this.controlContainerHelp.Controls.Add(this.helpViewerHelp);
            this.controlContainerHelp.Location = new System.Drawing.Point(4, 23);
            this.controlContainerHelp.Name = "controlContainerHelp";
            this.controlContainerHelp.Size = new System.Drawing.Size(192, 476);
            this.controlContainerHelp.TabIndex = 0;
            // 
            // helpViewerHelp
            // 
            this.helpViewerHelp.ActiveViewPadding = new System.Windows.Forms.Padding(10, 0, 8, 4);
            this.helpViewerHelp.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.helpViewerHelp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.helpViewerHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpViewerHelp.EnableToolTips = true;
            this.helpViewerHelp.Location = new System.Drawing.Point(0, 0);
            this.helpViewerHelp.MaxAllowedImagesPixels = ((ulong)(0ul));
            this.helpViewerHelp.MenuManager = this.barManagerBars;
            this.helpViewerHelp.Name = "helpViewerHelp";
            this.helpViewerHelp.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.helpViewerHelp.ReadOnly = true;
            this.helpViewerHelp.ShowCaretInReadOnly = false;
            this.helpViewerHelp.Size = new System.Drawing.Size(192, 476);
            this.helpViewerHelp.TabIndex = 5;
            this.helpViewerHelp.TabStop = false;
            this.helpViewerHelp.Views.SimpleView.Padding = new System.Windows.Forms.Padding(10, 0, 8, 4);
            // 
            // splitContainerControlMain
            // 
            this.splitContainerControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlMain.Horizontal = false;
            this.splitContainerControlMain.Location = new System.Drawing.Point(200, 31);
            this.splitContainerControlMain.Name = "splitContainerControlMain";
            this.splitContainerControlMain.Panel1.Controls.Add(this.richEditExQuery);
            this.splitContainerControlMain.Panel1.MinSize = 50;
            this.splitContainerControlMain.Panel1.Text = "Panel1";
            this.splitContainerControlMain.Panel2.Controls.Add(this.directQueryGridResult);
            this.splitContainerControlMain.Panel2.MinSize = 50;
            this.splitContainerControlMain.Panel2.Text = "Panel2";
            this.splitContainerControlMain.Size = new System.Drawing.Size(584, 503);
            this.splitContainerControlMain.SplitterPosition = 103;
            this.splitContainerControlMain.TabIndex = 6;
            // 
            // richEditExQuery
            // 
            this.richEditExQuery.ActiveViewPadding = new System.Windows.Forms.Padding(15, 4, 4, 0);
            this.richEditExQuery.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditExQuery.Appearance.Text.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richEditExQuery.Appearance.Text.Options.UseFont = true;
            this.richEditExQuery.DisplayOnly = false;
            this.richEditExQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditExQuery.EnableToolTips = true;
            this.richEditExQuery.Location = new System.Drawing.Point(0, 0);
            this.richEditExQuery.MaxAllowedImagesPixels = ((ulong)(0ul));
            this.richEditExQuery.MenuManager = this.barManagerBars;
            this.richEditExQuery.Name = "richEditExQuery";
            this.richEditExQuery.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditExQuery.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditExQuery.Size = new System.Drawing.Size(584, 103);
            this.richEditExQuery.TabIndex = 1;
            this.richEditExQuery.TextChanged += new System.EventHandler(this.RichEditExQuery_TextChanged);
            // 
            // directQueryGridResult
            // 
            this.directQueryGridResult.AutoBestFitColumns = false;
            this.directQueryGridResult.AutoShowHorizontalScrollBar = false;
            this.directQueryGridResult.Data = null;
            this.directQueryGridResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.directQueryGridResult.InitialSortOrder = DevExpress.Data.ColumnSortOrder.None;
            this.directQueryGridResult.Location = new System.Drawing.Point(0, 0);
            this.directQueryGridResult.MainView = this.GridViewEx1;
            this.directQueryGridResult.MenuManager = this.barManagerBars;
            this.directQueryGridResult.Name = "directQueryGridResult";
            this.directQueryGridResult.Size = new System.Drawing.Size(584, 395);
            this.directQueryGridResult.TabIndex = 0;
            this.directQueryGridResult.UseDefaultCalcColumnBestWidth = false;
            this.directQueryGridResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx1});
            this.directQueryGridResult.DataSourceSet += new System.EventHandler(this.DirectQueryGridResult_DataSourceSet);
            // 
            // GridViewEx1
            // 
            this.GridViewEx1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.GridViewEx1.GridControl = this.directQueryGridResult;
            this.GridViewEx1.Name = "GridViewEx1";
            this.GridViewEx1.OptionsView.BestFitMaxRowCount = 100;
            // 
            // DirectQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.splitContainerControlMain);
            this.Controls.Add(this.dockPanelHelp);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "DirectQuery";
            this.ScaleRelativeToScreen = new System.Drawing.SizeF(0.85F, 0.85F);
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerDocker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerBars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPrint)).EndInit();
            this.dockPanelHelp.ResumeLayout(false);
            this.controlContainerHelp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).EndInit();
            this.splitContainerControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.directQueryGridResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        internal DevExpress.XtraBars.Docking.DockManager dockManagerDocker;
        internal DevExpress.XtraBars.BarManager barManagerBars;
        internal DevExpress.XtraBars.Bar barToolbar;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemExecute;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemBack;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemForward;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        internal DevExpress.XtraBars.PopupMenu popupMenuPrint;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemPreview;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemDatabaseStructure;
        internal DevExpress.XtraBars.Bar barStatusBar;
        internal DevExpress.XtraBars.BarStaticItem barStaticItemCount;
        internal DevExpress.XtraBars.BarDockControl barDockControlTop;
        internal DevExpress.XtraBars.BarDockControl barDockControlBottom;
        internal DevExpress.XtraBars.BarDockControl barDockControlLeft;
        internal DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelHelp;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainerHelp;
        internal IxdaTor.WinForms.HelpViewer helpViewerHelp;
        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControlMain;
        internal IxdaTor.WinForms.RichEditEx richEditExQuery;
        internal DirectQueryGrid directQueryGridResult;
        internal IxdaTor.WinForms.GridViewEx GridViewEx1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInnerPrint;
    }
}

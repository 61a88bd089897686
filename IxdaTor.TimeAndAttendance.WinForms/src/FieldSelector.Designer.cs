namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class FieldSelector
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        internal DevExpress.XtraEditors.LabelControl labelControlDestination;
        internal DevExpress.XtraEditors.ImageListBoxControl listBoxControlDestination;
        internal DevExpress.XtraLayout.LayoutControl layoutControlSelect;
        internal IxdaTor.WinForms.ButtonEx buttonExRemoveAll;
        internal IxdaTor.WinForms.ButtonEx buttonExAdd;
        internal IxdaTor.WinForms.ButtonEx buttonExAddAll;
        internal IxdaTor.WinForms.ButtonEx buttonExRemove;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSelect;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddAll;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemAdd;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemRemove;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemRemoveAll;
        internal DevExpress.XtraLayout.LayoutControl layoutControlOrder;
        internal IxdaTor.WinForms.ButtonEx buttonExMoveUp;
        internal IxdaTor.WinForms.ButtonEx buttonExMoveDown;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOrder;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemMoveDown;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemMoveUp;
        internal DevExpress.XtraEditors.LabelControl labelControlSource;
        internal DevExpress.XtraEditors.ImageListBoxControl listBoxControlSource;
        private DevExpress.XtraBars.PopupMenu popupMenuFieldSettings;
        private DevExpress.XtraBars.BarStaticItem barStaticItemFieldName;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItemChart;
        private DevExpress.XtraBars.BarManager barManagerMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItemExtendedWidth;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelControlDestination = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControlDestination = new DevExpress.XtraEditors.ImageListBoxControl();
            this.layoutControlSelect = new DevExpress.XtraLayout.LayoutControl();
            this.buttonExRemoveAll = new IxdaTor.WinForms.ButtonEx();
            this.buttonExAdd = new IxdaTor.WinForms.ButtonEx();
            this.buttonExAddAll = new IxdaTor.WinForms.ButtonEx();
            this.buttonExRemove = new IxdaTor.WinForms.ButtonEx();
            this.layoutControlGroupSelect = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAddAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRemoveAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRemove = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlOrder = new DevExpress.XtraLayout.LayoutControl();
            this.buttonExMoveUp = new IxdaTor.WinForms.ButtonEx();
            this.buttonExMoveDown = new IxdaTor.WinForms.ButtonEx();
            this.layoutControlGroupOrder = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMoveDown = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMoveUp = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControlSource = new DevExpress.XtraEditors.ImageListBoxControl();
            this.popupMenuFieldSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barStaticItemFieldName = new DevExpress.XtraBars.BarStaticItem();
            this.barToggleSwitchItemChart = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.barToggleSwitchItemExtendedWidth = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSelect)).BeginInit();
            this.layoutControlSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemoveAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOrder)).BeginInit();
            this.layoutControlOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMoveDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMoveUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFieldSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanelMain.Controls.Add(this.labelControlDestination, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.listBoxControlDestination, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.layoutControlSelect, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.layoutControlOrder, 3, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelControlSource, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.listBoxControlSource, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(400, 200);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // labelControlDestination
            // 
            this.labelControlDestination.Location = new System.Drawing.Point(203, 3);
            this.labelControlDestination.Name = "labelControlDestination";
            this.labelControlDestination.Size = new System.Drawing.Size(62, 13);
            this.labelControlDestination.TabIndex = 7;
            this.labelControlDestination.Text = "#Destination";
            // 
            // listBoxControlDestination
            // 
            this.listBoxControlDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlDestination.Location = new System.Drawing.Point(203, 23);
            this.listBoxControlDestination.Name = "listBoxControlDestination";
            this.listBoxControlDestination.Size = new System.Drawing.Size(149, 174);
            this.listBoxControlDestination.TabIndex = 2;
            this.listBoxControlDestination.SelectedIndexChanged += new System.EventHandler(this.ListBoxControlDestination_SelectedIndexChanged);
            this.listBoxControlDestination.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListBoxControlDestination_MouseDoubleClick);
            this.listBoxControlDestination.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListBoxControlDestination_MouseDown);
            // 
            // layoutControlSelect
            // 
            this.layoutControlSelect.Controls.Add(this.buttonExRemoveAll);
            this.layoutControlSelect.Controls.Add(this.buttonExAdd);
            this.layoutControlSelect.Controls.Add(this.buttonExAddAll);
            this.layoutControlSelect.Controls.Add(this.buttonExRemove);
            this.layoutControlSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlSelect.Location = new System.Drawing.Point(158, 23);
            this.layoutControlSelect.Name = "layoutControlSelect";
            this.layoutControlSelect.Root = this.layoutControlGroupSelect;
            this.layoutControlSelect.Size = new System.Drawing.Size(39, 174);
            this.layoutControlSelect.TabIndex = 3;
            this.layoutControlSelect.Text = "LayoutControl1";
            // 
            // buttonExRemoveAll
            // 
            this.buttonExRemoveAll.AllowFocus = false;
            this.buttonExRemoveAll.Enabled = false;
            this.buttonExRemoveAll.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DoublePrev;
            this.buttonExRemoveAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonExRemoveAll.ImageToTextIndent = 10;
            this.buttonExRemoveAll.Location = new System.Drawing.Point(2, 110);
            this.buttonExRemoveAll.Name = "buttonExRemoveAll";
            this.buttonExRemoveAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExRemoveAll.Size = new System.Drawing.Size(35, 22);
            this.buttonExRemoveAll.StyleController = this.layoutControlSelect;
            this.buttonExRemoveAll.TabIndex = 7;
            this.buttonExRemoveAll.Click += new System.EventHandler(this.ButtonExRemoveAll_Click);
            // 
            // buttonExAdd
            // 
            this.buttonExAdd.AllowFocus = false;
            this.buttonExAdd.Enabled = false;
            this.buttonExAdd.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NextBlue;
            this.buttonExAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonExAdd.ImageToTextIndent = 10;
            this.buttonExAdd.Location = new System.Drawing.Point(2, 2);
            this.buttonExAdd.Name = "buttonExAdd";
            this.buttonExAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExAdd.Size = new System.Drawing.Size(35, 22);
            this.buttonExAdd.StyleController = this.layoutControlSelect;
            this.buttonExAdd.TabIndex = 6;
            this.buttonExAdd.Click += new System.EventHandler(this.ButtonExAdd_Click);
            // 
            // buttonExAddAll
            // 
            this.buttonExAddAll.AllowFocus = false;
            this.buttonExAddAll.Enabled = false;
            this.buttonExAddAll.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DoubleNext;
            this.buttonExAddAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonExAddAll.ImageToTextIndent = 10;
            this.buttonExAddAll.Location = new System.Drawing.Point(2, 79);
            this.buttonExAddAll.Name = "buttonExAddAll";
            this.buttonExAddAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExAddAll.Size = new System.Drawing.Size(35, 22);
            this.buttonExAddAll.StyleController = this.layoutControlSelect;
            this.buttonExAddAll.TabIndex = 5;
            this.buttonExAddAll.Click += new System.EventHandler(this.ButtonExAddAll_Click);
            // 
            // buttonExRemove
            // 
            this.buttonExRemove.AllowFocus = false;
            this.buttonExRemove.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonExRemove.Appearance.Options.UseBackColor = true;
            this.buttonExRemove.Enabled = false;
            this.buttonExRemove.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Prev;
            this.buttonExRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonExRemove.ImageToTextIndent = 10;
            this.buttonExRemove.Location = new System.Drawing.Point(2, 33);
            this.buttonExRemove.Name = "buttonExRemove";
            this.buttonExRemove.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExRemove.Size = new System.Drawing.Size(35, 22);
            this.buttonExRemove.StyleController = this.layoutControlSelect;
            this.buttonExRemove.TabIndex = 5;
            this.buttonExRemove.Click += new System.EventHandler(this.ButtonExRemove_Click);
            // 
            // layoutControlGroupSelect
            // 
            this.layoutControlGroupSelect.CustomizationFormText = "lcgSelect";
            this.layoutControlGroupSelect.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupSelect.GroupBordersVisible = false;
            this.layoutControlGroupSelect.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAddAll,
            this.layoutControlItemRemoveAll,
            this.layoutControlItemAdd,
            this.layoutControlItemRemove});
            this.layoutControlGroupSelect.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSelect.Name = "layoutControlGroupSelect";
            this.layoutControlGroupSelect.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupSelect.Size = new System.Drawing.Size(39, 174);
            this.layoutControlGroupSelect.TextVisible = false;
            // 
            // layoutControlItemAddAll
            // 
            this.layoutControlItemAddAll.Control = this.buttonExAddAll;
            this.layoutControlItemAddAll.CustomizationFormText = "lciAddAll";
            this.layoutControlItemAddAll.Location = new System.Drawing.Point(0, 77);
            this.layoutControlItemAddAll.Name = "layoutControlItemAddAll";
            this.layoutControlItemAddAll.Size = new System.Drawing.Size(39, 31);
            this.layoutControlItemAddAll.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.layoutControlItemAddAll.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAddAll.TextVisible = false;
            // 
            // layoutControlItemRemoveAll
            // 
            this.layoutControlItemRemoveAll.Control = this.buttonExRemoveAll;
            this.layoutControlItemRemoveAll.CustomizationFormText = "lciRemoveAll";
            this.layoutControlItemRemoveAll.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItemRemoveAll.Name = "layoutControlItemRemoveAll";
            this.layoutControlItemRemoveAll.Size = new System.Drawing.Size(39, 66);
            this.layoutControlItemRemoveAll.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRemoveAll.TextVisible = false;
            // 
            // layoutControlItemAdd
            // 
            this.layoutControlItemAdd.Control = this.buttonExAdd;
            this.layoutControlItemAdd.CustomizationFormText = "lciAdd";
            this.layoutControlItemAdd.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAdd.Name = "layoutControlItemAdd";
            this.layoutControlItemAdd.Size = new System.Drawing.Size(39, 31);
            this.layoutControlItemAdd.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.layoutControlItemAdd.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAdd.TextVisible = false;
            // 
            // layoutControlItemRemove
            // 
            this.layoutControlItemRemove.Control = this.buttonExRemove;
            this.layoutControlItemRemove.CustomizationFormText = "lciRemove";
            this.layoutControlItemRemove.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItemRemove.Name = "layoutControlItemRemove";
            this.layoutControlItemRemove.Size = new System.Drawing.Size(39, 46);
            this.layoutControlItemRemove.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            this.layoutControlItemRemove.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRemove.TextVisible = false;
            // 
            // layoutControlOrder
            // 
            this.layoutControlOrder.Controls.Add(this.buttonExMoveUp);
            this.layoutControlOrder.Controls.Add(this.buttonExMoveDown);
            this.layoutControlOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlOrder.Location = new System.Drawing.Point(358, 23);
            this.layoutControlOrder.Name = "layoutControlOrder";
            this.layoutControlOrder.Root = this.layoutControlGroupOrder;
            this.layoutControlOrder.Size = new System.Drawing.Size(39, 174);
            this.layoutControlOrder.TabIndex = 4;
            this.layoutControlOrder.Text = "LayoutControl1";
            // 
            // buttonExMoveUp
            // 
            this.buttonExMoveUp.AllowFocus = false;
            this.buttonExMoveUp.Enabled = false;
            this.buttonExMoveUp.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MoveUp;
            this.buttonExMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonExMoveUp.ImageToTextIndent = 10;
            this.buttonExMoveUp.Location = new System.Drawing.Point(2, 2);
            this.buttonExMoveUp.Name = "buttonExMoveUp";
            this.buttonExMoveUp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExMoveUp.Size = new System.Drawing.Size(35, 22);
            this.buttonExMoveUp.StyleController = this.layoutControlOrder;
            this.buttonExMoveUp.TabIndex = 6;
            this.buttonExMoveUp.Click += new System.EventHandler(this.ButtonExMove_Click);
            // 
            // buttonExMoveDown
            // 
            this.buttonExMoveDown.AllowFocus = false;
            this.buttonExMoveDown.Enabled = false;
            this.buttonExMoveDown.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MoveDown;
            this.buttonExMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonExMoveDown.ImageToTextIndent = 10;
            this.buttonExMoveDown.Location = new System.Drawing.Point(2, 33);
            this.buttonExMoveDown.Name = "buttonExMoveDown";
            this.buttonExMoveDown.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExMoveDown.Size = new System.Drawing.Size(35, 22);
            this.buttonExMoveDown.StyleController = this.layoutControlOrder;
            this.buttonExMoveDown.TabIndex = 5;
            this.buttonExMoveDown.Click += new System.EventHandler(this.ButtonExMove_Click);
            // 
            // layoutControlGroupOrder
            // 
            this.layoutControlGroupOrder.CustomizationFormText = "lcgOrder";
            this.layoutControlGroupOrder.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupOrder.GroupBordersVisible = false;
            this.layoutControlGroupOrder.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMoveDown,
            this.layoutControlItemMoveUp});
            this.layoutControlGroupOrder.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupOrder.Name = "layoutControlGroupOrder";
            this.layoutControlGroupOrder.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupOrder.Size = new System.Drawing.Size(39, 174);
            this.layoutControlGroupOrder.TextVisible = false;
            // 
            // layoutControlItemMoveDown
            // 
            this.layoutControlItemMoveDown.Control = this.buttonExMoveDown;
            this.layoutControlItemMoveDown.CustomizationFormText = "lciMoveDown";
            this.layoutControlItemMoveDown.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItemMoveDown.Name = "layoutControlItemMoveDown";
            this.layoutControlItemMoveDown.Size = new System.Drawing.Size(39, 143);
            this.layoutControlItemMoveDown.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            this.layoutControlItemMoveDown.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMoveDown.TextVisible = false;
            // 
            // layoutControlItemMoveUp
            // 
            this.layoutControlItemMoveUp.Control = this.buttonExMoveUp;
            this.layoutControlItemMoveUp.CustomizationFormText = "lciMoveUp";
            this.layoutControlItemMoveUp.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMoveUp.Name = "layoutControlItemMoveUp";
            this.layoutControlItemMoveUp.Size = new System.Drawing.Size(39, 31);
            this.layoutControlItemMoveUp.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.layoutControlItemMoveUp.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMoveUp.TextVisible = false;
            // 
            // labelControlSource
            // 
            this.labelControlSource.Location = new System.Drawing.Point(3, 3);
            this.labelControlSource.Name = "labelControlSource";
            this.labelControlSource.Size = new System.Drawing.Size(41, 13);
            this.labelControlSource.TabIndex = 6;
            this.labelControlSource.Text = "#Source";
            // 
            // listBoxControlSource
            // 
            this.listBoxControlSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlSource.Location = new System.Drawing.Point(3, 23);
            this.listBoxControlSource.Name = "listBoxControlSource";
            this.listBoxControlSource.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.listBoxControlSource.Size = new System.Drawing.Size(149, 174);
            this.listBoxControlSource.TabIndex = 5;
            this.listBoxControlSource.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListBoxControlSource_MouseDoubleClick);
            // 
            // popupMenuFieldSettings
            // 
            this.popupMenuFieldSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemFieldName),
            new DevExpress.XtraBars.LinkPersistInfo(this.barToggleSwitchItemChart, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barToggleSwitchItemExtendedWidth)});
            this.popupMenuFieldSettings.Manager = this.barManagerMain;
            this.popupMenuFieldSettings.Name = "popupMenuFieldSettings";
            this.popupMenuFieldSettings.CloseUp += new System.EventHandler(this.PopupMenuFieldSettings_CloseUp);
            this.popupMenuFieldSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.PopupMenuFieldSettings_BeforePopup);
            // 
            // barStaticItemFieldName
            // 
            this.barStaticItemFieldName.Caption = "barStaticItemFieldName";
            this.barStaticItemFieldName.Id = 0;
            this.barStaticItemFieldName.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItemFieldName.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barStaticItemFieldName.Name = "barStaticItemFieldName";
            this.barStaticItemFieldName.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barToggleSwitchItemChart
            // 
            this.barToggleSwitchItemChart.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_BarChart;
            this.barToggleSwitchItemChart.Id = 1;
            this.barToggleSwitchItemChart.Name = "barToggleSwitchItemChart";
            this.barToggleSwitchItemChart.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarToggleSwitchItem_CheckedChanged);
            // 
            // barToggleSwitchItemExtendedWidth
            // 
            this.barToggleSwitchItemExtendedWidth.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Stretch;
            this.barToggleSwitchItemExtendedWidth.Id = 3;
            this.barToggleSwitchItemExtendedWidth.Name = "barToggleSwitchItemExtendedWidth";
            this.barToggleSwitchItemExtendedWidth.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarToggleSwitchItem_CheckedChanged);
            // 
            // barManagerMain
            // 
            this.barManagerMain.DockControls.Add(this.barDockControlTop);
            this.barManagerMain.DockControls.Add(this.barDockControlBottom);
            this.barManagerMain.DockControls.Add(this.barDockControlLeft);
            this.barManagerMain.DockControls.Add(this.barDockControlRight);
            this.barManagerMain.Form = this;
            this.barManagerMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItemFieldName,
            this.barToggleSwitchItemChart,
            this.barCheckItem1,
            this.barToggleSwitchItemExtendedWidth,
            this.barCheckItem2});
            this.barManagerMain.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 200);
            this.barDockControlBottom.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 200);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(400, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 200);
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItemExtraLarge";
            this.barCheckItem1.Id = 2;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = "barCheckItem2";
            this.barCheckItem2.Id = 4;
            this.barCheckItem2.Name = "barCheckItem2";
            // 
            // FieldSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FieldSelector";
            this.Size = new System.Drawing.Size(400, 200);
            this.Load += new System.EventHandler(this.Me_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSelect)).EndInit();
            this.layoutControlSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemoveAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOrder)).EndInit();
            this.layoutControlOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMoveDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMoveUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFieldSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

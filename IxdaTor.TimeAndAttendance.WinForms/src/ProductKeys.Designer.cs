namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class ProductKeys
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridExProductKeys = new IxdaTor.WinForms.GridEx();
            this.gridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            this.textEditPart1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControlInstructions = new DevExpress.XtraEditors.LabelControl();
            this.textEditPart3 = new DevExpress.XtraEditors.TextEdit();
            this.textEditPart0 = new DevExpress.XtraEditors.TextEdit();
            this.textEditPart2 = new DevExpress.XtraEditors.TextEdit();
            this.buttonExAdd = new IxdaTor.WinForms.ButtonEx();
            this.textEditPart4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControlWarning = new DevExpress.XtraEditors.LabelControl();
            this.textEditPart5 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemProductKeys = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemInstructions = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemWarning = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPart0 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPart1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPart2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPart3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPart4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPart5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControlEmployees = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItemEmployees = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridExProductKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProductKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInstructions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployees)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.labelControlEmployees);
            this.layoutControlMain.Controls.Add(this.gridExProductKeys);
            this.layoutControlMain.Controls.Add(this.labelControlInstructions);
            this.layoutControlMain.Controls.Add(this.labelControlWarning);
            this.layoutControlMain.Controls.Add(this.textEditPart0);
            this.layoutControlMain.Controls.Add(this.textEditPart1);
            this.layoutControlMain.Controls.Add(this.textEditPart2);
            this.layoutControlMain.Controls.Add(this.textEditPart3);
            this.layoutControlMain.Controls.Add(this.textEditPart4);
            this.layoutControlMain.Controls.Add(this.textEditPart5);
            this.layoutControlMain.Controls.Add(this.buttonExAdd);
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Size = new System.Drawing.Size(434, 441);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemProductKeys,
            this.layoutControlItemInstructions,
            this.layoutControlItemWarning,
            this.layoutControlItemPart0,
            this.layoutControlItemPart1,
            this.layoutControlItemPart2,
            this.layoutControlItemPart3,
            this.layoutControlItemPart4,
            this.layoutControlItemPart5,
            this.layoutControlItemAdd,
            this.layoutControlItemEmployees});
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 14, 14, 14);
            this.layoutControlGroupMain.Size = new System.Drawing.Size(434, 441);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // gridExProductKeys
            // 
            this.gridExProductKeys.AutoShowHorizontalScrollBar = false;
            this.gridExProductKeys.Location = new System.Drawing.Point(16, 162);
            this.gridExProductKeys.MainView = this.gridViewEx1;
            this.gridExProductKeys.Name = "gridExProductKeys";
            this.gridExProductKeys.Size = new System.Drawing.Size(402, 246);
            this.gridExProductKeys.TabIndex = 8;
            this.gridExProductKeys.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEx1});
            this.gridExProductKeys.Localize += new System.EventHandler(this.GridExProductKeys_Localize);
            this.gridExProductKeys.SetDataSource += new System.EventHandler<IxdaTor.WinForms.DataSourceEventArgs>(this.GridExProductKeys_SetDataSource);
            this.gridExProductKeys.DataSourceSet += new System.EventHandler(this.GridExProductKeys_DataSourceSet);
            this.gridExProductKeys.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridExProductKeys_CustomColumnDisplayText);
            // 
            // gridViewEx1
            // 
            this.gridViewEx1.GridControl = this.gridExProductKeys;
            this.gridViewEx1.Name = "gridViewEx1";
            // 
            // textEditPart1
            // 
            this.textEditPart1.EditValue = "";
            this.textEditPart1.Location = new System.Drawing.Point(80, 48);
            this.textEditPart1.MaximumSize = new System.Drawing.Size(60, 0);
            this.textEditPart1.MinimumSize = new System.Drawing.Size(60, 0);
            this.textEditPart1.Name = "textEditPart1";
            this.textEditPart1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditPart1.Properties.Appearance.Options.UseFont = true;
            this.textEditPart1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditPart1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditPart1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditPart1.Properties.Mask.EditMask = "[A-Z0-9]*";
            this.textEditPart1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditPart1.Properties.MaxLength = 4;
            this.textEditPart1.Size = new System.Drawing.Size(60, 22);
            this.textEditPart1.StyleController = this.layoutControlMain;
            this.textEditPart1.TabIndex = 2;
            this.textEditPart1.TextChanged += new System.EventHandler(this.TextEditParts_TextChanged);
            this.textEditPart1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEditPart_KeyPress);
            // 
            // labelControlInstructions
            // 
            this.labelControlInstructions.AllowHtmlString = true;
            this.labelControlInstructions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlInstructions.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControlInstructions.IndentBetweenImageAndText = 10;
            this.labelControlInstructions.Location = new System.Drawing.Point(16, 16);
            this.labelControlInstructions.Name = "labelControlInstructions";
            this.labelControlInstructions.Size = new System.Drawing.Size(402, 13);
            this.labelControlInstructions.StyleController = this.layoutControlMain;
            this.labelControlInstructions.TabIndex = 1;
            this.labelControlInstructions.Text = "#Instructions";
            // 
            // textEditPart3
            // 
            this.textEditPart3.EditValue = "";
            this.textEditPart3.Location = new System.Drawing.Point(208, 48);
            this.textEditPart3.MaximumSize = new System.Drawing.Size(60, 0);
            this.textEditPart3.MinimumSize = new System.Drawing.Size(60, 0);
            this.textEditPart3.Name = "textEditPart3";
            this.textEditPart3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditPart3.Properties.Appearance.Options.UseFont = true;
            this.textEditPart3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditPart3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditPart3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditPart3.Properties.Mask.EditMask = "[A-Z0-9]*";
            this.textEditPart3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditPart3.Properties.MaxLength = 4;
            this.textEditPart3.Size = new System.Drawing.Size(60, 22);
            this.textEditPart3.StyleController = this.layoutControlMain;
            this.textEditPart3.TabIndex = 4;
            this.textEditPart3.TextChanged += new System.EventHandler(this.TextEditParts_TextChanged);
            this.textEditPart3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEditPart_KeyPress);
            // 
            // textEditPart0
            // 
            this.textEditPart0.EditValue = "";
            this.textEditPart0.Location = new System.Drawing.Point(16, 48);
            this.textEditPart0.MaximumSize = new System.Drawing.Size(60, 0);
            this.textEditPart0.MinimumSize = new System.Drawing.Size(60, 0);
            this.textEditPart0.Name = "textEditPart0";
            this.textEditPart0.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditPart0.Properties.Appearance.Options.UseFont = true;
            this.textEditPart0.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditPart0.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditPart0.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditPart0.Properties.Mask.EditMask = "[A-Z0-9]*";
            this.textEditPart0.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditPart0.Properties.MaxLength = 4;
            this.textEditPart0.Size = new System.Drawing.Size(60, 22);
            this.textEditPart0.StyleController = this.layoutControlMain;
            this.textEditPart0.TabIndex = 0;
            this.textEditPart0.TextChanged += new System.EventHandler(this.TextEditParts_TextChanged);
            this.textEditPart0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEditPart_KeyPress);
            // 
            // textEditPart2
            // 
            this.textEditPart2.EditValue = "";
            this.textEditPart2.Location = new System.Drawing.Point(144, 48);
            this.textEditPart2.MaximumSize = new System.Drawing.Size(60, 0);
            this.textEditPart2.MinimumSize = new System.Drawing.Size(60, 0);
            this.textEditPart2.Name = "textEditPart2";
            this.textEditPart2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditPart2.Properties.Appearance.Options.UseFont = true;
            this.textEditPart2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditPart2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditPart2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditPart2.Properties.Mask.EditMask = "[A-Z0-9]*";
            this.textEditPart2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditPart2.Properties.MaxLength = 4;
            this.textEditPart2.Size = new System.Drawing.Size(60, 22);
            this.textEditPart2.StyleController = this.layoutControlMain;
            this.textEditPart2.TabIndex = 3;
            this.textEditPart2.TextChanged += new System.EventHandler(this.TextEditParts_TextChanged);
            this.textEditPart2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEditPart_KeyPress);
            // 
            // buttonExAdd
            // 
            this.buttonExAdd.Enabled = false;
            this.buttonExAdd.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.buttonExAdd.ImageToTextIndent = 10;
            this.buttonExAdd.Location = new System.Drawing.Point(142, 89);
            this.buttonExAdd.MaximumSize = new System.Drawing.Size(150, 0);
            this.buttonExAdd.Name = "buttonExAdd";
            this.buttonExAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExAdd.Size = new System.Drawing.Size(150, 22);
            this.buttonExAdd.StyleController = this.layoutControlMain;
            this.buttonExAdd.TabIndex = 7;
            this.buttonExAdd.Text = "#Add";
            this.buttonExAdd.Click += new System.EventHandler(this.ButtonExAdd_Click);
            // 
            // textEditPart4
            // 
            this.textEditPart4.EditValue = "";
            this.textEditPart4.Location = new System.Drawing.Point(272, 48);
            this.textEditPart4.MaximumSize = new System.Drawing.Size(60, 0);
            this.textEditPart4.MinimumSize = new System.Drawing.Size(60, 0);
            this.textEditPart4.Name = "textEditPart4";
            this.textEditPart4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditPart4.Properties.Appearance.Options.UseFont = true;
            this.textEditPart4.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditPart4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditPart4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditPart4.Properties.Mask.EditMask = "[A-Z0-9]*";
            this.textEditPart4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditPart4.Properties.MaxLength = 4;
            this.textEditPart4.Size = new System.Drawing.Size(60, 22);
            this.textEditPart4.StyleController = this.layoutControlMain;
            this.textEditPart4.TabIndex = 5;
            this.textEditPart4.TextChanged += new System.EventHandler(this.TextEditParts_TextChanged);
            this.textEditPart4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEditPart_KeyPress);
            // 
            // labelControlWarning
            // 
            this.labelControlWarning.AllowHtmlString = true;
            this.labelControlWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControlWarning.IndentBetweenImageAndText = 10;
            this.labelControlWarning.Location = new System.Drawing.Point(16, 130);
            this.labelControlWarning.Name = "labelControlWarning";
            this.labelControlWarning.Size = new System.Drawing.Size(402, 13);
            this.labelControlWarning.StyleController = this.layoutControlMain;
            this.labelControlWarning.TabIndex = 1;
            this.labelControlWarning.Text = "#Warning";
            // 
            // textEditPart5
            // 
            this.textEditPart5.EditValue = "";
            this.textEditPart5.Location = new System.Drawing.Point(336, 48);
            this.textEditPart5.MaximumSize = new System.Drawing.Size(60, 0);
            this.textEditPart5.MinimumSize = new System.Drawing.Size(60, 0);
            this.textEditPart5.Name = "textEditPart5";
            this.textEditPart5.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditPart5.Properties.Appearance.Options.UseFont = true;
            this.textEditPart5.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditPart5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditPart5.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditPart5.Properties.Mask.EditMask = "[A-Z0-9]*";
            this.textEditPart5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditPart5.Properties.MaxLength = 4;
            this.textEditPart5.Size = new System.Drawing.Size(60, 22);
            this.textEditPart5.StyleController = this.layoutControlMain;
            this.textEditPart5.TabIndex = 6;
            this.textEditPart5.TextChanged += new System.EventHandler(this.TextEditParts_TextChanged);
            // 
            // layoutControlItemProductKeys
            // 
            this.layoutControlItemProductKeys.Control = this.gridExProductKeys;
            this.layoutControlItemProductKeys.CustomizationFormText = "layoutControlItemProductKeys";
            this.layoutControlItemProductKeys.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItemProductKeys.Name = "layoutControlItemProductKeys";
            this.layoutControlItemProductKeys.Size = new System.Drawing.Size(406, 250);
            this.layoutControlItemProductKeys.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemProductKeys.TextVisible = false;
            // 
            // layoutControlItemInstructions
            // 
            this.layoutControlItemInstructions.Control = this.labelControlInstructions;
            this.layoutControlItemInstructions.CustomizationFormText = "layoutControlItemInstructions";
            this.layoutControlItemInstructions.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemInstructions.Name = "layoutControlItemInstructions";
            this.layoutControlItemInstructions.Size = new System.Drawing.Size(406, 32);
            this.layoutControlItemInstructions.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 15);
            this.layoutControlItemInstructions.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInstructions.TextVisible = false;
            // 
            // layoutControlItemWarning
            // 
            this.layoutControlItemWarning.Control = this.labelControlWarning;
            this.layoutControlItemWarning.CustomizationFormText = "layoutControlItemWarning";
            this.layoutControlItemWarning.Location = new System.Drawing.Point(0, 114);
            this.layoutControlItemWarning.Name = "layoutControlItemWarning";
            this.layoutControlItemWarning.Size = new System.Drawing.Size(406, 32);
            this.layoutControlItemWarning.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 15);
            this.layoutControlItemWarning.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemWarning.TextVisible = false;
            // 
            // layoutControlItemPart0
            // 
            this.layoutControlItemPart0.Control = this.textEditPart0;
            this.layoutControlItemPart0.CustomizationFormText = "layoutControlItemPart0";
            this.layoutControlItemPart0.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItemPart0.Name = "layoutControlItemPart0";
            this.layoutControlItemPart0.Size = new System.Drawing.Size(64, 26);
            this.layoutControlItemPart0.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPart0.TextVisible = false;
            // 
            // layoutControlItemPart1
            // 
            this.layoutControlItemPart1.Control = this.textEditPart1;
            this.layoutControlItemPart1.CustomizationFormText = "layoutControlItemPart1";
            this.layoutControlItemPart1.Location = new System.Drawing.Point(64, 32);
            this.layoutControlItemPart1.Name = "layoutControlItemPart1";
            this.layoutControlItemPart1.Size = new System.Drawing.Size(64, 26);
            this.layoutControlItemPart1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPart1.TextVisible = false;
            // 
            // layoutControlItemPart2
            // 
            this.layoutControlItemPart2.Control = this.textEditPart2;
            this.layoutControlItemPart2.CustomizationFormText = "layoutControlItemPart2";
            this.layoutControlItemPart2.Location = new System.Drawing.Point(128, 32);
            this.layoutControlItemPart2.Name = "layoutControlItemPart2";
            this.layoutControlItemPart2.Size = new System.Drawing.Size(64, 26);
            this.layoutControlItemPart2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPart2.TextVisible = false;
            // 
            // layoutControlItemPart3
            // 
            this.layoutControlItemPart3.Control = this.textEditPart3;
            this.layoutControlItemPart3.CustomizationFormText = "layoutControlItemPart3";
            this.layoutControlItemPart3.Location = new System.Drawing.Point(192, 32);
            this.layoutControlItemPart3.Name = "layoutControlItemPart3";
            this.layoutControlItemPart3.Size = new System.Drawing.Size(64, 26);
            this.layoutControlItemPart3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPart3.TextVisible = false;
            // 
            // layoutControlItemPart4
            // 
            this.layoutControlItemPart4.Control = this.textEditPart4;
            this.layoutControlItemPart4.CustomizationFormText = "layoutControlItemPart4";
            this.layoutControlItemPart4.Location = new System.Drawing.Point(256, 32);
            this.layoutControlItemPart4.Name = "layoutControlItemPart4";
            this.layoutControlItemPart4.Size = new System.Drawing.Size(64, 26);
            this.layoutControlItemPart4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPart4.TextVisible = false;
            // 
            // layoutControlItemPart5
            // 
            this.layoutControlItemPart5.Control = this.textEditPart5;
            this.layoutControlItemPart5.CustomizationFormText = "layoutControlItemPart5";
            this.layoutControlItemPart5.Location = new System.Drawing.Point(320, 32);
            this.layoutControlItemPart5.Name = "layoutControlItemPart5";
            this.layoutControlItemPart5.Size = new System.Drawing.Size(86, 26);
            this.layoutControlItemPart5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPart5.TextVisible = false;
            // 
            // layoutControlItemAdd
            // 
            this.layoutControlItemAdd.Control = this.buttonExAdd;
            this.layoutControlItemAdd.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemAdd.CustomizationFormText = "layoutControlItemEnter";
            this.layoutControlItemAdd.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItemAdd.Name = "layoutControlItemAdd";
            this.layoutControlItemAdd.Size = new System.Drawing.Size(406, 56);
            this.layoutControlItemAdd.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 15);
            this.layoutControlItemAdd.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAdd.TextVisible = false;
            // 
            // labelControlEmployees
            // 
            this.labelControlEmployees.Location = new System.Drawing.Point(16, 412);
            this.labelControlEmployees.Name = "labelControlEmployees";
            this.labelControlEmployees.Size = new System.Drawing.Size(63, 13);
            this.labelControlEmployees.StyleController = this.layoutControlMain;
            this.labelControlEmployees.TabIndex = 1;
            this.labelControlEmployees.Text = "labelControl1";
            // 
            // layoutControlItemEmployees
            // 
            this.layoutControlItemEmployees.Control = this.labelControlEmployees;
            this.layoutControlItemEmployees.Location = new System.Drawing.Point(0, 396);
            this.layoutControlItemEmployees.Name = "layoutControlItemEmployees";
            this.layoutControlItemEmployees.Size = new System.Drawing.Size(406, 17);
            this.layoutControlItemEmployees.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEmployees.TextVisible = false;
            // 
            // ProductKeys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Buttons = IxdaTor.WinForms.FormButtons.None;
            this.ClientSize = new System.Drawing.Size(434, 441);
            this.HelpViewerVisible = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ProductKeys";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridExProductKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPart5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProductKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInstructions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPart5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployees)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IxdaTor.WinForms.GridEx gridExProductKeys;
        private IxdaTor.WinForms.GridViewEx gridViewEx1;
        private DevExpress.XtraEditors.LabelControl labelControlInstructions;
        private DevExpress.XtraEditors.LabelControl labelControlWarning;
        private DevExpress.XtraEditors.TextEdit textEditPart0;
        private DevExpress.XtraEditors.TextEdit textEditPart1;
        private DevExpress.XtraEditors.TextEdit textEditPart2;
        private DevExpress.XtraEditors.TextEdit textEditPart3;
        private DevExpress.XtraEditors.TextEdit textEditPart4;
        private DevExpress.XtraEditors.TextEdit textEditPart5;
        private IxdaTor.WinForms.ButtonEx buttonExAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProductKeys;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInstructions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWarning;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPart0;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPart1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPart2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPart3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPart4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPart5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAdd;
        private DevExpress.XtraEditors.LabelControl labelControlEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEmployees;
    }
}

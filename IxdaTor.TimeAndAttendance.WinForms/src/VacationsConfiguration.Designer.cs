namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class VacationsConfiguration
    {
        private System.ComponentModel.IContainer components;
        internal DevExpress.XtraLayout.LayoutControl layoutControlMain;
        internal GridEdit gridEditVacations;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVacations;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemVacations;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeleteAll;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemSetDefault;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemCopyFromEmployee;
        private IxdaTor.WinForms.ButtonEx buttonExCopyFromEmployee;
        private IxdaTor.WinForms.ButtonEx buttonExSetDefault;
        private IxdaTor.WinForms.ButtonEx buttonExDeleteAll;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.buttonExCopyFromEmployee = new IxdaTor.WinForms.ButtonEx();
            this.buttonExSetDefault = new IxdaTor.WinForms.ButtonEx();
            this.gridEditVacations = new GridEdit();
            this.buttonExDeleteAll = new IxdaTor.WinForms.ButtonEx();
            this.layoutControlGroupVacations = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemVacations = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDeleteAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSetDefault = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCopyFromEmployee = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVacations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVacations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSetDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCopyFromEmployee)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.buttonExCopyFromEmployee);
            this.layoutControlMain.Controls.Add(this.buttonExSetDefault);
            this.layoutControlMain.Controls.Add(this.gridEditVacations);
            this.layoutControlMain.Controls.Add(this.buttonExDeleteAll);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroupVacations;
            this.layoutControlMain.Size = new System.Drawing.Size(600, 400);
            this.layoutControlMain.TabIndex = 1;
            this.layoutControlMain.Text = "LayoutControl1";
            // 
            // buttonExCopyFromEmployee
            // 
            this.buttonExCopyFromEmployee.AllowFocus = false;
            this.buttonExCopyFromEmployee.Image = Properties.Resources.Bitmap16x16_Paste;
            this.buttonExCopyFromEmployee.ImageToTextIndent = 10;
            this.buttonExCopyFromEmployee.Location = new System.Drawing.Point(12, 62);
            this.buttonExCopyFromEmployee.Name = "buttonExCopyFromEmployee";
            this.buttonExCopyFromEmployee.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExCopyFromEmployee.Size = new System.Drawing.Size(216, 22);
            this.buttonExCopyFromEmployee.StyleController = this.layoutControlMain;
            this.buttonExCopyFromEmployee.TabIndex = 7;
            this.buttonExCopyFromEmployee.Click += new System.EventHandler(this.ButtonExCopyFromEmployee_Click);
            // 
            // buttonExSetDefault
            // 
            this.buttonExSetDefault.AllowFocus = false;
            this.buttonExSetDefault.Image = Properties.Resources.Bitmap16x16_Reset;
            this.buttonExSetDefault.ImageToTextIndent = 10;
            this.buttonExSetDefault.Location = new System.Drawing.Point(12, 31);
            this.buttonExSetDefault.Name = "buttonExSetDefault";
            this.buttonExSetDefault.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExSetDefault.Size = new System.Drawing.Size(216, 22);
            this.buttonExSetDefault.StyleController = this.layoutControlMain;
            this.buttonExSetDefault.TabIndex = 2;
            this.buttonExSetDefault.Click += new System.EventHandler(this.ButtonExSetDefault_Click);
            // 
            // gridEditVacations
            // 
            this.gridEditVacations.AutoBestFitColumns = false;
            this.gridEditVacations.Location = new System.Drawing.Point(232, 31);
            this.gridEditVacations.Name = "gridEditVacations";
            this.gridEditVacations.ReloadButtonVisible = true;
            this.gridEditVacations.Size = new System.Drawing.Size(356, 357);
            this.gridEditVacations.StatusCaption = "\uFFFC";
            this.gridEditVacations.StatusGlymp = null;
            this.gridEditVacations.TabIndex = 5;
            this.gridEditVacations.UseDefaultCalcColumnBestWidth = true;
            this.gridEditVacations.DataSourceSet += new System.EventHandler(this.GridEditVacations_DataSourceSet);
            this.gridEditVacations.FocusedRowObjectChanged += new System.EventHandler<DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs>(this.GridEditVacations_FocusedRowObjectChanged);
            this.gridEditVacations.InitializeDataRequired += new System.EventHandler<IxdaTor.WinForms.DataSourceEventArgs>(this.GridEditVacations_InitializeDataRequired);
            this.gridEditVacations.TypeOfFormUsedForEditingRequired += new System.EventHandler<IxdaTor.WinForms.TypeEventArgs>(this.GridEditVacations_TypeOfFormUsedForEditingRequired);
            this.gridEditVacations.Localize += new System.EventHandler(this.GridEditVacations_Localize);
            // 
            // buttonExDeleteAll
            // 
            this.buttonExDeleteAll.AllowFocus = false;
            this.buttonExDeleteAll.Image = Properties.Resources.Bitmap16x16_Delete;
            this.buttonExDeleteAll.ImageToTextIndent = 10;
            this.buttonExDeleteAll.Location = new System.Drawing.Point(12, 93);
            this.buttonExDeleteAll.Name = "buttonExDeleteAll";
            this.buttonExDeleteAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExDeleteAll.Size = new System.Drawing.Size(216, 22);
            this.buttonExDeleteAll.StyleController = this.layoutControlMain;
            this.buttonExDeleteAll.TabIndex = 3;
            this.buttonExDeleteAll.Click += new System.EventHandler(this.ButtonExDeleteAll_Click);
            // 
            // layoutControlGroupVacations
            // 
            this.layoutControlGroupVacations.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemVacations,
            this.layoutControlItemDeleteAll,
            this.layoutControlItemSetDefault,
            this.layoutControlItemCopyFromEmployee});
            this.layoutControlGroupVacations.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupVacations.Name = "layoutControlGroupVacations";
            this.layoutControlGroupVacations.Size = new System.Drawing.Size(600, 400);
            // 
            // layoutControlItemVacations
            // 
            this.layoutControlItemVacations.Control = this.gridEditVacations;
            this.layoutControlItemVacations.Location = new System.Drawing.Point(220, 0);
            this.layoutControlItemVacations.Name = "layoutControlItemVacations";
            this.layoutControlItemVacations.Size = new System.Drawing.Size(360, 361);
            this.layoutControlItemVacations.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemVacations.TextVisible = false;
            // 
            // layoutControlItemDeleteAll
            // 
            this.layoutControlItemDeleteAll.Control = this.buttonExDeleteAll;
            this.layoutControlItemDeleteAll.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItemDeleteAll.MaxSize = new System.Drawing.Size(220, 26);
            this.layoutControlItemDeleteAll.MinSize = new System.Drawing.Size(220, 26);
            this.layoutControlItemDeleteAll.Name = "layoutControlItemDeleteAll";
            this.layoutControlItemDeleteAll.Size = new System.Drawing.Size(220, 299);
            this.layoutControlItemDeleteAll.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDeleteAll.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDeleteAll.TextVisible = false;
            // 
            // layoutControlItemSetDefault
            // 
            this.layoutControlItemSetDefault.Control = this.buttonExSetDefault;
            this.layoutControlItemSetDefault.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSetDefault.Name = "layoutControlItemSetDefault";
            this.layoutControlItemSetDefault.Size = new System.Drawing.Size(220, 31);
            this.layoutControlItemSetDefault.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.layoutControlItemSetDefault.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSetDefault.TextVisible = false;
            // 
            // layoutControlItemCopyFromEmployee
            // 
            this.layoutControlItemCopyFromEmployee.Control = this.buttonExCopyFromEmployee;
            this.layoutControlItemCopyFromEmployee.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItemCopyFromEmployee.Name = "layoutControlItemCopyFromEmployee";
            this.layoutControlItemCopyFromEmployee.Size = new System.Drawing.Size(220, 31);
            this.layoutControlItemCopyFromEmployee.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.layoutControlItemCopyFromEmployee.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCopyFromEmployee.TextVisible = false;
            // 
            // VacationsConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Name = "VacationsConfiguration";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVacations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVacations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSetDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCopyFromEmployee)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

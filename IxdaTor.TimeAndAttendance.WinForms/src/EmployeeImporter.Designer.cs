namespace IxdaTor.TimeAndAttendance.WinForms {
    partial class EmployeeImporter {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.wizardControlMain = new DevExpress.XtraWizard.WizardControl();
            this.wizardPageWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardPagePrepareFile = new DevExpress.XtraWizard.WizardPage();
            this.labelControlPrepareFileInstructions1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanelGenerateTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.buttonExGenerateTemplate = new IxdaTor.WinForms.ButtonEx();
            this.labelControlPrepareFileInstructions0 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPageCompletion = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wizardPageSelectFile = new DevExpress.XtraWizard.WizardPage();
            this.labelControlSelectFileInstructions1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlFile = new DevExpress.XtraLayout.LayoutControl();
            this.buttonExBrowse = new IxdaTor.WinForms.ButtonEx();
            this.textEditFile = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupFile = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBrowse = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControlSelectFileInstructions0 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPageError = new DevExpress.XtraWizard.WizardPage();
            this.richEditExResult = new IxdaTor.WinForms.RichEditEx();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).BeginInit();
            this.wizardControlMain.SuspendLayout();
            this.wizardPagePrepareFile.SuspendLayout();
            this.tableLayoutPanelGenerateTemplate.SuspendLayout();
            this.wizardPageSelectFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFile)).BeginInit();
            this.layoutControlFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBrowse)).BeginInit();
            this.wizardPageError.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControlMain
            // 
            this.wizardControlMain.Controls.Add(this.wizardPageWelcome);
            this.wizardControlMain.Controls.Add(this.wizardPagePrepareFile);
            this.wizardControlMain.Controls.Add(this.wizardPageCompletion);
            this.wizardControlMain.Controls.Add(this.wizardPageSelectFile);
            this.wizardControlMain.Controls.Add(this.wizardPageError);
            this.wizardControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlMain.Location = new System.Drawing.Point(0, 0);
            this.wizardControlMain.Name = "wizardControlMain";
            this.wizardControlMain.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wizardPageWelcome,
            this.wizardPagePrepareFile,
            this.wizardPageSelectFile,
            this.wizardPageError,
            this.wizardPageCompletion});
            this.wizardControlMain.Size = new System.Drawing.Size(734, 486);
            this.wizardControlMain.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.WizardControlMain_SelectedPageChanging);
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            this.wizardPageWelcome.Size = new System.Drawing.Size(517, 353);
            // 
            // wizardPagePrepareFile
            // 
            this.wizardPagePrepareFile.Controls.Add(this.labelControlPrepareFileInstructions1);
            this.wizardPagePrepareFile.Controls.Add(this.tableLayoutPanelGenerateTemplate);
            this.wizardPagePrepareFile.Controls.Add(this.labelControlPrepareFileInstructions0);
            this.wizardPagePrepareFile.Name = "wizardPagePrepareFile";
            this.wizardPagePrepareFile.Size = new System.Drawing.Size(702, 341);
            // 
            // labelControlPrepareFileInstructions1
            // 
            this.labelControlPrepareFileInstructions1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlPrepareFileInstructions1.Location = new System.Drawing.Point(0, 57);
            this.labelControlPrepareFileInstructions1.Name = "labelControlPrepareFileInstructions1";
            this.labelControlPrepareFileInstructions1.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.labelControlPrepareFileInstructions1.Size = new System.Drawing.Size(77, 28);
            this.labelControlPrepareFileInstructions1.TabIndex = 2;
            this.labelControlPrepareFileInstructions1.Text = "#1Instructions1";
            // 
            // tableLayoutPanelGenerateTemplate
            // 
            this.tableLayoutPanelGenerateTemplate.ColumnCount = 3;
            this.tableLayoutPanelGenerateTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelGenerateTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelGenerateTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelGenerateTemplate.Controls.Add(this.buttonExGenerateTemplate, 1, 0);
            this.tableLayoutPanelGenerateTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelGenerateTemplate.Location = new System.Drawing.Point(0, 28);
            this.tableLayoutPanelGenerateTemplate.Name = "tableLayoutPanelGenerateTemplate";
            this.tableLayoutPanelGenerateTemplate.RowCount = 1;
            this.tableLayoutPanelGenerateTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelGenerateTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanelGenerateTemplate.Size = new System.Drawing.Size(702, 29);
            this.tableLayoutPanelGenerateTemplate.TabIndex = 4;
            // 
            // buttonExGenerateTemplate
            // 
            this.buttonExGenerateTemplate.AllowFocus = false;
            this.buttonExGenerateTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExGenerateTemplate.ImageToTextIndent = 10;
            this.buttonExGenerateTemplate.Location = new System.Drawing.Point(248, 3);
            this.buttonExGenerateTemplate.Name = "buttonExGenerateTemplate";
            this.buttonExGenerateTemplate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExGenerateTemplate.Size = new System.Drawing.Size(204, 23);
            this.buttonExGenerateTemplate.TabIndex = 3;
            this.buttonExGenerateTemplate.Click += new System.EventHandler(this.ButtonExGenerateTemplate_Click);
            // 
            // labelControlPrepareFileInstructions0
            // 
            this.labelControlPrepareFileInstructions0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlPrepareFileInstructions0.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlPrepareFileInstructions0.Location = new System.Drawing.Point(0, 0);
            this.labelControlPrepareFileInstructions0.Name = "labelControlPrepareFileInstructions0";
            this.labelControlPrepareFileInstructions0.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.labelControlPrepareFileInstructions0.Size = new System.Drawing.Size(702, 28);
            this.labelControlPrepareFileInstructions0.TabIndex = 0;
            this.labelControlPrepareFileInstructions0.Text = string.Empty;
            // 
            // wizardPageCompletion
            // 
            this.wizardPageCompletion.AllowCancel = false;
            this.wizardPageCompletion.Name = "wizardPageCompletion";
            this.wizardPageCompletion.Size = new System.Drawing.Size(517, 353);
            this.wizardPageCompletion.Text = "0000";
            // 
            // wizardPageSelectFile
            // 
            this.wizardPageSelectFile.Controls.Add(this.labelControlSelectFileInstructions1);
            this.wizardPageSelectFile.Controls.Add(this.layoutControlFile);
            this.wizardPageSelectFile.Controls.Add(this.labelControlSelectFileInstructions0);
            this.wizardPageSelectFile.Name = "wizardPageSelectFile";
            this.wizardPageSelectFile.Size = new System.Drawing.Size(702, 341);
            // 
            // labelControlSelectFileInstructions1
            // 
            this.labelControlSelectFileInstructions1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSelectFileInstructions1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlSelectFileInstructions1.Location = new System.Drawing.Point(0, 61);
            this.labelControlSelectFileInstructions1.Name = "labelControlSelectFileInstructions1";
            this.labelControlSelectFileInstructions1.Size = new System.Drawing.Size(702, 13);
            this.labelControlSelectFileInstructions1.TabIndex = 4;
            this.labelControlSelectFileInstructions1.Text = string.Empty;
            // 
            // layoutControlFile
            // 
            this.layoutControlFile.Controls.Add(this.buttonExBrowse);
            this.layoutControlFile.Controls.Add(this.textEditFile);
            this.layoutControlFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControlFile.Location = new System.Drawing.Point(0, 13);
            this.layoutControlFile.Name = "layoutControlFile";
            this.layoutControlFile.Root = this.layoutControlGroupFile;
            this.layoutControlFile.Size = new System.Drawing.Size(702, 48);
            this.layoutControlFile.TabIndex = 3;
            this.layoutControlFile.Text = "LayoutControl1";
            // 
            // buttonExBrowse
            // 
            this.buttonExBrowse.AllowFocus = false;
            this.buttonExBrowse.ImageToTextIndent = 10;
            this.buttonExBrowse.Location = new System.Drawing.Point(584, 12);
            this.buttonExBrowse.Name = "buttonExBrowse";
            this.buttonExBrowse.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExBrowse.Size = new System.Drawing.Size(106, 20);
            this.buttonExBrowse.StyleController = this.layoutControlFile;
            this.buttonExBrowse.TabIndex = 0;
            this.buttonExBrowse.Click += new System.EventHandler(this.ButtonExBrowse_Click);
            // 
            // textEditFile
            // 
            this.textEditFile.Location = new System.Drawing.Point(12, 14);
            this.textEditFile.Name = "textEditFile";
            this.textEditFile.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEditFile.Properties.Appearance.Options.UseBackColor = true;
            this.textEditFile.Properties.ReadOnly = true;
            this.textEditFile.Size = new System.Drawing.Size(568, 20);
            this.textEditFile.StyleController = this.layoutControlFile;
            this.textEditFile.TabIndex = 2;
            this.textEditFile.TextChanged += new System.EventHandler(this.TextEditFile_TextChanged);
            // 
            // layoutControlGroupFile
            // 
            this.layoutControlGroupFile.CustomizationFormText = "lcgFile";
            this.layoutControlGroupFile.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupFile.GroupBordersVisible = false;
            this.layoutControlGroupFile.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemFile,
            this.layoutControlItemBrowse});
            this.layoutControlGroupFile.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupFile.Name = "layoutControlGroupFile";
            this.layoutControlGroupFile.Size = new System.Drawing.Size(702, 48);
            this.layoutControlGroupFile.TextVisible = false;
            // 
            // layoutControlItemFile
            // 
            this.layoutControlItemFile.Control = this.textEditFile;
            this.layoutControlItemFile.CustomizationFormText = "lciFile";
            this.layoutControlItemFile.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemFile.Name = "layoutControlItemFile";
            this.layoutControlItemFile.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItemFile.Size = new System.Drawing.Size(572, 28);
            this.layoutControlItemFile.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFile.TextVisible = false;
            // 
            // layoutControlItemBrowse
            // 
            this.layoutControlItemBrowse.Control = this.buttonExBrowse;
            this.layoutControlItemBrowse.CustomizationFormText = "lciBrowse";
            this.layoutControlItemBrowse.Location = new System.Drawing.Point(572, 0);
            this.layoutControlItemBrowse.Name = "layoutControlItemBrowse";
            this.layoutControlItemBrowse.Size = new System.Drawing.Size(110, 28);
            this.layoutControlItemBrowse.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBrowse.TextVisible = false;
            // 
            // labelControlSelectFileInstructions0
            // 
            this.labelControlSelectFileInstructions0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSelectFileInstructions0.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlSelectFileInstructions0.Location = new System.Drawing.Point(0, 0);
            this.labelControlSelectFileInstructions0.Name = "labelControlSelectFileInstructions0";
            this.labelControlSelectFileInstructions0.Size = new System.Drawing.Size(702, 13);
            this.labelControlSelectFileInstructions0.TabIndex = 1;
            this.labelControlSelectFileInstructions0.Text = string.Empty;
            // 
            // wizardPageError
            // 
            this.wizardPageError.AllowNext = false;
            this.wizardPageError.Controls.Add(this.richEditExResult);
            this.wizardPageError.Name = "wizardPageError";
            this.wizardPageError.Size = new System.Drawing.Size(702, 341);
            // 
            // richEditExResult
            // 
            this.richEditExResult.ActiveViewPadding = new System.Windows.Forms.Padding(15, 4, 4, 0);
            this.richEditExResult.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditExResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditExResult.EnableToolTips = true;
            this.richEditExResult.Location = new System.Drawing.Point(0, 0);
            this.richEditExResult.MaxAllowedImagesPixels = ((ulong)(0ul));
            this.richEditExResult.Name = "richEditExResult";
            this.richEditExResult.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditExResult.ReadOnly = true;
            this.richEditExResult.ShowCaretInReadOnly = false;
            this.richEditExResult.Size = new System.Drawing.Size(702, 341);
            this.richEditExResult.TabIndex = 0;
            this.richEditExResult.TabStop = false;
            // 
            // EmployeeImporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(734, 486);
            this.Controls.Add(this.wizardControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmployeeImporter";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).EndInit();
            this.wizardControlMain.ResumeLayout(false);
            this.wizardPagePrepareFile.ResumeLayout(false);
            this.wizardPagePrepareFile.PerformLayout();
            this.tableLayoutPanelGenerateTemplate.ResumeLayout(false);
            this.wizardPageSelectFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFile)).EndInit();
            this.layoutControlFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBrowse)).EndInit();
            this.wizardPageError.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal DevExpress.XtraWizard.WizardControl wizardControlMain;
        internal DevExpress.XtraWizard.WelcomeWizardPage wizardPageWelcome;
        internal DevExpress.XtraWizard.WizardPage wizardPagePrepareFile;
        internal DevExpress.XtraEditors.LabelControl labelControlPrepareFileInstructions1;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanelGenerateTemplate;
        internal IxdaTor.WinForms.ButtonEx buttonExGenerateTemplate;
        internal DevExpress.XtraEditors.LabelControl labelControlPrepareFileInstructions0;
        internal DevExpress.XtraWizard.CompletionWizardPage wizardPageCompletion;
        internal DevExpress.XtraWizard.WizardPage wizardPageSelectFile;
        internal DevExpress.XtraEditors.LabelControl labelControlSelectFileInstructions1;
        internal DevExpress.XtraLayout.LayoutControl layoutControlFile;
        internal IxdaTor.WinForms.ButtonEx buttonExBrowse;
        internal DevExpress.XtraEditors.TextEdit textEditFile;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFile;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemFile;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemBrowse;
        internal DevExpress.XtraEditors.LabelControl labelControlSelectFileInstructions0;
        internal DevExpress.XtraWizard.WizardPage wizardPageError;
        internal IxdaTor.WinForms.RichEditEx richEditExResult;
    }
}

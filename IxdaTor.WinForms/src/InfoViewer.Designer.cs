namespace IxdaTor.WinForms
{
    partial class InfoViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.richEditControlText = new IxdaTor.WinForms.RichEditEx();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemIcon = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemText = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.richEditControlText);
            this.layoutControlMain.Controls.Add(this.pictureBoxIcon);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroupMain;
            this.layoutControlMain.Size = new System.Drawing.Size(400, 200);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // richEditControlText
            // 
            this.richEditControlText.ActiveViewPadding = new System.Windows.Forms.Padding(15, 4, 4, 0);
            this.richEditControlText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControlText.AllowContentsSelection = false;
            this.richEditControlText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.richEditControlText.EnableToolTips = true;
            this.richEditControlText.Location = new System.Drawing.Point(52, 0);
            this.richEditControlText.Name = "richEditControlText";
            this.richEditControlText.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Auto;
            this.richEditControlText.ReadOnly = true;
            this.richEditControlText.ShowCaretInReadOnly = false;
            this.richEditControlText.Size = new System.Drawing.Size(348, 200);
            this.richEditControlText.TabIndex = 5;
            this.richEditControlText.TabStop = false;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Location = new System.Drawing.Point(20, 20);
            this.pictureBoxIcon.MaximumSize = new System.Drawing.Size(32, 32);
            this.pictureBoxIcon.MinimumSize = new System.Drawing.Size(32, 32);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxIcon.TabIndex = 4;
            this.pictureBoxIcon.TabStop = false;
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemIcon,
            this.layoutControlItemText});
            this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMain.Name = "Root";
            this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupMain.Size = new System.Drawing.Size(400, 200);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlItemIcon
            // 
            this.layoutControlItemIcon.Control = this.pictureBoxIcon;
            this.layoutControlItemIcon.FillControlToClientArea = false;
            this.layoutControlItemIcon.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemIcon.Name = "layoutControlItemIcon";
            this.layoutControlItemIcon.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 0, 20, 0);
            this.layoutControlItemIcon.Size = new System.Drawing.Size(52, 200);
            this.layoutControlItemIcon.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemIcon.TextVisible = false;
            // 
            // layoutControlItemText
            // 
            this.layoutControlItemText.Control = this.richEditControlText;
            this.layoutControlItemText.Location = new System.Drawing.Point(52, 0);
            this.layoutControlItemText.Name = "layoutControlItemText";
            this.layoutControlItemText.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemText.Size = new System.Drawing.Size(348, 200);
            this.layoutControlItemText.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemText.TextVisible = false;
            // 
            // InfoViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.layoutControlMain);
            this.Name = "InfoViewer";
            this.Size = new System.Drawing.Size(400, 200);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private RichEditEx richEditControlText;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemIcon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemText;
    }
}

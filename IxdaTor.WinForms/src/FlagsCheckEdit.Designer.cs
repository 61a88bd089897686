namespace IxdaTor.WinForms
{
    partial class FlagsCheckEdit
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
            this.checkEditCheck = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEditIcon = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditIcon.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditCheck
            // 
            this.checkEditCheck.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEditCheck.Location = new System.Drawing.Point(127, 0);
            this.checkEditCheck.Name = "checkEditCheck";
            this.checkEditCheck.Properties.AutoHeight = false;
            this.checkEditCheck.Properties.AutoWidth = true;
            this.checkEditCheck.Properties.Caption = "";
            this.checkEditCheck.Size = new System.Drawing.Size(19, 23);
            this.checkEditCheck.TabIndex = 3;
            this.checkEditCheck.CheckedChanged += CheckEditCheck_CheckedChanged;
            this.checkEditCheck.Layout += CheckEditCheck_Layout;
            // 
            // pictureEditIcon
            // 
            this.pictureEditIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureEditIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureEditIcon.Name = "pictureEditIcon";
            this.pictureEditIcon.Properties.AllowFocused = false;
            this.pictureEditIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditIcon.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditIcon.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEditIcon.Size = new System.Drawing.Size(127, 23);
            this.pictureEditIcon.TabIndex = 2;
            // 
            // FlagsCheckEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditCheck);
            this.Controls.Add(this.pictureEditIcon);
            this.Name = "FlagsCheckEdit";
            this.Size = new System.Drawing.Size(200, 23);
            this.Load += Me_Load;
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditIcon.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        internal DevExpress.XtraEditors.CheckEdit checkEditCheck;
        internal DevExpress.XtraEditors.PictureEdit pictureEditIcon;
    }
}

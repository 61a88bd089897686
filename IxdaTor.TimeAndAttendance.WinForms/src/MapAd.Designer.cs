namespace IxdaTor.TimeAndAttendance.WinForms {
    partial class MapAd {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapAd));
            this.pictureEditBackground = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.panelControlInfo = new DevExpress.XtraEditors.PanelControl();
            this.pictureEditMapPin0 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditMapPin3 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditMapPin1 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditMapPin2 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlInfo)).BeginInit();
            this.panelControlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMapPin0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMapPin3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMapPin1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMapPin2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureEditBackground
            // 
            this.pictureEditBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEditBackground.EditValue = ((object)(resources.GetObject("pictureEditBackground.EditValue")));
            this.pictureEditBackground.Location = new System.Drawing.Point(0, 0);
            this.pictureEditBackground.Name = "pictureEditBackground";
            this.pictureEditBackground.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.pictureEditBackground.Size = new System.Drawing.Size(410, 480);
            this.pictureEditBackground.TabIndex = 5;
            this.pictureEditBackground.SizeChanged += new System.EventHandler(this.PictureEditBackground_SizeChanged);
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.labelControlTitle.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.labelControlTitle.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Padding = new System.Windows.Forms.Padding(8);
            this.labelControlTitle.Size = new System.Drawing.Size(350, 29);
            this.labelControlTitle.TabIndex = 4;
            this.labelControlTitle.Text = "￼";
            // 
            // panelControlInfo
            // 
            this.panelControlInfo.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControlInfo.Appearance.Options.UseBackColor = true;
            this.panelControlInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlInfo.Controls.Add(this.labelControlTitle);
            this.panelControlInfo.Location = new System.Drawing.Point(30, 140);
            this.panelControlInfo.Name = "panelControlInfo";
            this.panelControlInfo.Size = new System.Drawing.Size(350, 200);
            this.panelControlInfo.TabIndex = 6;
            // 
            // pictureEditMapPin0
            // 
            this.pictureEditMapPin0.EditValue =global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_MapPinBlue;
            this.pictureEditMapPin0.Location = new System.Drawing.Point(45, 34);
            this.pictureEditMapPin0.Name = "pictureEditMapPin0";
            this.pictureEditMapPin0.Properties.AllowFocused = false;
            this.pictureEditMapPin0.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditMapPin0.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditMapPin0.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditMapPin0.Properties.ReadOnly = true;
            this.pictureEditMapPin0.Properties.ShowMenu = false;
            this.pictureEditMapPin0.Size = new System.Drawing.Size(36, 36);
            this.pictureEditMapPin0.TabIndex = 7;
            // 
            // pictureEditMapPin3
            // 
            this.pictureEditMapPin3.EditValue = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_MapPinGreen;
            this.pictureEditMapPin3.Location = new System.Drawing.Point(128, 422);
            this.pictureEditMapPin3.Name = "pictureEditMapPin3";
            this.pictureEditMapPin3.Properties.AllowFocused = false;
            this.pictureEditMapPin3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditMapPin3.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditMapPin3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditMapPin3.Properties.ReadOnly = true;
            this.pictureEditMapPin3.Properties.ShowMenu = false;
            this.pictureEditMapPin3.Size = new System.Drawing.Size(36, 36);
            this.pictureEditMapPin3.TabIndex = 8;
            // 
            // pictureEditMapPin1
            // 
            this.pictureEditMapPin1.EditValue = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_MapPinRed;
            this.pictureEditMapPin1.Location = new System.Drawing.Point(267, 76);
            this.pictureEditMapPin1.Name = "pictureEditMapPin1";
            this.pictureEditMapPin1.Properties.AllowFocused = false;
            this.pictureEditMapPin1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditMapPin1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditMapPin1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditMapPin1.Properties.ReadOnly = true;
            this.pictureEditMapPin1.Properties.ShowMenu = false;
            this.pictureEditMapPin1.Size = new System.Drawing.Size(36, 36);
            this.pictureEditMapPin1.TabIndex = 9;
            // 
            // pictureEditMapPin2
            // 
            this.pictureEditMapPin2.EditValue = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_MapPinYellow;
            this.pictureEditMapPin2.Location = new System.Drawing.Point(344, 358);
            this.pictureEditMapPin2.Name = "pictureEditMapPin2";
            this.pictureEditMapPin2.Properties.AllowFocused = false;
            this.pictureEditMapPin2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditMapPin2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditMapPin2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditMapPin2.Properties.ReadOnly = true;
            this.pictureEditMapPin2.Properties.ShowMenu = false;
            this.pictureEditMapPin2.Size = new System.Drawing.Size(36, 36);
            this.pictureEditMapPin2.TabIndex = 10;
            // 
            // MapAd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureEditMapPin2);
            this.Controls.Add(this.pictureEditMapPin1);
            this.Controls.Add(this.pictureEditMapPin3);
            this.Controls.Add(this.pictureEditMapPin0);
            this.Controls.Add(this.panelControlInfo);
            this.Controls.Add(this.pictureEditBackground);
            this.Name = "MapAd";
            this.Size = new System.Drawing.Size(410, 480);
            this.Load += new System.EventHandler(this.Me_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlInfo)).EndInit();
            this.panelControlInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMapPin0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMapPin3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMapPin1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMapPin2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal DevExpress.XtraEditors.PictureEdit pictureEditBackground;
        internal DevExpress.XtraEditors.LabelControl labelControlTitle;
        internal DevExpress.XtraEditors.PanelControl panelControlInfo;
        private DevExpress.XtraEditors.PictureEdit pictureEditMapPin0;
        private DevExpress.XtraEditors.PictureEdit pictureEditMapPin1;
        private DevExpress.XtraEditors.PictureEdit pictureEditMapPin2;
        private DevExpress.XtraEditors.PictureEdit pictureEditMapPin3;
    }
}

namespace IxdaTor.TimeAndAttendance.WinForms {
  partial class DocumentEditor {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditor));
      this.labelControlSaveWarning = new DevExpress.XtraEditors.LabelControl();
      this.textEditXMLLayout = new DevExpress.XtraEditors.TextEdit();
      this.textEditName = new DevExpress.XtraEditors.TextEdit();
      this.buttonExDesigner = new IxdaTor.WinForms.ButtonEx();
      this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDesigner = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemXMLLayout = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemSaveWarning = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
      this.layoutControlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
      this.layoutControlButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditXMLLayout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDesigner)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemXMLLayout)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSaveWarning)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControlMain
      // 
      this.layoutControlMain.Controls.Add(this.textEditName);
      this.layoutControlMain.Controls.Add(this.buttonExDesigner);
      this.layoutControlMain.Controls.Add(this.textEditXMLLayout);
      this.layoutControlMain.Controls.Add(this.labelControlSaveWarning);
      this.layoutControlMain.Size = new System.Drawing.Size(344, 169);
      // 
      // layoutControlGroupMain
      // 
      this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemName,
            this.layoutControlItemDesigner,
            this.layoutControlItemXMLLayout,
            this.layoutControlItemSaveWarning});
      this.layoutControlGroupMain.Size = new System.Drawing.Size(390, 152);
      // 
      // layoutControlButtons
      // 
      this.layoutControlButtons.Location = new System.Drawing.Point(200, 169);
      this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
      this.layoutControlButtons.Size = new System.Drawing.Size(344, 57);
      this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
      this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
      this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
      // 
      // buttonExCancel
      // 
      this.buttonExCancel.Location = new System.Drawing.Point(238, 16);
      // 
      // buttonExOK
      // 
      this.buttonExOK.Location = new System.Drawing.Point(144, 16);
      // 
      // buttonExClose
      // 
      this.buttonExClose.Location = new System.Drawing.Point(50, 16);
      // 
      // labelControlSaveWarning
      // 
      this.labelControlSaveWarning.AllowHtmlString = true;
      this.labelControlSaveWarning.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControlSaveWarning.Appearance.Image")));
      this.labelControlSaveWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlSaveWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
      this.labelControlSaveWarning.Location = new System.Drawing.Point(34, 98);
      this.labelControlSaveWarning.Name = "labelControlSaveWarning";
      this.labelControlSaveWarning.Size = new System.Drawing.Size(342, 20);
      this.labelControlSaveWarning.StyleController = this.layoutControlMain;
      this.labelControlSaveWarning.TabIndex = 7;
      this.labelControlSaveWarning.Text = "#SaveWarning";
      // 
      // textEditXMLLayout
      // 
      this.textEditXMLLayout.Location = new System.Drawing.Point(324, 64);
      this.textEditXMLLayout.Name = "textEditXMLLayout";
      this.textEditXMLLayout.Size = new System.Drawing.Size(50, 20);
      this.textEditXMLLayout.StyleController = this.layoutControlMain;
      this.textEditXMLLayout.TabIndex = 6;
      // 
      // textEditName
      // 
      this.textEditName.Location = new System.Drawing.Point(16, 32);
      this.textEditName.Name = "textEditName";
      this.textEditName.Size = new System.Drawing.Size(358, 20);
      this.textEditName.StyleController = this.layoutControlMain;
      this.textEditName.TabIndex = 4;
      // 
      // buttonExDesigner
      // 
      this.buttonExDesigner.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.buttonExDesigner.ImageToTextIndent = 10;
      this.buttonExDesigner.Location = new System.Drawing.Point(16, 64);
      this.buttonExDesigner.Name = "buttonExDesigner";
      this.buttonExDesigner.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.buttonExDesigner.Size = new System.Drawing.Size(161, 22);
      this.buttonExDesigner.StyleController = this.layoutControlMain;
      this.buttonExDesigner.TabIndex = 5;
      this.buttonExDesigner.Text = "Designer";
      this.buttonExDesigner.Click += new System.EventHandler(this.ButtonExDesigner_Click);
      // 
      // layoutControlItemName
      // 
      this.layoutControlItemName.Control = this.textEditName;
      this.layoutControlItemName.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemName.Name = "layoutControlItemName";
      this.layoutControlItemName.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
      this.layoutControlItemName.Size = new System.Drawing.Size(362, 48);
      this.layoutControlItemName.Text = "#Name";
      this.layoutControlItemName.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItemName.TextSize = new System.Drawing.Size(139, 13);
      // 
      // layoutControlItemDesigner
      // 
      this.layoutControlItemDesigner.Control = this.buttonExDesigner;
      this.layoutControlItemDesigner.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItemDesigner.MaxSize = new System.Drawing.Size(165, 26);
      this.layoutControlItemDesigner.MinSize = new System.Drawing.Size(165, 26);
      this.layoutControlItemDesigner.Name = "layoutControlItemDesigner";
      this.layoutControlItemDesigner.Size = new System.Drawing.Size(165, 26);
      this.layoutControlItemDesigner.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemDesigner.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemDesigner.TextVisible = false;
      // 
      // layoutControlItemXMLLayout
      // 
      this.layoutControlItemXMLLayout.Control = this.textEditXMLLayout;
      this.layoutControlItemXMLLayout.Location = new System.Drawing.Point(165, 48);
      this.layoutControlItemXMLLayout.Name = "layoutControlItemXMLLayout";
      this.layoutControlItemXMLLayout.Size = new System.Drawing.Size(197, 26);
      this.layoutControlItemXMLLayout.TextSize = new System.Drawing.Size(139, 13);
      this.layoutControlItemXMLLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // layoutControlItemSaveWarning
      // 
      this.layoutControlItemSaveWarning.Control = this.labelControlSaveWarning;
      this.layoutControlItemSaveWarning.Location = new System.Drawing.Point(0, 74);
      this.layoutControlItemSaveWarning.Name = "layoutControlItemSaveWarning";
      this.layoutControlItemSaveWarning.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 0, 10, 0);
      this.layoutControlItemSaveWarning.Size = new System.Drawing.Size(362, 64);
      this.layoutControlItemSaveWarning.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemSaveWarning.TextVisible = false;
      this.layoutControlItemSaveWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // DocumentEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.ClientSize = new System.Drawing.Size(544, 226);
      this.Location = new System.Drawing.Point(0, 0);
      this.Name = "DocumentEditor";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
      this.layoutControlMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
      this.layoutControlButtons.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditXMLLayout.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDesigner)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemXMLLayout)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSaveWarning)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.TextEdit textEditName;
    private IxdaTor.WinForms.ButtonEx buttonExDesigner;
    private DevExpress.XtraEditors.TextEdit textEditXMLLayout;
    private DevExpress.XtraEditors.LabelControl labelControlSaveWarning;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDesigner;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemXMLLayout;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSaveWarning;
  }
}

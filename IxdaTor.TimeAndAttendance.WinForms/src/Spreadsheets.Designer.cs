namespace IxdaTor.TimeAndAttendance.WinForms {
    public partial class Spreadsheets {
        private System.ComponentModel.IContainer components;

        private SpreadsheetReport spreadsheetReportViewer;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFind;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupNavigation;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.spreadsheetReportViewer = new IxdaTor.TimeAndAttendance.WinForms.SpreadsheetReport();
			this.ribbonPageGroupNavigation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.barButtonItemFind = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.panelControlReport)).BeginInit();
			this.panelControlReport.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControlReport
			// 
			this.panelControlReport.Appearance.BackColor = System.Drawing.Color.White;
			this.panelControlReport.Appearance.Options.UseBackColor = true;
			this.panelControlReport.Controls.Add(this.spreadsheetReportViewer);
			this.panelControlReport.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.panelControlReport.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// instructorInstructions
			// 
			this.instructorInstructions.Text = "Para comenzar, haga clic en el botón <image=NextGreen>&nbsp;<b>￼</b> en la barra superior";
			// 
			// ribbonControlMenu.ExpandCollapseItem
			// 
			this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
			this.ribbonControlMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemFind});
			this.ribbonControlMenu.MaxItemId = 52;
			// 
			// ribbonPageHome
			// 
			this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupNavigation});
			// 
			// spreadsheetReportViewer
			// 
			this.spreadsheetReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spreadsheetReportViewer.Location = new System.Drawing.Point(0, 0);
			this.spreadsheetReportViewer.MenuManager = this.ribbonControlMenu;
			this.spreadsheetReportViewer.Name = "spreadsheetReportViewer";
			this.spreadsheetReportViewer.Size = new System.Drawing.Size(150, 150);
			this.spreadsheetReportViewer.TabIndex = 0;
			this.spreadsheetReportViewer.Use1904DateSystem = false;
			// 
			// ribbonPageGroupNavigation
			// 
			this.ribbonPageGroupNavigation.ItemLinks.Add(this.barButtonItemFind);
			this.ribbonPageGroupNavigation.Name = "ribbonPageGroupNavigation";
			this.ribbonPageGroupNavigation.ShowCaptionButton = false;
			// 
			// barButtonItemFind
			// 
			this.barButtonItemFind.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Find;
			this.barButtonItemFind.Id = 50;
			this.barButtonItemFind.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Find;
			this.barButtonItemFind.Name = "barButtonItemFind";
			this.barButtonItemFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemFind_ItemClick);
			// 
			// Spreadsheets
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(784, 561);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "Spreadsheets";
			((System.ComponentModel.ISupportInitialize)(this.panelControlReport)).EndInit();
			this.panelControlReport.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class MDIChildReportsXtraReports
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

    #region Windows Form Designer generated code

        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupNavigation;
        DevExpress.XtraBars.BarButtonItem barButtonItemFind;
        DevExpress.XtraBars.BarButtonItem barButtonItemPreviousPage;
        DevExpress.XtraBars.BarButtonItem barButtonItemNextPage;
        DevExpress.XtraBars.BarButtonItem barButtonItemFirstPage;
        DevExpress.XtraBars.BarButtonItem barButtonItemLastPage;
        protected IxdaTor.WinForms.DocumentViewerEx documentViewerExReport;

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonPageGroupNavigation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemFind = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPreviousPage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNextPage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFirstPage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLastPage = new DevExpress.XtraBars.BarButtonItem();
            this.documentViewerExReport = new IxdaTor.WinForms.DocumentViewerEx();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReport)).BeginInit();
            this.panelControlReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            this.SuspendLayout();
            //
            // panelControlReport
            //
            this.panelControlReport.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControlReport.Appearance.Options.UseBackColor = true;
            this.panelControlReport.Controls.Add(this.documentViewerExReport);
            this.panelControlReport.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlReport.LookAndFeel.UseDefaultLookAndFeel = false;
            //
            // instructorInstructions
            //
            this.instructorInstructions.Text = "Para comenzar, haga clic en el botón <image=NextGreen>&nbsp;<b>￼</b> en la barra " + "superior";
            //
            // ribbonControlMenu
            //
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemFind,
            this.barButtonItemPreviousPage,
            this.barButtonItemNextPage,
            this.barButtonItemFirstPage,
            this.barButtonItemLastPage});
            this.ribbonControlMenu.MaxItemId = 52;
            this.ribbonControlMenu.Size = new System.Drawing.Size(1008, 117);
            //
            // ribbonPageHome
            //
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupNavigation});
            //
            // ribbonPageGroupNavigation
            //
            this.ribbonPageGroupNavigation.ItemLinks.Add(this.barButtonItemFind);
            this.ribbonPageGroupNavigation.ItemLinks.Add(this.barButtonItemPreviousPage);
            this.ribbonPageGroupNavigation.ItemLinks.Add(this.barButtonItemNextPage);
            this.ribbonPageGroupNavigation.ItemLinks.Add(this.barButtonItemFirstPage);
            this.ribbonPageGroupNavigation.ItemLinks.Add(this.barButtonItemLastPage);
            this.ribbonPageGroupNavigation.Name = "ribbonPageGroupNavigation";
            this.ribbonPageGroupNavigation.ShowCaptionButton = false;
            this.ribbonPageGroupNavigation.Text = "Navegación";
            //
            // barButtonItemFind
            //
            this.barButtonItemFind.Caption = "Buscar";
            this.barButtonItemFind.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Find;
            this.barButtonItemFind.Id = 47;
            this.barButtonItemFind.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Find;
            this.barButtonItemFind.Name = "barButtonItemFind";
            this.barButtonItemFind.ItemClick += BarButtonItemFind_ItemClick;
            //
            // barButtonItemPreviousPage
            //
            this.barButtonItemPreviousPage.Caption = "Anterior";
            this.barButtonItemPreviousPage.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Prev;
            this.barButtonItemPreviousPage.Id = 48;
            this.barButtonItemPreviousPage.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_Prev;
            this.barButtonItemPreviousPage.Name = "barButtonItemPreviousPage";
            this.barButtonItemPreviousPage.ItemClick += Page_ItemClick;
            //
            // barButtonItemNextPage
            //
            this.barButtonItemNextPage.Caption = "Siguiente";
            this.barButtonItemNextPage.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NextBlue;
            this.barButtonItemNextPage.Id = 49;
            this.barButtonItemNextPage.LargeGlyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap32x32_NextBlue;
            this.barButtonItemNextPage.Name = "barButtonItemNextPage";
            this.barButtonItemNextPage.ItemClick += Page_ItemClick;
            //
            // barButtonItemFirstPage
            //
            this.barButtonItemFirstPage.Caption = "Primera";
            this.barButtonItemFirstPage.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_First;
            this.barButtonItemFirstPage.Id = 50;
            this.barButtonItemFirstPage.Name = "barButtonItemFirstPage";
            this.barButtonItemFirstPage.ItemClick += Page_ItemClick;
            //
            // barButtonItemLastPage
            //
            this.barButtonItemLastPage.Caption = "Última";
            this.barButtonItemLastPage.Glyph = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Last;
            this.barButtonItemLastPage.Id = 51;
            this.barButtonItemLastPage.Name = "barButtonItemLastPage";
            this.barButtonItemLastPage.ItemClick += Page_ItemClick;
            //
            // documentViewerExReport
            //
            this.documentViewerExReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentViewerExReport.IsMetric = true;
            this.documentViewerExReport.Location = new System.Drawing.Point(0, 0);
            this.documentViewerExReport.Name = "documentViewerExReport";
            this.documentViewerExReport.PageBorderVisibility = DevExpress.DocumentView.PageBorderVisibility.AllWithoutSelection;
            this.documentViewerExReport.ShowPageMargins = false;
            this.documentViewerExReport.Size = new System.Drawing.Size(150, 150);
            this.documentViewerExReport.TabIndex = 8;
            this.documentViewerExReport.SelectedPageChanged += new System.EventHandler(this.DocumentViewerExReport_SelectedPageChanged);
            this.documentViewerExReport.DocumentChanged += new System.EventHandler(this.DocumentViewerExReport_DocumentChanged);
            this.documentViewerExReport.Layout += new System.Windows.Forms.LayoutEventHandler(this.DocumentViewerExReport_Layout);
            //
            // MDIChildReportsXtraReports
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MDIChildReportsXtraReports";
            this.PageSetupItemVisible = true;
            this.PrintPreviewItemVisible = false;
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReport)).EndInit();
            this.panelControlReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

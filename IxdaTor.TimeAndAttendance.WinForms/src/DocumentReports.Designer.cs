namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class DocumentReports
    {
        private System.ComponentModel.IContainer components;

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
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReport)).BeginInit();
            this.panelControlReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlReport
            // 
            this.panelControlReport.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControlReport.Appearance.Options.UseBackColor = true;
            this.panelControlReport.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlReport.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // ribbonControlMenu
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            // 
            // DocumentReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DocumentReports";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlReport)).EndInit();
            this.panelControlReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

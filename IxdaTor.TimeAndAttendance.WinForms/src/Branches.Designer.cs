namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class Branches
    {
        private System.ComponentModel.IContainer components;
        internal GridBranches gridBranchesBranches;
        internal IxdaTor.WinForms.GridViewEx GridViewEx1;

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
            this.gridBranchesBranches = new GridBranches();
            this.GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            this.panelMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBranchesBranches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlMenu
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Size = new System.Drawing.Size(664, 117);
            // 
            // panelMainContainer
            // 
            this.panelMainContainer.Controls.Add(this.gridBranchesBranches);
            this.panelMainContainer.Location = new System.Drawing.Point(0, 0);
            this.panelMainContainer.Size = new System.Drawing.Size(664, 561);
            // 
            // gridBranchesBranches
            // 
            this.gridBranchesBranches.AllowReview = false;
            this.gridBranchesBranches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBranchesBranches.Location = new System.Drawing.Point(50, 50);
            this.gridBranchesBranches.MainView = this.GridViewEx1;
            this.gridBranchesBranches.Name = "gridBranchesBranches";
            this.gridBranchesBranches.Size = new System.Drawing.Size(564, 461);
            this.gridBranchesBranches.TabIndex = 3;
            this.gridBranchesBranches.UseDefaultCalcColumnBestWidth = false;
            this.gridBranchesBranches.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx1});
            // 
            // GridViewEx1
            // 
            this.GridViewEx1.GridControl = this.gridBranchesBranches;
            this.GridViewEx1.Name = "GridViewEx1";
            // 
            // Branches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Branches";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            this.panelMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBranchesBranches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

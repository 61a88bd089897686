namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class Companies
    {
        private System.ComponentModel.IContainer components;
        internal GridCompanies gridCompaniesCompanies;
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
            this.gridCompaniesCompanies = new GridCompanies();
            this.GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCompaniesCompanies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlMenu
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Size = new System.Drawing.Size(664, 117);
            // 
            // gridCompaniesCompanies
            // 
            this.gridCompaniesCompanies.AllowReview = false;
            this.gridCompaniesCompanies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCompaniesCompanies.Location = new System.Drawing.Point(0, 117);
            this.gridCompaniesCompanies.MainView = this.GridViewEx1;
            this.gridCompaniesCompanies.Name = "gridCompaniesCompanies";
            this.gridCompaniesCompanies.Size = new System.Drawing.Size(664, 444);
            this.gridCompaniesCompanies.TabIndex = 3;
            this.gridCompaniesCompanies.UseDefaultCalcColumnBestWidth = false;
            this.gridCompaniesCompanies.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx1});
            // 
            // GridViewEx1
            // 
            this.GridViewEx1.GridControl = this.gridCompaniesCompanies;
            this.GridViewEx1.Name = "GridViewEx1";
            // 
            // Companies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gridCompaniesCompanies);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Companies";
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.gridCompaniesCompanies, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCompaniesCompanies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

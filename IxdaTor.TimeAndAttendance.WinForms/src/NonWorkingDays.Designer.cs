namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class NonWorkingDays
    {
        private System.ComponentModel.IContainer components;
        internal GridNonWorkingDays gridNonWorkingDaysNonWorkingDays;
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
            this.gridNonWorkingDaysNonWorkingDays = new GridNonWorkingDays();
            this.GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNonWorkingDaysNonWorkingDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlMenu
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Size = new System.Drawing.Size(664, 117);
            // 
            // gridNonWorkingDaysNonWorkingDays
            // 
            this.gridNonWorkingDaysNonWorkingDays.AllowReview = false;
            this.gridNonWorkingDaysNonWorkingDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNonWorkingDaysNonWorkingDays.InitialSortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            this.gridNonWorkingDaysNonWorkingDays.Location = new System.Drawing.Point(0, 117);
            this.gridNonWorkingDaysNonWorkingDays.MainView = this.GridViewEx1;
            this.gridNonWorkingDaysNonWorkingDays.Name = "gridNonWorkingDaysNonWorkingDays";
            this.gridNonWorkingDaysNonWorkingDays.Size = new System.Drawing.Size(664, 444);
            this.gridNonWorkingDaysNonWorkingDays.TabIndex = 3;
            this.gridNonWorkingDaysNonWorkingDays.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx1});
            this.gridNonWorkingDaysNonWorkingDays.TypeOfFormUsedForEditingRequired += new IxdaTor.WinForms.TypeEventHandler(this.GridNonWorkingDaysNonWorkingDays_TypeOfFormUsedForEditingRequired);
            // 
            // GridViewEx1
            // 
            this.GridViewEx1.GridControl = this.gridNonWorkingDaysNonWorkingDays;
            this.GridViewEx1.Name = "GridViewEx1";
            // 
            // NonWorkingDays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gridNonWorkingDaysNonWorkingDays);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NonWorkingDays";
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.gridNonWorkingDaysNonWorkingDays, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNonWorkingDaysNonWorkingDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

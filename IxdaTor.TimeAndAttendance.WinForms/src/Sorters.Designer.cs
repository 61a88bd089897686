namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class Sorters
    {
        private System.ComponentModel.IContainer components;
        internal TabbedGridsSorters tabbedGridsSortersSorters;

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
            this.tabbedGridsSortersSorters = new TabbedGridsSorters();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedGridsSortersSorters)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlMenu
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Size = new System.Drawing.Size(664, 117);
            // 
            // tabbedGridsSortersSorters
            // 
            this.tabbedGridsSortersSorters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabbedGridsSortersSorters.Location = new System.Drawing.Point(0, 117);
            this.tabbedGridsSortersSorters.Name = "tabbedGridsSortersSorters";
            this.tabbedGridsSortersSorters.Size = new System.Drawing.Size(664, 444);
            this.tabbedGridsSortersSorters.TabIndex = 3;
            this.tabbedGridsSortersSorters.TypeOfFormUsedForEditing = null;
            this.tabbedGridsSortersSorters.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabbedGridsSortersSorters_SelectedPageChanged);
            // 
            // Sorters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tabbedGridsSortersSorters);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Sorters";
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.tabbedGridsSortersSorters, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedGridsSortersSorters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

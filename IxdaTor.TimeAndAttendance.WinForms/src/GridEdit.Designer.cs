using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class GridEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGrid dataGridMainGrid;
        private IxdaTor.WinForms.GridViewEx gridViewEx1;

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

            if (disposing)
            {
                BarButtonItemClone.Dispose();
                BarButtonItemDelete.Dispose();
                BarButtonItemEdit.Dispose();
                BarButtonItemNew.Dispose();
                BarButtonItemReload.Dispose();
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
            this.dataGridMainGrid = new IxdaTor.TimeAndAttendance.WinForms.DataGrid();
            this.gridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // barTop
            // 
            this.barTop.OptionsBar.AllowCollapse = true;
            this.barTop.OptionsBar.AllowQuickCustomization = false;
            this.barTop.OptionsBar.DisableCustomization = true;
            this.barTop.OptionsBar.DrawBorder = false;
            this.barTop.OptionsBar.UseWholeRow = true;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dataGridMainGrid);
            // 
            // dataGridMainGrid
            // 
            this.dataGridMainGrid.AllowReview = false;
            this.dataGridMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridMainGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGridMainGrid.MainView = this.gridViewEx1;
            this.dataGridMainGrid.MenuManager = this.barManagerMain;
            this.dataGridMainGrid.Name = "dataGridMainGrid";
            this.dataGridMainGrid.Size = new System.Drawing.Size(400, 373);
            this.dataGridMainGrid.TabIndex = 0;
            this.dataGridMainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEx1});
            this.dataGridMainGrid.ObjectAboutToBeDeleted += new CancelDataItemEventHandler(this.DataGridMainGrid_ObjectAboutToBeDeleted);
            this.dataGridMainGrid.TypeOfFormUsedForEditingRequired += new TypeEventHandler(this.DataGridMainGrid_TypeOfFormUsedForEditingRequired);
            this.dataGridMainGrid.FocusedRowObjectChanged += new FocusedRowObjectChangedEventHandler(this.DataGridMainGrid_FocusedRowObjectChanged);
            this.dataGridMainGrid.RowDoubleClick += new System.EventHandler<IxdaTor.WinForms.RowDoubleClickEventArgs>(this.DataGridMainGrid_RowDoubleClick);
            this.dataGridMainGrid.Localize += new System.EventHandler(this.DataGridMainGrid_Localize);
            this.dataGridMainGrid.SetDataSource += new System.EventHandler<IxdaTor.WinForms.DataSourceEventArgs>(this.DataGridMainGrid_SetDataSource);
            this.dataGridMainGrid.DataSourceSet += new System.EventHandler(this.DataGridMainGrid_DataSourceSet);
            this.dataGridMainGrid.Load += new System.EventHandler(this.DataGridMainGrid_Load);
            this.dataGridMainGrid.GotFocus += new System.EventHandler(this.DataGridMainGrid_GotFocus);
            this.dataGridMainGrid.LostFocus += new System.EventHandler(this.DataGridMainGrid_LostFocus);
            // 
            // gridViewEx1
            // 
            this.gridViewEx1.GridControl = this.dataGridMainGrid;
            this.gridViewEx1.Name = "gridViewEx1";
            // 
            // GridEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "GridEdit";
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

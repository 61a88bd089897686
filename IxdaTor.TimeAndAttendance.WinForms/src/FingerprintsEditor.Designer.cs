namespace IxdaTor.TimeAndAttendance.WinForms
{
#pragma warning disable IDE1006 // Estilos de nombres
    partial class FingerprintsEditor
#pragma warning restore IDE1006 // Estilos de nombres
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.BarButtonItemAdd?.Dispose();
                this.BarButtonItemDelete?.Dispose();

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridExFingerprintTemplates = new IxdaTor.WinForms.GridEx();
            this.gridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridExFingerprintTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.gridExFingerprintTemplates);
            // 
            // gridExFingerprintTemplates
            // 
            this.gridExFingerprintTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExFingerprintTemplates.Location = new System.Drawing.Point(0, 1);
            this.gridExFingerprintTemplates.MainView = this.gridViewEx1;
            this.gridExFingerprintTemplates.MenuManager = this.barManagerMain;
            this.gridExFingerprintTemplates.Name = "gridExFingerprintTemplates";
            this.gridExFingerprintTemplates.Size = new System.Drawing.Size(400, 377);
            this.gridExFingerprintTemplates.TabIndex = 0;
            this.gridExFingerprintTemplates.UseDefaultCalcColumnBestWidth = false;
            this.gridExFingerprintTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEx1});
            this.gridExFingerprintTemplates.CustomColumnDisplayText += GridExFingerprintTemplates_CustomColumnDisplayText;
            this.gridExFingerprintTemplates.FocusedRowObjectChanged += GridExFingerprintTemplates_FocusedRowObjectChanged;
            this.gridExFingerprintTemplates.SetColumns += GridExFingerprintTemplates_SetColumns;
            this.gridExFingerprintTemplates.SetDataSource += GridExFingerprintTemplates_SetDataSource;
            this.gridExFingerprintTemplates.KeyDown += GridExFingerprintTemplates_KeyDown;
            // 
            // gridViewEx1
            // 
            this.gridViewEx1.GridControl = this.gridExFingerprintTemplates;
            this.gridViewEx1.Name = "gridViewEx1";
            // 
            // FingerprintsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "FingerprintsEditor";
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridExFingerprintTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEx1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private IxdaTor.WinForms.GridEx gridExFingerprintTemplates;
        private IxdaTor.WinForms.GridViewEx gridViewEx1;
    }
}

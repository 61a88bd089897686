using System;
using System.Windows.Forms;

using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Manejo para el catálogo de Horarios.
    /// </summary>
    public class Schedules : MDIChildGridEdit
    {
        #region Constructor
        /// <summary>
        /// Crea una nueva instancia de Schedules.
        /// </summary>
        public Schedules()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region GetEditObjectType
        /// <summary>
        /// Obtiene el tipo de dato con que se guarda la información.
        /// </summary>
        /// <returns>Un Type con el tipo de dato.</returns>
        protected override Type GetEditObjectType()
        {
            // Rows of this catalogue are DbSchedule. The cast in the delete confirmation depends
            // on this, so changing the type means changing that cast too.
            return typeof(DbSchedule);
        }
        #endregion

        #region Localize
        /// <summary>
        /// Carga los letreros del formulario en el idioma correspondiente.
        /// </summary>
        protected override void Localize()
        {
            // Base labels are set first, so the title and group caption set here replace them.
            base.Localize();

            // Formulario.
            Text = Local.GetString("Horarios");

            // Menú.
            ribbonPageGroupEdit.Text = Local.GetString("Horario");
        }
        #endregion

        #region OnLoad
        /// <summary>
        /// Se ejecuta al abrir el formulario.
        /// </summary>
        /// <param name="e">Argumentos que acompañan al evento.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This is set after base.OnLoad has run, so the base load code runs before MainGrid
            // points at the schedules grid.
            MainGrid = gridSchedulesSchedules;
        }
        #endregion

        #region OnObjectAboutToBeDeleted
        /// <summary>
        /// Este método se invoca antes de borrar el objeto.
        /// </summary>
        /// <param name="e">Argumento del evento.</param>
        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            base.OnObjectAboutToBeDeleted(e);
            if (e == null)
                throw new ArgumentNullException(nameof(e));

            // Pregunta al usuario si desea borrar.
            string Message = Local.GetString("¿Confirma que desea borrar el horario \"{0}\"?");
            // Cancel is the negation of the answer, so the schedule is deleted only when the
            // question returns true; any other answer keeps it. The schedule's Name fills the {0}
            // placeholder.
            e.Cancel = !MsgBox.AskNoOrYes(this, Message, ((DbSchedule)e.DataItem).Name);
        }
        #endregion

        #region OnTypeOfFormUsedForEditingRequired
        /// <summary>
        /// Obtiene el tipo de formulario a crear para editar el objeto indicado.
        /// </summary>
        /// <param name="e">Argumentos para determinar el tipo del formulario.</param>
        protected override void OnTypeOfFormUsedForEditingRequired(TypeEventArgs e)
        {
            base.OnTypeOfFormUsedForEditingRequired(e);
            if ((object)e == null)
                throw new ArgumentNullException(nameof(e));

            // Each schedule row is edited in a Schedule form.
            e.Type = typeof(Schedule);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Libera la memoria ocupada por los objetos no administrados, y opcionalmente también los administrados.
        /// </summary>
        /// <param name="disposing">Si es <see langword="true"/>, se liberan tanto los objetos administrados como los no administrados; en caso contrario, solo se liberan los no administrados.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer code creates it, so it is checked before being
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.gridSchedulesSchedules = new IxdaTor.TimeAndAttendance.WinForms.GridSchedules();
            this.GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedulesSchedules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonPageGroupAutomation
            // 
            this.ribbonPageGroupAutomation.Visible = true;
            // 
            // ribbonControlMenu
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Size = new System.Drawing.Size(664, 117);
            // 
            // gridSchedulesSchedules
            // 
            this.gridSchedulesSchedules.AllowReview = false;
            this.gridSchedulesSchedules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSchedulesSchedules.Location = new System.Drawing.Point(0, 117);
            this.gridSchedulesSchedules.MainView = this.GridViewEx1;
            this.gridSchedulesSchedules.MenuManager = this.ribbonControlMenu;
            this.gridSchedulesSchedules.Name = "gridSchedulesSchedules";
            this.gridSchedulesSchedules.Size = new System.Drawing.Size(664, 444);
            this.gridSchedulesSchedules.TabIndex = 3;
            this.gridSchedulesSchedules.UseDefaultCalcColumnBestWidth = false;
            this.gridSchedulesSchedules.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx1});
            // 
            // GridViewEx1
            // 
            this.GridViewEx1.GridControl = this.gridSchedulesSchedules;
            this.GridViewEx1.Name = "GridViewEx1";
            // 
            // Schedules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.CloneButtonVisible = true;
            this.Controls.Add(this.gridSchedulesSchedules);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Schedules";
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.gridSchedulesSchedules, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSchedulesSchedules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        internal GridSchedules gridSchedulesSchedules;
        internal IxdaTor.WinForms.GridViewEx GridViewEx1;
    }
}

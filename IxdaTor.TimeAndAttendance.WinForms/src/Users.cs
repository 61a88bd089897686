using System;
using System.Windows.Forms;

using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Manejo para el catálogo de Usuarios.
    /// </summary>
    public class Users : MDIChildGridEdit
    {
        #region Constructor
        /// <summary>
        /// Crea una nueva instancia de Users.
        /// </summary>
        public Users()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region OnObjectAboutToBeCloned
        /// <summary>
        /// Este método se invoca antes de clonar el objeto.
        /// </summary>
        /// <param name="e">Argumento del evento.</param>
        protected override void OnObjectAboutToBeCloned(CancelDataItemEventArgs e)
        {
            base.OnObjectAboutToBeCloned(e);
            // Administrator accounts can never be duplicated: the alert names the account and
            // Cancel stops the clone. Any other user is cloned without a prompt.
            if (((DbUser)e.DataItem).IsAdministrator)
            {
                string Message = Local.GetString("No se permite duplicar al usuario \"{0}\".");
                MsgBox.Alert(this, Message, ((DbUser)e.DataItem).DisplayName);
                e.Cancel = true;
            }
        }
        #endregion

        #region GetEditObjectType
        /// <summary>
        /// Obtiene el tipo de dato con que se guarda la información.
        /// </summary>
        /// <returns>Un Type con el tipo de dato.</returns>
        protected override Type GetEditObjectType()
        {
            // Rows are DbUser. Every cast to DbUser in the clone and delete hooks depends on this.
            return typeof(DbUser);
        }
        #endregion

        #region Localize
        /// <summary>
        /// Carga los letreros del formulario en el idioma correspondiente.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();

            // Formulario.
            Text = Local.GetString("Usuarios");

            // Menú.
            ribbonPageGroupEdit.Text = Local.GetString("Usuario");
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
            // points at the users grid.
            MainGrid = gridUsersUsers;
        }
        #endregion

        #region OnObjectAboutToBeDeleted
        /// <summary>
        /// Este método se invoca antes de borrar el objeto.
        /// </summary>
        /// <param name="e">Argumento del evento.</param>
        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            // The checks run in order and stop at the first match: administrator, then the
            // signed-in user, then the question. A signed-in administrator therefore sees the
            // administrator message, and the question is asked only when neither rule blocks.
            base.OnObjectAboutToBeDeleted(e);

            // El usuario administrador no se puede borrar.
            if (((DbUser)e.DataItem).IsAdministrator)
            {
                string Message = Local.GetString("No se permite borrar al usuario \"{0}\".");
                MsgBox.Alert(this, Message, ((DbUser)e.DataItem).DisplayName);
                e.Cancel = true;
            }
            else if (((PersistentObject)(DbUser)e.DataItem).ID == Ws.CurrentUser.ID)
            {
                // El usuario actual no se puede borrar.
                string Message = Local.GetString("No se permite borrar al usuario actual.");
                // This branch runs when the row's ID equals Ws.CurrentUser.ID. Because the match
                // is by ID, another instance of the same record still counts as the signed-in
                // user.
                MsgBox.Alert(this, Message);
                e.Cancel = true;
            }
            else
            {
                // Pregunta al usuario si desea borrar.
                string Message = Local.GetString("¿Confirma que desea borrar al usuario \"{0}\"?");
                // Cancel is the negation of the answer, so the account is deleted only when the
                // question returns true.
                e.Cancel = !MsgBox.AskNoOrYes(this, Message, ((DbUser)e.DataItem).DisplayName);
            }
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

            // Each user row is edited in a User form.
            e.Type = typeof(User);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Libera la memoria ocupada por los objetos no administrados, y opcionalmente también los administrados.
        /// </summary>
        /// <param name="disposing">Si es <see langword="true"/>, se liberan tanto los objetos administrados como los no administrados; en caso contrario, solo se liberan los no administrados.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.gridUsersUsers = new IxdaTor.TimeAndAttendance.WinForms.GridUsers();
            this.GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsersUsers)).BeginInit();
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
            // gridUsersUsers
            // 
            this.gridUsersUsers.AllowReview = false;
            this.gridUsersUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUsersUsers.Location = new System.Drawing.Point(0, 117);
            this.gridUsersUsers.MainView = this.GridViewEx1;
            this.gridUsersUsers.Name = "gridUsersUsers";
            this.gridUsersUsers.Size = new System.Drawing.Size(664, 444);
            this.gridUsersUsers.TabIndex = 3;
            this.gridUsersUsers.UseDefaultCalcColumnBestWidth = false;
            this.gridUsersUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx1});
            // 
            // GridViewEx1
            // 
            this.GridViewEx1.GridControl = this.gridUsersUsers;
            this.GridViewEx1.Name = "GridViewEx1";
            // 
            // Users
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.CloneButtonVisible = true;
            this.Controls.Add(this.gridUsersUsers);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Users";
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.gridUsersUsers, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsersUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        internal GridUsers gridUsersUsers;
        internal IxdaTor.WinForms.GridViewEx GridViewEx1;
    }
}

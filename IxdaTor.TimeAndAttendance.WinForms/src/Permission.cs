/*
 * A form for editing a DbPermission that belongs to an employee. EditData holds the employee and
 * EditObject the permission. OnLoad links the two and adds the employee's name to the title.
 * Reported validation errors are shown as an alert, with a localized message only for duplicate
 * values.
 */
#region
using System;
using DevExpress.XtraLayout;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;
#endregion
namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class Permission : DataForm, Util.IValidationErrorAware<Util.StandardValidationErrorReason>

    {
        public Permission()
        {
            InitializeComponent();
            SetIcon(Bitmap16x16.Status);
        }

        #region Propiedades
        /// <summary>
        /// The cast throws if EditData holds any other type; if EditData is null, OnLoad fails when
        /// it reads FullName.
        /// </summary>
        private DbEmployee Employee
        {
            get { return (DbEmployee) EditData; }
        }
        #endregion

        #region Metodos
        public void ValidationErrorOccurred(Util.ValidationError validationError)
        {
            string msg = null;
            // For any reason other than DuplicateValue, msg stays null when it is passed to the
            // alert.
            if (Equals(validationError.Reason, Util.StandardValidationErrorReason.DuplicateValue))
                msg = Local.GetString(
                    "Ya existe otro permiso asignado al mismo empleado en la misma fecha.");
            MsgBox.Alert(this, msg);
        }

        /// <summary>
        /// OnLoad casts EditObject to DbPermission, so this type must match that cast.
        /// </summary>
        protected override Type GetEditObjectType()
        {
            return typeof (DbPermission);
        }

        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Permiso");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ((DbPermission) EditObject).Employee = Employee;
            // The title gains " - " and the employee's full name.
            Text += " - " + Employee.FullName;
        }
        #endregion

        #region región Diseño de pantalla

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private PermissionEditor permissionEditorPermission;
        private LayoutControlItem layoutControlItemPermission;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.permissionEditorPermission = new IxdaTor.TimeAndAttendance.WinForms.PermissionEditor();
            this.layoutControlItemPermission = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPermission)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.permissionEditorPermission);
            this.layoutControlMain.Size = new System.Drawing.Size(784, 434);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPermission});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(784, 434);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 434);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(784, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(678, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(584, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(490, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(470, 25);
            // 
            // permissionEditorPermission
            // 
            this.permissionEditorPermission.Location = new System.Drawing.Point(16, 16);
            this.permissionEditorPermission.Name = "permissionEditorPermission";
            this.permissionEditorPermission.Size = new System.Drawing.Size(752, 416);
            this.permissionEditorPermission.TabIndex = 4;
            // 
            // layoutControlItemPermission
            // 
            this.layoutControlItemPermission.Control = this.permissionEditorPermission;
            this.layoutControlItemPermission.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPermission.Name = "layoutControlItemPermission";
            this.layoutControlItemPermission.Size = new System.Drawing.Size(756, 420);
            this.layoutControlItemPermission.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPermission.TextVisible = false;
            // 
            // Permission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(984, 491);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Permission";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPermission)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}

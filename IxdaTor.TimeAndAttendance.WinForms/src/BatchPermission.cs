/*
 * Shows a modal dialog that builds one permission and copies it to many employees at once. The
 * user picks employees on one tab and fills in the permission on the other. OK checks that at
 * least one employee is selected and that the permission tab has been shown, copies the editor
 * values into a new DbPermission, asks for confirmation, and copies the permission to each
 * selected employee. The connection is checked before a tab switch, before and after the
 * confirmation prompt, and on every connection status change, and the form closes or refuses to
 * act when that check fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Xpo.Exceptions;
using DevExpress.XtraTab;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class BatchPermission : ModalFormWithLayoutControl
    {
        /// <summary>
        /// Reasons recorded by ValidateFields and turned into messages by GetValidationErrorMessage
        /// through ValidationError.Reason.
        /// </summary>
        private enum BatchPermissionValidationErrorReason
        {
            NoError,
            NoEmployeesSelected,
            PermissionNotReviewed
        }

        /// <summary>
        /// Cleared and refilled on each ValidateFields call. OnOKClick only reports the first
        /// entry, and the employee error is added first, so it wins when both checks fail.
        /// </summary>
        private readonly ValidationErrors KnownValidationErrors;

        /// <summary>
        /// Set once the permission tab becomes the selected page and never reset here, so one visit
        /// satisfies validation for the rest of the dialog's life.
        /// </summary>
        private bool PermissionReviewed;

        private System.ComponentModel.IContainer components;
        internal TabEx tabExMain;
        internal XtraTabPage xtraTabPageEmployees;
        internal EmployeeSelector employeeSelectorEmployees;
        internal XtraTabPage xtraTabPagePermission;
        internal PermissionEditor permissionEditorPermission;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMain;

        public BatchPermission()
        {
            InitializeComponent();
            // The handler is detached in Dispose(true), so the subscription lasts only as long as
            // the form.
            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
            SetIcon(Bitmap16x16.Team);
            KnownValidationErrors = new ValidationErrors();
        }

        protected override System.Windows.Forms.Control FirstFocusableControl => employeeSelectorEmployees;

        /// <summary>
        /// ForceInitialize loads the selector so RowCount is real before the check. With zero rows
        /// the user gets an alert and the dialog is never shown, and the using block disposes the
        /// form on both paths.
        /// </summary>
        public static void AttemptShowDialog(System.Windows.Forms.Form owner)
        {
            using (var form = new BatchPermission())
            {
                form.employeeSelectorEmployees.ForceInitialize();

                if (form.employeeSelectorEmployees.RowCount == 0)
                {
                    MsgBox.Alert(owner, Local.NoEmployeesFoundString);
                    return;
                }

                form.ShowDialog(owner);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;
            }

            base.Dispose(disposing);
        }

        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Crear permiso en grupo");
            this.xtraTabPageEmployees.Text = Local.GetString("Empleados");
            this.xtraTabPagePermission.Text = Local.GetString("Permiso");
        }

        protected override void OnOKClick(EventArgs e)
        {
            base.OnOKClick(e);

            // Checked before any object is created, so a lost connection leaves nothing behind.
            if (!Ws.EnsureValidConnection(this.employeeSelectorEmployees.DataSource)) return;

            if (ValidateFields())
            {
                var dbPermission = new DbPermission(Ws.Session);
                var dbEmployees = this.employeeSelectorEmployees.SelectedEmployees;

                // Fills the new permission from the form's bound controls, including the
                // permission editor.
                DataFormMapping.FormToObject(dbPermission, this);

                try
                {
                    if (AskForConfirmation(dbEmployees))
                    {
                        // Checked again because the confirmation prompt can stay open for any
                        // length of time.
                        if (!Ws.EnsureValidConnection(this.employeeSelectorEmployees.DataSource)) return;

                        // The form closes only if at least one employee received the permission.
                        // If every copy fails, the dialog stays open so the user can change the
                        // period or the selection.
                        if (AssignToEmployees(dbEmployees, dbPermission) > 0)
                        {
                            Close();
                        }
                    }
                }
                catch (CannotLoadObjectsException)
                {
                    // Also reached when AskForConfirmation or AssignToEmployees is given an empty
                    // employee list, since both throw this exception for that case.
                    MsgBox.Alert(this, Local.CannotLoadObjectsExceptionMessage);
                    Close();
                }

                // Runs after success, after a declined prompt and after the catch, but not after
                // the early return at the second connection check.
                dbPermission.Reload();
            }
            else
            {
                // The Tag of each error is the control passed to KnownValidationErrors.Add, so the
                // focus goes to the employee selector or to the permission tab.
                FocusChildRelatedToValidationError(KnownValidationErrors.First());
                MsgBox.Alert(this, GetValidationErrorMessage(KnownValidationErrors.First()));
            }
        }

        private static void FocusChildRelatedToValidationError(ValidationError validationError)
        {
            (validationError.Tag as System.Windows.Forms.Control).FocusEx();
        }

        /// <summary>
        /// Builds a singular or plural question. For example, one employee gives the quoted full
        /// name, and 1500 employees give "1,500" under an en-US culture because of the N0 format.
        /// The answer decides whether OnOKClick goes on to assign.
        /// </summary>
        private bool AskForConfirmation(IEnumerable<DbEmployee> employees)
        {
            if (employees.IsEmpty())
            {
                throw new CannotLoadObjectsException(null);
            }

            string message;

            if (employees.Count() == 1)
            {
                message =
                    Local.GetString(
                        "¿Confirma que desea asignar el permiso al empleado \"{0}\"?");
                message = string.Format(CultureInfo.CurrentCulture, message,
                    employees.Single().FullName);
            }
            else
            {
                message =
                    Local.GetString(
                        "¿Confirma que desea asignar el permiso a los {0:N0} empleados seleccionados?");
                message = string.Format(CultureInfo.CurrentCulture, message,
                    employees.Count());
            }

            return MsgBox.AskNoOrYes(this, message);
        }

        /// <summary>
        /// CopyToEmployees returns the employees that received the permission, and the failures are
        /// the rest. employeesFail is a lazy query, so it is evaluated again at Any, OrderBy and
        /// Count. For example, with 13 failures, the 10 lowest numbers are listed and an arrow line
        /// marks the 3 not shown. The returned success count decides whether OnOKClick closes the
        /// form.
        /// </summary>
        private int AssignToEmployees(IEnumerable<DbEmployee> employees, DbPermission permission)
        {
            if (employees.IsEmpty())
            {
                throw new CannotLoadObjectsException(null);
            }

            var employeesSuccess = permission.CopyToEmployees(employees);
            var employeesFail = employees.Where(o => !employeesSuccess.Contains(o));

            if (employeesFail.Any())
            {
                var message = Local.GetString(
                    "El permiso no pudo asignarse.\n\n" +
                    "Asegúrese de que no existan otros permisos asignados en el mismo periodo e intente de nuevo.\n");

                foreach (var employee in employeesFail.OrderBy(o => o.Number).Take(10))
                {
                    message += string.Format("\n {0}. {1}", employee.Number, employee.FullName);
                }

                if (employeesFail.Count() > 10)
                {
                    message += Environment.NewLine + "↓";
                }

                MsgBox.Alert(this, message);
            }

            // When there are zero successes, no success message is shown; only the failure alert
            // above appears.
            if (employeesSuccess.Count() == 1)
            {
                var message = Local.GetString(
                    "El permiso se asignó correctamente al empleado \"{0}\".");
                MsgBox.Inform(this, message, employeesSuccess.Single().FullName);
            }
            else if (employeesSuccess.Count() > 1)
            {
                var message = Local.GetString(
                    "El permiso se asignó correctamente a {0:N0} empleados.");
                MsgBox.Inform(this, message, employeesSuccess.Count());
            }

            return employeesSuccess.Count();
        }

        /// <summary>
        /// Returns null for any reason other than the two handled here.
        /// </summary>
        private string GetValidationErrorMessage(ValidationError validationError)
        {
            string result = null;

            if (Equals(validationError.Reason, BatchPermissionValidationErrorReason.NoEmployeesSelected))
            {
                result = Local.GetString("Debe seleccionarse al menos un empleado.");
            }
            else if (Equals(validationError.Reason, BatchPermissionValidationErrorReason.PermissionNotReviewed))
            {
                result = Local.GetString(
                    "Debe revisar los detalles del permiso antes de continuar.\n\n" +
                    "Haga clic en la ficha {0} y asegúrese de que el permiso esté configurado correctamente.");
                // Puts the localized tab caption into the text, so the message names the tab as
                // the user sees it.
                result = string.Format(CultureInfo.CurrentCulture, result,
                    this.xtraTabPagePermission.Text);
            }

            return result;
        }

        private void TabExMain_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == xtraTabPagePermission)
            {
                PermissionReviewed = true;
            }
        }

        /// <summary>
        /// Cancelling keeps the current tab when the connection check fails. Because of this, a
        /// failed check can also stop the tab switch that would set PermissionReviewed.
        /// </summary>
        private void TabExMain_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (!Ws.EnsureValidConnection(this.employeeSelectorEmployees.DataSource))
            {
                e.Cancel = true;
            }
        }

        private bool ValidateFields()
        {
            KnownValidationErrors.Clear();

            // Reloads the selector when nothing is selected, so the user sees current data before
            // picking again.
            if (this.employeeSelectorEmployees.SelectedEmployees.IsEmpty())
            {
                KnownValidationErrors.Add(this.employeeSelectorEmployees.Name,
                    BatchPermissionValidationErrorReason.NoEmployeesSelected,
                    this.employeeSelectorEmployees);
                this.employeeSelectorEmployees.Reload();
            }

            if (!PermissionReviewed)
            {
                KnownValidationErrors.Add(this.xtraTabPagePermission.Name,
                    BatchPermissionValidationErrorReason.PermissionNotReviewed,
                    this.xtraTabPagePermission);
            }

            return KnownValidationErrors.Count == 0;
        }

        /// <summary>
        /// Closes the dialog as soon as the connection stops passing the check, even in the middle
        /// of editing.
        /// </summary>
        private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            if (!Ws.EnsureValidConnection(this.employeeSelectorEmployees.DataSource))
            {
                Close();
            }
        }

        /// <summary>
        /// Designer layout. The dialog opens on the employees tab, MultiSelect allows several
        /// employees to be chosen, and both tab events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchPermission));
            this.tabExMain = new TabEx();
            this.xtraTabPageEmployees = new XtraTabPage();
            this.employeeSelectorEmployees = new EmployeeSelector();
            this.xtraTabPagePermission = new XtraTabPage();
            this.permissionEditorPermission = new PermissionEditor();
            this.layoutControlItemMain = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabExMain)).BeginInit();
            this.tabExMain.SuspendLayout();
            this.xtraTabPageEmployees.SuspendLayout();
            this.xtraTabPagePermission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.tabExMain);
            this.layoutControlMain.Size = new System.Drawing.Size(734, 494);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItemMain});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(734, 494);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 494);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(734, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(628, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(534, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(440, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(420, 25);
            // 
            // tabExMain
            // 
            this.tabExMain.Location = new System.Drawing.Point(14, 14);
            this.tabExMain.Name = "tabExMain";
            this.tabExMain.SelectedTabPage = this.xtraTabPageEmployees;
            this.tabExMain.Size = new System.Drawing.Size(706, 480);
            this.tabExMain.TabIndex = 4;
            this.tabExMain.TabPages.AddRange(new XtraTabPage[] {
                this.xtraTabPageEmployees,
                this.xtraTabPagePermission});
            this.tabExMain.SelectedPageChanged += new TabPageChangedEventHandler(this.TabExMain_SelectedPageChanged);
            this.tabExMain.SelectedPageChanging += new TabPageChangingEventHandler(this.TabExMain_SelectedPageChanging);
            // 
            // xtraTabPageEmployees
            // 
            this.xtraTabPageEmployees.Controls.Add(this.employeeSelectorEmployees);
            this.xtraTabPageEmployees.Name = "xtraTabPageEmployees";
            this.xtraTabPageEmployees.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.xtraTabPageEmployees.Size = new System.Drawing.Size(700, 452);
            this.xtraTabPageEmployees.Text = "#Employees";
            // 
            // employeeSelectorEmployees
            // 
            this.employeeSelectorEmployees.BackColor = System.Drawing.Color.FromArgb(211, 212, 215);
            this.employeeSelectorEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeSelectorEmployees.Location = new System.Drawing.Point(0, 5);
            this.employeeSelectorEmployees.MultiSelect = true;
            this.employeeSelectorEmployees.Name = "employeeSelectorEmployees";
            this.employeeSelectorEmployees.SelectedEmployees = new DbEmployee[0];
            this.employeeSelectorEmployees.ShowBottomBar = true;
            this.employeeSelectorEmployees.Size = new System.Drawing.Size(700, 447);
            this.employeeSelectorEmployees.StatusCaption = "\uFFFC";
            this.employeeSelectorEmployees.StatusGlymp = ((System.Drawing.Image)(resources.GetObject("employeeSelectorEmployees.StatusGlymp")));
            this.employeeSelectorEmployees.TabIndex = 0;
            // 
            // xtraTabPagePermission
            // 
            this.xtraTabPagePermission.Controls.Add(this.permissionEditorPermission);
            this.xtraTabPagePermission.Name = "xtraTabPagePermission";
            this.xtraTabPagePermission.Padding = new System.Windows.Forms.Padding(10);
            this.xtraTabPagePermission.Size = new System.Drawing.Size(700, 452);
            this.xtraTabPagePermission.Text = "#Permission";
            // 
            // permissionEditorPermission
            // 
            this.permissionEditorPermission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.permissionEditorPermission.Location = new System.Drawing.Point(10, 10);
            this.permissionEditorPermission.Name = "permissionEditorPermission";
            this.permissionEditorPermission.Size = new System.Drawing.Size(680, 432);
            this.permissionEditorPermission.TabIndex = 0;
            // 
            // layoutControlItemMain
            // 
            this.layoutControlItemMain.Control = this.tabExMain;
            this.layoutControlItemMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMain.Name = "layoutControlItemMain";
            this.layoutControlItemMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemMain.Size = new System.Drawing.Size(706, 480);
            this.layoutControlItemMain.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMain.TextVisible = false;
            // 
            // BatchPermission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(934, 551);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "BatchPermission";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabExMain)).EndInit();
            this.tabExMain.ResumeLayout(false);
            this.xtraTabPageEmployees.ResumeLayout(false);
            this.xtraTabPagePermission.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

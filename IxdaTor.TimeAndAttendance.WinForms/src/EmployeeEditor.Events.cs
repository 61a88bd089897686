/*
 * Drives the employee editor form. Localize puts translated captions on tabs, groups, fields and
 * option items. OnLoad proposes an employee number for new records, labels the sorter and
 * custom-field items from workspace settings, may pre-add a schedule assignment, and makes
 * top-docked tab layouts recompute their size. Clicking OK is cancelled when licensing does not
 * allow the employee to be active. SetSecurity presets and locks the company, branch and sorter
 * selectors from the user's restrictions and the connection's branch. Small helpers find the
 * numbered sorter and custom-field controls by name, and event handlers give embedded editors
 * their edit form types and the employment start date.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class EmployeeEditor : DataForm, IDigitalRightsAware, IValidationErrorAware<EmployeeValidationErrorReason>
    {
        /// <summary>
        /// Calls the base first, then overwrites each visible caption with its localized text,
        /// keyed by the Spanish source string.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Empleado");

            xtraTabPageGeneral.Text = Local.GetString("General");

            layoutControlGroupIdentification.Text = Local.GetString("Identificación");

            buttonExSelectPicture.Text = Local.GetString("Seleccionar fotografía...");

            buttonExDeletePicture.Text = Local.GetString("Remover fotografía");

            layoutControlItemName.Text = Local.GetString("Nombre");

            layoutControlItemLastName.Text = Local.GetString("Apellidos");

            layoutControlItemNumber.Text = Local.GetString("Número");

            layoutControlItemPassword.Text = Local.GetString("Contraseña");

            layoutControlGroupAddress.Text = Local.GetString("Domicilio");

            layoutControlItemStreet.Text = Local.GetString("Calle");

            layoutControlItemNumberOut.Text = Local.GetString("No. exterior");

            layoutControlItemNumberIn.Text = Local.GetString("No. interior");

            layoutControlItemAddress2.Text = Local.GetString("Colonia");

            layoutControlItemPostalCode.Text = Local.GetString("C.P.");

            layoutControlItemCity.Text = Local.GetString("Municipio o delegación");

            layoutControlItemState.Text = Local.GetString("Estado");

            layoutControlItemCountry.Text = Local.GetString("País");

            layoutControlGroupContact.Text = Local.GetString("Contacto");

            layoutControlItemPhone.Text = Local.GetString("Teléfono domicilio");

            layoutControlItemMobilePhone.Text = Local.GetString("Teléfono móvil");

            layoutControlItemEMail.Text = Local.GetString("Correo electrónico");

            layoutControlItemOfficePhone.Text = Local.GetString("Teléfono oficina");

            layoutControlItemPhoneExtension1.Text = Local.GetString("Extensión 1");

            layoutControlItemPhoneExtension2.Text = Local.GetString("Extensión 2");

            layoutControlItemEmergencyContact.Text = Local.GetString("Contacto en caso de emergencia");

            xtraTabPageScheduleAssignments.Text = Local.GetString("Horario");

            xtraTabPageVacations.Text = Local.GetString("Vacaciones");

            layoutControlItemTimeClockStatus.Text = Local.GetString("Estatus");

            // The radio group is indexed by enum value, so each line sets the caption of the
            // option for that status.
            radioGroupExTimeClockStatus[EmployeeTimeClockStatuses.Active].Description = Local.GetString("Activo: el empleado puede registrar entradas y salidas");

            radioGroupExTimeClockStatus[EmployeeTimeClockStatuses.Inactive].Description = Local.GetString("Inactivo: el empleado no puede registrar entradas y salidas");

            layoutControlItemSocialSecurityNumber.Text = Local.GetString("Número de seguridad social");

            checkEditVisibleInTimeClock.Text = Local.GetString("Las entradas y salidas son visibles en el software reloj checador");

            xtraTabPageMisc.Text = Local.GetString("Misceláneos");

            layoutControlGroupTimeClock.Text = Local.GetString("Reloj checador");

            layoutControlItemTimeClockMode.Text = Local.GetString("Registro de entradas y salidas");

            radioGroupExTimeClockMode[EmployeeTimeClockModes.SoftwareOrDevice].Description = Local.GetString("En software reloj checador y en reloj checador autónomo");

            radioGroupExTimeClockMode[EmployeeTimeClockModes.Software].Description = Local.GetString("Solamente en software reloj checador");

            layoutControlItemTimeClockStartDate.Text = Local.GetString("Inicio de registros en el reloj checador");

            radioGroupExTimeClockMode[EmployeeTimeClockModes.Device].Description = Local.GetString("Solamente en reloj checador autónomo");

            layoutControlItemForceBiometricIdentificationInTimeClock.Text = Local.GetString("Uso de lector de huella digital");

            booleanRadioGroupForceBiometricIdentificationInTimeClock[false].Description = Local.GetString("Permitir registro con teclado");

            booleanRadioGroupForceBiometricIdentificationInTimeClock[true].Description = Local.GetString("Si el empleado tiene huellas digitales capturadas entonces forzar registro con lector biométrico");

            xtraTabPagePersonal.Text = Local.GetString("Personal");

            layoutControlGroupIdentity.Text = Local.GetString("Identidad");

            layoutControlItemBirthDate.Text = Local.GetString("Fecha de nacimiento");

            layoutControlItemGender.Text = Local.GetString("Género");

            layoutControlItemNationality.Text = Local.GetString("Nacionalidad");

            // Tax and other ID captions are replaced only for México; in other countries they keep
            // their designer text. Whether they are shown at all is decided separately in OnLoad.
            if (Local.Country == Country.México)
            {
                layoutControlItemTaxID.Text = Local.GetString("RFC");

                layoutControlItemOtherID.Text = Local.GetString("CURP");
            }

            // Gives every Gender value its localized name as the combo item text.
            foreach (Gender i in System.Enum.GetValues(typeof(Gender)))
            {
                comboBoxExGender.SetItemText(i, Local.GetName(i));
            }
            // Unspecified is shown as blank, overriding the name the loop gave it.
            comboBoxExGender.SetItemText(Gender.Unspecified, string.Empty);

            foreach (BloodType i in System.Enum.GetValues(typeof(BloodType)))
            {
                comboBoxExBloodType.SetItemText(i, Local.GetName(i));
            }
            // As with gender, the Unspecified blood type and body type items are shown blank.
            comboBoxExBloodType.SetItemText(BloodType.Unspecified, string.Empty);

            foreach (BodyType i in System.Enum.GetValues(typeof(BodyType)))
            {
                comboBoxExBodyType.SetItemText(i, Local.GetName(i));
            }
            comboBoxExBodyType.SetItemText(BodyType.Unspecified, string.Empty);

            layoutControlGroupPhysical.Text = Local.GetString("Características físicas");

            layoutControlItemWeight.Text = Local.GetString("Peso");

            layoutControlItemHeight.Text = Local.GetString("Estatura");

            layoutControlItemBloodType.Text = Local.GetString("Tipo de sangre");

            layoutControlItemBodyType.Text = Local.GetString("Constitución física");

            layoutControlItemHealthIssues.Text = Local.GetString("Estado de salud");

            layoutControlItemEducation.Text = Local.GetString("Escolaridad");

            layoutControlItemAbilities.Text = Local.GetString("Habilidades");

            layoutControlItemComments.Text = Local.GetString("Comentarios");

            xtraTabPagePolicyAssignments.Text = Local.GetString("Políticas");

            xtraTabPageClassification.Text = Local.GetString("Clasificación");

            layoutControlGroupOrganization.Text = Local.GetString("Organización");

            layoutControlItemCompany.Text = Local.GetString("Empresa");

            layoutControlItemBranch.Text = Local.GetString("Sucursal");

            checkEditAllowClockInAnyBranch.Text = Local.GetString("Permitir registro de asistencias en cualquier sucursal");

            layoutControlGroupSorters.Text = Local.GetString("Clasificadores");

            layoutControlGroupEmployment.Text = Local.GetString("Relación laboral");

            layoutControlItemEmploymentBeginDate.Text = Local.GetString("Fecha de ingreso");

            checkEditEmploymentEnded.Text = Local.GetString("Fecha de fin de relación laboral");

            layoutControlGroupCustomFields.Text = Local.GetString("Campos personalizados");

            xtraTabPagePayroll.Text = Local.GetString("Nómina");
        }

        /// <summary>
        /// Runs after the base load, so the bound employee is available for the IsNew checks below.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            if (Employee.IsNew)
            {
                // Proposes the next number as the highest existing number plus one, e.g. existing
                // 3, 7 and 12 give 13; gaps are not reused. The Any check gives 1 for an empty
                // table instead of calling Max on no rows.
                spinEditNumber.EditValue = Ws.Session.Any<DbEmployee>() ? Ws.Session.GetQuery<DbEmployee>().Max(o => o.Number) + 1 : 1;
            }

            // Sorter names
            for (int i = 1; i <= 5; i++)
            {
                // Reaches the layout item that wraps sorter combo i through its parent
                // LayoutControl; the casts assume that layout structure and throw if it changes.
                // The caption comes from the sorter name in settings.
                var layoutControlItem = (LayoutControlItem)((LayoutControl)DataItemComboBoxSorter(i).Parent).GetItemByControl(DataItemComboBoxSorter(i));
                layoutControlItem.Text = Ws.Settings.SorterName(i);
            }

            // Custom field names
            for (int i = 1; i <= 5; i++)
            {
                var layoutControlItem = (LayoutControlItem)((LayoutControl)TextEditCustomField(i).Parent).GetItemByControl(TextEditCustomField(i));
                layoutControlItem.Text = Ws.Settings.CustomFieldName(i);
            }

             // Visibility follows the Local flags, independently of the México caption check in
             // Localize.
             layoutControlItemTaxID.Visibility = Local.EmployeeHasTaxID.ToLayoutVisibility();
            layoutControlItemOtherID.Visibility = Local.EmployeeHasOtherID.ToLayoutVisibility();

            if (Employee.IsNew)
            {
                // Only when exactly one non-temporary schedule exists does a new employee get a
                // preset assignment starting today at midnight; with none or several, nothing is
                // added.
                if (Ws.Session.Count<DbSchedule>(o => !o.Temporary) == 1)
                {
                    ScheduleAssignment scheduleAssignment;
                    scheduleAssignmentsScheduleAssignments.Assignments.Add(scheduleAssignment = new ScheduleAssignment
                    {
                        Start = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day),
                        Schedule = Ws.Session.First<DbSchedule>(o => !o.Temporary)
                    });
                }
            }

            // An existing employee is passed in so the copy features of these editors can leave it
            // out; a new one has nothing to exclude.
            vacationsConfigurationVacations.EmployeeToExcludeDuringCopy = Employee.IsNew ? null : Employee;
            employeePayrollSettingsEditorPayrollSettings.EmployeeToExcludeDuringCopy = Employee.IsNew ? null : Employee;

            // Setting AutoSize to false and back to true on the Control base type makes each
            // top-docked layout inside a tab page recompute its size after the captions and
            // visibility set above.
            foreach (var layoutControl in this.GetAllControls().OfType<LayoutControl>().Where(o => o.Parent is XtraTabPage && o.Dock == DockStyle.Top))
            {
                Control layoutControlAsControl = layoutControl;
                layoutControlAsControl.AutoSize = false;
                layoutControlAsControl.AutoSize = true;
            }
        }

        /// <summary>
        /// The base handler runs first and may already have set Cancel; that value is then
        /// overwritten by the licensing check.
        /// </summary>
        protected override void OnOKClicking(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOKClicking(e);

            if (e == null)
            {
                throw new System.ArgumentNullException("e");
            }

            // If the licensing check fails, the dialog stays open, an alert is shown and focus
            // moves to the status selector.
            e.Cancel = !CanEnableEmployee();
            if (e.Cancel)
            {
                MsgBox.Alert(this, Local.GetString("No se cuenta con el licenciamiento requerido para activar al empleado."));
                radioGroupExTimeClockStatus.FocusEx();
            }
        }

        private bool CanEnableEmployee()
        {
            // True when the license allows more employees, or when the employee already exists and
            // its status is Active. Example: with 0 additional employees allowed, a new employee
            // gives false, while an existing active one gives true.
            return Licensing.AdditionalEmployeesAllowed > 0 || (!this.Employee.IsNew && Employee.TimeClockStatus == EmployeeTimeClockStatuses.Active);
        }

        private void CheckEditEmploymentEnded_CheckedChanged(object sender, System.EventArgs e)
        {
            // The end date can be edited only while the employment-ended box is checked.
            dateEditEmploymentEndDate.Enabled = checkEditEmploymentEnded.Checked;
        }

        /// <summary>
        /// Takes the first sorter combo's name, removes its trailing digits and appends the index,
        /// so index 3 matches the combo named with 3 in place of 1. Single throws if no control or
        /// more than one control has that name; callers pass 1 to 5.
        /// </summary>
        private DataItemComboBox DataItemComboBoxSorter(int index)
        {
            return this.GetAllControls<DataItemComboBox>().Single(o => o.Name == dataItemComboBoxSorter1.Name.TrimEndDigits() + index.ToString());
        }

        /// <summary>
        /// Tells the policy assignment list which form type to open when an entry is edited.
        /// </summary>
        private void PolicyAssignmentsPolicyAssignments_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            e.Type = typeof(AssignerPolicy);
        }

        /// <summary>
        /// Likewise, schedule assignments are edited with the AssignerSchedule form.
        /// </summary>
        private void ScheduleAssignmentsScheduleAssignments_TypeOfFormUsedForEditingRequired(object sender, TypeEventArgs e)
        {
            e.Type = typeof(AssignerSchedule);
        }

        private void SetSecurity()
        {
            // A record counts as new here when EditObject is null, which is a different test from
            // the Employee.IsNew checks in OnLoad.
            bool isNew = EditObject == null;
            
            // Applies only to users limited to specific employees. For new records the company,
            // branch and sorters are preset to the user's allowed values. Each selector is
            // disabled when the user is restricted to one value; &= can only disable, never
            // re-enable a control already disabled.
            if (Ws.CurrentUser.AllowedEmployees == UserAllowedEmployee.Specific)
            {
                if (Ws.CurrentUser.AllowSpecificCompanyOnly & isNew)
                {
                    dataItemComboBoxCompany.Value = Ws.CurrentUser.AllowedCompany;
                }
                dataItemComboBoxCompany.Enabled &= !Ws.CurrentUser.AllowSpecificCompanyOnly;

                if (Ws.CurrentUser.AllowSpecificBranchOnly & isNew)
                {
                    dataItemComboBoxBranch.Value = Ws.CurrentUser.AllowedBranch;
                }
                dataItemComboBoxBranch.Enabled &= !Ws.CurrentUser.AllowSpecificBranchOnly;

                for (int i = 1; i <= 5; i++)
                {
                    if (isNew)
                    {
                        DataItemComboBoxSorter(i).Value = Ws.CurrentUser.GetAllowedSorter(i);
                    }
                    DataItemComboBoxSorter(i).Enabled &= !Ws.CurrentUser.GetAllowSpecificSorterOnly(i);
                }
            }

            // A nonzero branch in the connection parameters presets that branch for new employees
            // and locks the branch selector for all records; zero means no branch binding.
            if (Ws.ConnectionParameters.IDBranch != 0 & isNew)
            {
                dataItemComboBoxBranch.Value = Ws.Session.GetByKey<DbBranch>(Ws.ConnectionParameters.IDBranch);
            }
            dataItemComboBoxBranch.Enabled &= Ws.ConnectionParameters.IDBranch == 0;
            // The any-branch option is disabled whenever the branch selector is disabled, by
            // either the user rule or the connection rule.
            checkEditAllowClockInAnyBranch.Enabled &= dataItemComboBoxBranch.Enabled;
        }

        /// <summary>
        /// Finds custom-field text boxes with the same naming scheme as DataItemComboBoxSorter, for
        /// indexes 1 to 5.
        /// </summary>
        private TextEdit TextEditCustomField(int index)
        {
            return this.GetAllControls<TextEdit>().Single(o => o.Name == textEditCustomField1.Name.TrimEndDigits() + index.ToString());
        }

        /// <summary>
        /// Gives the vacations editor the employment begin date with its time part removed.
        /// </summary>
        void VacationsConfigurationVacations_EmploymentBeginDateRequired(object sender, DateTimeEventArgs e)
        {
            e.DateTime = dateEditEmploymentBeginDate.DateTime.Date;
        }

        /// <summary>
        /// Disposes the designer component container only when called from Dispose, then lets the
        /// base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

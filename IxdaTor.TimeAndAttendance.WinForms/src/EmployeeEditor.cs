/*
 * Implements the employee editing form on top of DataForm. The constructor loads the fixed choice
 * lists and lookup data, passes an empty DbEmployee to DataFormMapping.ObjectToForm, and calls
 * SetSecurity. GetEditObjectType names DbEmployee as the edited type, and the Employee property
 * casts the base EditObject to it. EnforceDigitalRights hides or disables layout items by product
 * features and demo status. SetInReviewMode disables copy-from-employee in two sub-editors.
 * ValidationErrorOccurred turns a duplicate payroll identifier into an alert naming the
 * conflicting employee.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using ConceptCave.WaitCursor;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class EmployeeEditor : DataForm, IDigitalRightsAware, IValidationErrorAware<EmployeeValidationErrorReason>
    {
        #region Constructors

        public EmployeeEditor()
        {
            InitializeComponent();

            this.SetIcon(Bitmap16x16.Customer);

            radioGroupExTimeClockStatus.AddValue(EmployeeTimeClockStatuses.Enabled);
            radioGroupExTimeClockStatus.AddValue(EmployeeTimeClockStatuses.Disabled);

            radioGroupExTimeClockMode.AddValue(EmployeeTimeClockModes.SoftwareOrDevice);
            radioGroupExTimeClockMode.AddValue(EmployeeTimeClockModes.Software);
            radioGroupExTimeClockMode.AddValue(EmployeeTimeClockModes.Device);

            comboBoxExGender.AddItems<Gender>();
            comboBoxExBloodType.AddItems<BloodType>();
            comboBoxExBodyType.AddItems<BodyType>();

            dataItemComboBoxBranch.Fill<DbBranch>(Ws.Session, true);
            dataItemComboBoxCompany.Fill<DbCompany>(Ws.Session, true);

            // Sorter indexes are 1-based: the loop fills DataItemComboBoxSorter(1) through
            // DataItemComboBoxSorter(5), each with the DbSorter records for the same index.
            for (int i = 1; i <= 5; i++)
            {
                DataItemComboBoxSorter(i)
                    .Fill(DbSorter.GetBySorterIndex(Ws.Session, i), true);
            }

            // A throwaway record: it goes to ObjectToForm with the form, is reloaded right after,
            // and is not kept in any field.
            DbEmployee emptyEmployee =
                new DbEmployee(Ws.Session);

            DataFormMapping.ObjectToForm(this, emptyEmployee);
            emptyEmployee.Reload();

            // Called last, after the lists are filled and the empty record is mapped.
            SetSecurity();
        }

        #endregion

        #region Overrided methods

        /// <summary>
        /// Tells the base DataForm that the edited object is a DbEmployee. The Employee property
        /// relies on this when it casts EditObject.
        /// </summary>
        protected override Type GetEditObjectType()
        {
            return typeof(DbEmployee);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns a new editor that has already been passed through Localize.
        /// </summary>
        public static EmployeeEditor CreateEmptyWithStrings()
        {
            EmployeeEditor editor =
                new EmployeeEditor();

            editor.Localize();

            return editor;
        }

        /// <summary>
        /// Statement order matters. The any-branch item reads the branch item's newly set
        /// visibility, and the organization spacer reads the any-branch and company items, so
        /// moving these lines changes the result.
        /// </summary>
        public void EnforceDigitalRights()
        {
            layoutControlItemPassword.Visibility = ProductFeature.TimeClock.ToLayoutVisibility();

            if (!ProductFeature.TimeClock)
            {
                layoutControlItemNumber.Padding = layoutControlItemNumber.Padding.SetRight
                    ((int)(((BaseLayoutItem)layoutControlItemNumber).Width * 0.70));
            }

            layoutControlGroupOrganization.Visibility =
                (ProductFeature.Company || ProductFeature.Branch).ToLayoutVisibility();

            layoutControlItemCompany.Visibility = ProductFeature.Company.ToLayoutVisibility();
            layoutControlItemBranch.Visibility = ProductFeature.Branch.ToLayoutVisibility();

            layoutControlItemAllowClockInAnyBranch.Visibility =
                (ProductFeature.TimeClock && layoutControlItemBranch.Visibility == LayoutVisibility.Always).ToLayoutVisibility();

            emptySpaceItemOrganizationSpace.Visibility = (
                layoutControlItemAllowClockInAnyBranch.Visibility == LayoutVisibility.Always &&
                layoutControlItemCompany.Visibility == LayoutVisibility.Always).ToLayoutVisibility();

            layoutControlGroupSorters.Visibility = ProductFeature.Sorter.ToLayoutVisibility();

            var system = Ws.SystemTable;

            // Because of short-circuit evaluation, Employee is read only when the system table is
            // in demo mode. In that case EditObject must already be a DbEmployee.
            layoutControlItemName.Enabled = !system.Demo || Employee.IsNew || !Employee.Demo;
            layoutControlItemLastName.Enabled = layoutControlItemName.Enabled;
            layoutControlItemNumber.Enabled = layoutControlItemName.Enabled;
            layoutControlItemPassword.Enabled = layoutControlItemName.Enabled;

            layoutControlItemFingerprints.Visibility = ProductFeature.TimeClock.ToLayoutVisibility();
            layoutControlItemTimeClockMode.Visibility = ProductFeature.TimeClock.ToLayoutVisibility();
            layoutControlItemVisibleInTimeClock.Visibility = ProductFeature.TimeClock.ToLayoutVisibility();
            layoutControlItemForceBiometricIdentificationInTimeClock.Visibility = ProductFeature.TimeClock.ToLayoutVisibility();

            xtraTabPagePayroll.PageVisible = ProductFeature.PayrollExport;
        }

        public DbEmployee Employee
        {
            // A null EditObject gives null. Any other non-DbEmployee type throws
            // InvalidCastException.
            get { return (DbEmployee)EditObject; }
        }

        public override void SetInReviewMode()
        {
            // The base review-mode setup runs first, and then both copy-from-employee options are
            // switched off.
            base.SetInReviewMode();

            vacationsConfigurationVacations.CopyFromEmployeeEnabled = false;
            employeePayrollSettingsEditorPayrollSettings.CopyFromEmployeeEnabled = false;
        }

        public void ValidationErrorOccurred(ValidationError validationError)
        {
            if (validationError == null)
            {
                throw new ArgumentNullException("validationError");
            }

            // Only the duplicate payroll identifier reason is handled. Every other reason falls
            // through without any message.
            switch (validationError.Reason)
            {
                case EmployeeValidationErrorReason.PayrollEmployeeIdentifierNotUnique:
                    // Tag must hold the other employee that already uses the identifier. A
                    // different type here throws InvalidCastException.
                    DbEmployee employee = (DbEmployee)validationError.Tag;

                    string message = Local.GetString
                        ("Ya existe otro empleado con el mismo identificador de nómina.");

                    // Appends a blank line and then the other employee's number and full name; for
                    // Number 42 this adds "\n\n42. " followed by the name.
                    message += string.Format("\n\n{0}. {1}", employee.Number, employee.FullName);

                    MsgBox.Alert(this, message);

                    break;
            }
        }

        #endregion
    }
}

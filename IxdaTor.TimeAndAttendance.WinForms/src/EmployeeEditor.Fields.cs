/*
 * Declares the controls of the employee editor form: text, date, spin, check, combo and radio
 * editors for the employee's properties, the DevExpress layout controls, groups and items that
 * arrange them, the tab pages, and embedded editors for policy assignments, schedule assignments,
 * vacations, payroll settings and fingerprints. The constructor fills the combo boxes and radio
 * groups, passes an empty DbEmployee with the form to DataFormMapping.ObjectToForm, and then calls
 * SetSecurity. EnforceDigitalRights then shows, hides or disables several layout items and the
 * payroll tab according to ProductFeature flags and demo status. Three editors are public and can
 * be reached from outside the class.
 */
using System.ComponentModel;
using System.Windows.Forms;

using ConceptCave.WaitCursor;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;

using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    partial class EmployeeEditor
    {
        /// <summary>
        /// Container for the form's non-visual components, in the usual Windows Forms designer
        /// pattern.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Filled in the constructor with DbBranch records from Ws.Session. Its layout item is
        /// shown only when the Branch product feature is on, and that visibility also decides
        /// whether the allow-clock-in-any-branch option appears.
        /// </summary>
        private DataItemComboBox dataItemComboBoxBranch;
        /// <summary>
        /// Filled in the constructor with DbCompany records. Its layout item follows the Company
        /// product feature, and the whole organization group is hidden only when both Company and
        /// Branch are off.
        /// </summary>
        private DataItemComboBox dataItemComboBoxCompany;
        /// <summary>
        /// The five sorter combo boxes are filled in a loop over indexes 1 to 5, each through
        /// DataItemComboBoxSorter with the DbSorter records that GetBySorterIndex returns for that
        /// index. All of them sit in the sorters group, which is hidden when the Sorter feature is
        /// off.
        /// </summary>
        private DataItemComboBox dataItemComboBoxSorter1;
        private DataItemComboBox dataItemComboBoxSorter2;
        private DataItemComboBox dataItemComboBoxSorter3;
        private DataItemComboBox dataItemComboBoxSorter4;
        private DataItemComboBox dataItemComboBoxSorter5;
        /// <summary>
        /// Public, so code outside the form can read or set it. Its layout item is visible only
        /// when the TimeClock feature is on and the branch item is visible. For example, with
        /// TimeClock on but Branch off, it is hidden.
        /// </summary>
        public DevExpress.XtraEditors.CheckEdit checkEditAllowClockInAnyBranch;
        private DevExpress.XtraEditors.CheckEdit checkEditEmploymentEnded;
        /// <summary>
        /// Public like the any-branch check box. Its layout item is hidden whenever the TimeClock
        /// feature is off.
        /// </summary>
        public DevExpress.XtraEditors.CheckEdit checkEditVisibleInTimeClock;
        private DevExpress.XtraEditors.DateEdit dateEditBirthDate;
        private DevExpress.XtraEditors.DateEdit dateEditEmploymentBeginDate;
        private DevExpress.XtraEditors.DateEdit dateEditEmploymentEndDate;
        private DevExpress.XtraEditors.DateEdit dateEditTimeClockStartDate;
        private DevExpress.XtraEditors.SpinEdit spinEditHeight;
        /// <summary>
        /// When TimeClock is off, its layout item gets extra right padding of 70% of its width,
        /// truncated to int: a width of 250 gives a right padding of 175. The password item is
        /// hidden under that same condition.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditNumber;
        private DevExpress.XtraEditors.SpinEdit spinEditWeight;
        private DevExpress.XtraEditors.TextEdit textEditAbilities;
        private DevExpress.XtraEditors.TextEdit textEditAddress2;
        private DevExpress.XtraEditors.TextEdit textEditCity;
        private DevExpress.XtraEditors.TextEdit textEditComments;
        private DevExpress.XtraEditors.TextEdit textEditCountry;
        private DevExpress.XtraEditors.TextEdit textEditCustomField1;
        private DevExpress.XtraEditors.TextEdit textEditCustomField2;
        private DevExpress.XtraEditors.TextEdit textEditCustomField3;
        private DevExpress.XtraEditors.TextEdit textEditCustomField4;
        private DevExpress.XtraEditors.TextEdit textEditCustomField5;
        private DevExpress.XtraEditors.TextEdit textEditEducation;
        private DevExpress.XtraEditors.TextEdit textEditHealthIssues;
        /// <summary>
        /// The last name, name, number and password layout items share one enabled rule. They are
        /// disabled only when the system table is in demo mode, the employee is not new, and the
        /// employee is itself a demo record. A new employee in a demo system stays editable.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditLastName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.TextEdit textEditNationality;
        private DevExpress.XtraEditors.TextEdit textEditNumberIn;
        private DevExpress.XtraEditors.TextEdit textEditNumberOut;
        private DevExpress.XtraEditors.TextEdit textEditOtherID;
        /// <summary>
        /// Its layout item is hidden when the TimeClock feature is off, which is also when the
        /// number item receives its extra padding.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.TextEdit textEditPostalCode;
        private DevExpress.XtraEditors.TextEdit textEditSocialSecurityNumber;
        private DevExpress.XtraEditors.TextEdit textEditState;
        private DevExpress.XtraEditors.TextEdit textEditStreet;
        private DevExpress.XtraEditors.TextEdit textEditTaxID;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemAddress;
        /// <summary>
        /// Visible only when both the any-branch check box item and the company item are visible,
        /// so it depends on visibility values computed earlier in EnforceDigitalRights.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemOrganizationSpace;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemSortersSpace;
        private DevExpress.XtraLayout.LayoutControl layoutControlClassification;
        private DevExpress.XtraLayout.LayoutControl layoutControlGeneral;
        private DevExpress.XtraLayout.LayoutControl layoutControlMisc;
        private DevExpress.XtraLayout.LayoutControl layoutControlPersonal;
        private DevExpress.XtraLayout.LayoutControl layoutControlVacations;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAddress;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupClassification;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupCustomFields;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEmployment;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGeneral;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupIdentification;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupIdentity;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMisc;
        /// <summary>
        /// Shown when either Company or Branch is enabled. The company and branch items inside it
        /// are then toggled one by one.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOrganization;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPersonal;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPhysical;
        /// <summary>
        /// Hidden as a whole when the Sorter feature is off, which hides all five sorter items with
        /// it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSorters;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTimeClock;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVacations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAbilities;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddress2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAllowClockInAnyBranch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBirthDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBloodType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBodyType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBranch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComments;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCompany;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCountry;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeletePicture;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEducation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEmploymentBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEmploymentEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEmploymentEnded;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGender;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHealthIssues;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHeight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLastName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNationality;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumberIn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumberOut;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOtherID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPicture;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPostalCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectPicture;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSocialSecurityNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemState;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStreet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTaxID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeClockMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeClockStartDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeClockStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVacations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVisibleInTimeClock;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWeight;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageClassification;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGeneral;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMisc;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePersonal;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePolicyAssignments;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageScheduleAssignments;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageVacations;
        private PolicyAssignments policyAssignmentsPolicyAssignments;
        private ScheduleAssignments scheduleAssignmentsScheduleAssignments;
        /// <summary>
        /// Its copy-from-employee option is turned off when the form enters review mode, after the
        /// base review-mode setup runs.
        /// </summary>
        private VacationsConfiguration vacationsConfigurationVacations;
        private IxdaTor.WinForms.ButtonEx buttonExDeletePicture;
        private IxdaTor.WinForms.ButtonEx buttonExSelectPicture;
        /// <summary>
        /// The gender, blood type and body type lists are filled in the constructor from the
        /// Gender, BloodType and BodyType types through AddItems.
        /// </summary>
        private IxdaTor.WinForms.ComboBoxEx comboBoxExBloodType;
        private IxdaTor.WinForms.ComboBoxEx comboBoxExBodyType;
        private IxdaTor.WinForms.ComboBoxEx comboBoxExGender;
        private IxdaTor.WinForms.PictureEditEx pictureEditExPicture;
        /// <summary>
        /// Public. The constructor fills it with three modes in this sequence: SoftwareOrDevice,
        /// Software, Device. Its layout item is hidden when TimeClock is off.
        /// </summary>
        public IxdaTor.WinForms.RadioGroupEx radioGroupExTimeClockMode;
        /// <summary>
        /// Filled with the Enabled and Disabled statuses. Unlike the mode group, its layout item is
        /// not touched by EnforceDigitalRights.
        /// </summary>
        private IxdaTor.WinForms.RadioGroupEx radioGroupExTimeClockStatus;
        private IxdaTor.WinForms.TabEx tabExMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMain;
        /// <summary>
        /// Its PageVisible flag is set straight from the PayrollExport feature, so the whole tab
        /// disappears when that feature is off.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePayroll;
        /// <summary>
        /// Like the vacations editor, its copy-from-employee option is disabled in review mode.
        /// </summary>
        private EmployeePayrollSettingsEditor employeePayrollSettingsEditorPayrollSettings;
        private DevExpress.XtraEditors.TextEdit textEditPhone;
        private DevExpress.XtraEditors.TextEdit textEditOfficePhone;
        private DevExpress.XtraEditors.TextEdit textEditPhoneExtension1;
        private DevExpress.XtraEditors.TextEdit textEditMobilePhone;
        private DevExpress.XtraEditors.TextEdit textEditPhoneExtension2;
        private DevExpress.XtraEditors.TextEdit textEditEmergencyContact;
        private DevExpress.XtraEditors.TextEdit textEditEMail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupContact;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPhone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOfficePhone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPhoneExtension1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMobilePhone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPhoneExtension2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEmergencyContact;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEMail;
        /// <summary>
        /// The fingerprints item and the force-biometric item are both hidden when the TimeClock
        /// feature is off.
        /// </summary>
        private FingerprintsEditor fingerprintsEditorFingerprints;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFingerprints;
        private IxdaTor.WinForms.BooleanRadioGroup booleanRadioGroupForceBiometricIdentificationInTimeClock;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemForceBiometricIdentificationInTimeClock;
    }
}

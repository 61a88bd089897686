using System;
using System.Drawing;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Represents an editor for a <see cref="IxdaTor.TimeAndAttendance.Core.Employee"/>.
    /// </summary>
    public partial class EmployeeEditor:DataForm ,IDigitalRightsAware, IValidationErrorAware<EmployeeValidationErrorReason>
    {
        #region Methods
        /// <summary>
        /// Designer layout setup. Every BeginInit and SuspendLayout is paired with an EndInit or
        /// ResumeLayout at the end, so keep them paired.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabExMain = new TabEx();
            this.xtraTabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlGeneral = new DevExpress.XtraLayout.LayoutControl();
            this.fingerprintsEditorFingerprints = new FingerprintsEditor();
            this.spinEditNumber = new DevExpress.XtraEditors.SpinEdit();
            this.buttonExDeletePicture = new ButtonEx();
            this.pictureEditExPicture = new PictureEditEx();
            this.buttonExSelectPicture = new ButtonEx();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditCountry = new DevExpress.XtraEditors.TextEdit();
            this.textEditPostalCode = new DevExpress.XtraEditors.TextEdit();
            this.textEditState = new DevExpress.XtraEditors.TextEdit();
            this.textEditCity = new DevExpress.XtraEditors.TextEdit();
            this.textEditAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditNumberIn = new DevExpress.XtraEditors.TextEdit();
            this.textEditNumberOut = new DevExpress.XtraEditors.TextEdit();
            this.textEditStreet = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditLastName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupGeneral = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupAddress = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemNumberIn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStreet = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNumberOut = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAddress2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemState = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemAddress = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemPostalCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupIdentification = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLastName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelectPicture = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPicture = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDeletePicture = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFingerprints = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageScheduleAssignments = new DevExpress.XtraTab.XtraTabPage();
            this.scheduleAssignmentsScheduleAssignments = new ScheduleAssignments();
            this.xtraTabPagePolicyAssignments = new DevExpress.XtraTab.XtraTabPage();
            this.policyAssignmentsPolicyAssignments = new PolicyAssignments();
            this.xtraTabPageClassification = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlClassification = new DevExpress.XtraLayout.LayoutControl();
            this.textEditCustomField5 = new DevExpress.XtraEditors.TextEdit();
            this.textEditCustomField4 = new DevExpress.XtraEditors.TextEdit();
            this.textEditCustomField3 = new DevExpress.XtraEditors.TextEdit();
            this.textEditCustomField2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditCustomField1 = new DevExpress.XtraEditors.TextEdit();
            this.dataItemComboBoxSorter5 = new DataItemComboBox();
            this.dataItemComboBoxSorter4 = new DataItemComboBox();
            this.dataItemComboBoxSorter3 = new DataItemComboBox();
            this.dataItemComboBoxSorter2 = new DataItemComboBox();
            this.dataItemComboBoxSorter1 = new DataItemComboBox();
            this.checkEditAllowClockInAnyBranch = new DevExpress.XtraEditors.CheckEdit();
            this.dataItemComboBoxBranch = new DataItemComboBox();
            this.dataItemComboBoxCompany = new DataItemComboBox();
            this.layoutControlGroupClassification = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupOrganization = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCompany = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBranch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAllowClockInAnyBranch = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemOrganizationSpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupSorters = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSorter4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSorter1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSorter2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSorter3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSorter5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemSortersSpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupCustomFields = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCustomField2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCustomField3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCustomField4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCustomField15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCustomField1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPagePersonal = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlPersonal = new DevExpress.XtraLayout.LayoutControl();
            this.textEditOtherID = new DevExpress.XtraEditors.TextEdit();
            this.textEditTaxID = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxExBloodType = new ComboBoxEx();
            this.textEditEducation = new DevExpress.XtraEditors.TextEdit();
            this.textEditComments = new DevExpress.XtraEditors.TextEdit();
            this.textEditAbilities = new DevExpress.XtraEditors.TextEdit();
            this.textEditHealthIssues = new DevExpress.XtraEditors.TextEdit();
            this.textEditSocialSecurityNumber = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxExBodyType = new ComboBoxEx();
            this.spinEditHeight = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditWeight = new DevExpress.XtraEditors.SpinEdit();
            this.textEditNationality = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxExGender = new ComboBoxEx();
            this.dateEditBirthDate = new DevExpress.XtraEditors.DateEdit();
            this.textEditPhone = new DevExpress.XtraEditors.TextEdit();
            this.textEditOfficePhone = new DevExpress.XtraEditors.TextEdit();
            this.textEditPhoneExtension1 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMobilePhone = new DevExpress.XtraEditors.TextEdit();
            this.textEditPhoneExtension2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditEmergencyContact = new DevExpress.XtraEditors.TextEdit();
            this.textEditEMail = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupPersonal = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupIdentity = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemNationality = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGender = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBirthDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSocialSecurityNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTaxID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOtherID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupPhysical = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemBodyType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemWeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHealthIssues = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBloodType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEducation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAbilities = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemComments = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupContact = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOfficePhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPhoneExtension1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMobilePhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPhoneExtension2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEmergencyContact = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEMail = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageVacations = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlVacations = new DevExpress.XtraLayout.LayoutControl();
            this.vacationsConfigurationVacations = new VacationsConfiguration();
            this.layoutControlGroupVacations = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemVacations = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPagePayroll = new DevExpress.XtraTab.XtraTabPage();
            this.employeePayrollSettingsEditorPayrollSettings = new EmployeePayrollSettingsEditor();
            this.xtraTabPageMisc = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlMisc = new DevExpress.XtraLayout.LayoutControl();
            this.booleanRadioGroupForceBiometricIdentificationInTimeClock = new BooleanRadioGroup();
            this.checkEditEmploymentEnded = new DevExpress.XtraEditors.CheckEdit();
            this.dateEditEmploymentEndDate = new DevExpress.XtraEditors.DateEdit();
            this.dateEditEmploymentBeginDate = new DevExpress.XtraEditors.DateEdit();
            this.dateEditTimeClockStartDate = new DevExpress.XtraEditors.DateEdit();
            this.radioGroupExTimeClockMode = new RadioGroupEx();
            this.radioGroupExTimeClockStatus = new RadioGroupEx();
            this.checkEditVisibleInTimeClock = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroupMisc = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupTimeClock = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTimeClockStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTimeClockMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTimeClockStartDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVisibleInTimeClock = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemForceBiometricIdentificationInTimeClock = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupEmployment = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemEmploymentBeginDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEmploymentEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEmploymentEnded = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMain = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabExMain)).BeginInit();
            this.tabExMain.SuspendLayout();
            this.xtraTabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGeneral)).BeginInit();
            this.layoutControlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditExPicture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNumberIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNumberOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumberIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumberOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupIdentification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeletePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerprints)).BeginInit();
            this.xtraTabPageScheduleAssignments.SuspendLayout();
            this.xtraTabPagePolicyAssignments.SuspendLayout();
            this.xtraTabPageClassification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlClassification)).BeginInit();
            this.layoutControlClassification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowClockInAnyBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllowClockInAnyBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemOrganizationSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSorters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemSortersSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCustomFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField1)).BeginInit();
            this.xtraTabPagePersonal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPersonal)).BeginInit();
            this.layoutControlPersonal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOtherID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTaxID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExBloodType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEducation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbilities.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHealthIssues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSocialSecurityNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExBodyType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNationality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExGender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBirthDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBirthDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOfficePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhoneExtension1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMobilePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhoneExtension2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmergencyContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupIdentity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNationality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBirthDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSocialSecurityNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTaxID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOtherID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPhysical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBodyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHealthIssues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBloodType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEducation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbilities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOfficePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhoneExtension1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMobilePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhoneExtension2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmergencyContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEMail)).BeginInit();
            this.xtraTabPageVacations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlVacations)).BeginInit();
            this.layoutControlVacations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVacations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVacations)).BeginInit();
            this.xtraTabPagePayroll.SuspendLayout();
            this.xtraTabPageMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMisc)).BeginInit();
            this.layoutControlMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.booleanRadioGroupForceBiometricIdentificationInTimeClock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEmploymentEnded.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEmploymentEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEmploymentEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEmploymentBeginDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEmploymentBeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTimeClockStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTimeClockStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExTimeClockMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExTimeClockStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVisibleInTimeClock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMisc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTimeClock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeClockStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeClockMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeClockStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVisibleInTimeClock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemForceBiometricIdentificationInTimeClock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEmployment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmploymentBeginDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmploymentEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmploymentEnded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.tabExMain);
            this.layoutControlMain.Size = new System.Drawing.Size(619, 544);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMain});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(619, 544);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 544);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(619, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(513, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(419, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(325, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(305, 25);
            // 
            // tabExMain
            // 
            this.tabExMain.Location = new System.Drawing.Point(16, 16);
            this.tabExMain.Name = "tabExMain";
            this.tabExMain.SelectedTabPage = this.xtraTabPageGeneral;
            this.tabExMain.Size = new System.Drawing.Size(587, 526);
            this.tabExMain.TabIndex = 4;
            this.tabExMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageGeneral,
            this.xtraTabPageScheduleAssignments,
            this.xtraTabPagePolicyAssignments,
            this.xtraTabPageClassification,
            this.xtraTabPagePersonal,
            this.xtraTabPageVacations,
            this.xtraTabPagePayroll,
            this.xtraTabPageMisc});
            // 
            // xtraTabPageGeneral
            // 
            this.xtraTabPageGeneral.Controls.Add(this.layoutControlGeneral);
            this.xtraTabPageGeneral.Name = "xtraTabPageGeneral";
            this.xtraTabPageGeneral.Size = new System.Drawing.Size(581, 498);
            this.xtraTabPageGeneral.Text = "#General";
            // 
            // layoutControlGeneral
            // 
            this.layoutControlGeneral.AutoSize = true;
            this.layoutControlGeneral.Controls.Add(this.fingerprintsEditorFingerprints);
            this.layoutControlGeneral.Controls.Add(this.spinEditNumber);
            this.layoutControlGeneral.Controls.Add(this.buttonExDeletePicture);
            this.layoutControlGeneral.Controls.Add(this.pictureEditExPicture);
            this.layoutControlGeneral.Controls.Add(this.buttonExSelectPicture);
            this.layoutControlGeneral.Controls.Add(this.textEditPassword);
            this.layoutControlGeneral.Controls.Add(this.textEditCountry);
            this.layoutControlGeneral.Controls.Add(this.textEditPostalCode);
            this.layoutControlGeneral.Controls.Add(this.textEditState);
            this.layoutControlGeneral.Controls.Add(this.textEditCity);
            this.layoutControlGeneral.Controls.Add(this.textEditAddress2);
            this.layoutControlGeneral.Controls.Add(this.textEditNumberIn);
            this.layoutControlGeneral.Controls.Add(this.textEditNumberOut);
            this.layoutControlGeneral.Controls.Add(this.textEditStreet);
            this.layoutControlGeneral.Controls.Add(this.textEditName);
            this.layoutControlGeneral.Controls.Add(this.textEditLastName);
            this.layoutControlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControlGeneral.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGeneral.Name = "layoutControlGeneral";
            this.layoutControlGeneral.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(923, 401, 250, 350);
            this.layoutControlGeneral.Root = this.layoutControlGroupGeneral;
            this.layoutControlGeneral.Size = new System.Drawing.Size(581, 497);
            this.layoutControlGeneral.TabIndex = 0;
            // 
            // fingerprintsEditorFingerprints
            // 
            this.fingerprintsEditorFingerprints.Location = new System.Drawing.Point(24, 182);
            this.fingerprintsEditorFingerprints.MinimumSize = new System.Drawing.Size(0, 120);
            this.fingerprintsEditorFingerprints.Name = "fingerprintsEditorFingerprints";
            this.fingerprintsEditorFingerprints.Size = new System.Drawing.Size(533, 120);
            this.fingerprintsEditorFingerprints.StatusCaption = "￼";
            this.fingerprintsEditorFingerprints.StatusGlymp = null;
            this.fingerprintsEditorFingerprints.TabIndex = 19;
            // 
            // spinEditNumber
            // 
            this.spinEditNumber.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditNumber.Location = new System.Drawing.Point(312, 139);
            this.spinEditNumber.Name = "spinEditNumber";
            this.spinEditNumber.Properties.AllowMouseWheel = false;
            this.spinEditNumber.Properties.Mask.EditMask = "d";
            this.spinEditNumber.Size = new System.Drawing.Size(70, 20);
            this.spinEditNumber.StyleController = this.layoutControlGeneral;
            this.spinEditNumber.TabIndex = 22;
            // 
            // buttonExDeletePicture
            // 
            this.buttonExDeletePicture.AllowFocus = false;
            this.buttonExDeletePicture.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Clear;
            this.buttonExDeletePicture.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.buttonExDeletePicture.ImageToTextIndent = 10;
            this.buttonExDeletePicture.Location = new System.Drawing.Point(133, 69);
            this.buttonExDeletePicture.Name = "buttonExDeletePicture";
            this.buttonExDeletePicture.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExDeletePicture.Size = new System.Drawing.Size(155, 22);
            this.buttonExDeletePicture.StyleController = this.layoutControlGeneral;
            this.buttonExDeletePicture.TabIndex = 11;
            this.buttonExDeletePicture.Text = "#DeletePicture";
            // 
            // pictureEditExPicture
            // 
            this.pictureEditExPicture.DeleteButton = this.buttonExDeletePicture;
            this.pictureEditExPicture.Location = new System.Drawing.Point(24, 43);
            this.pictureEditExPicture.MaxImageHeight = 400;
            this.pictureEditExPicture.MaxImageWidth = 400;
            this.pictureEditExPicture.MaximumSize = new System.Drawing.Size(105, 125);
            this.pictureEditExPicture.MinimumSize = new System.Drawing.Size(105, 125);
            this.pictureEditExPicture.Name = "pictureEditExPicture";
            this.pictureEditExPicture.Properties.ReadOnly = true;
            this.pictureEditExPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEditExPicture.SelectButton = this.buttonExSelectPicture;
            this.pictureEditExPicture.Size = new System.Drawing.Size(105, 125);
            this.pictureEditExPicture.StyleController = this.layoutControlGeneral;
            this.pictureEditExPicture.TabIndex = 10;
            this.pictureEditExPicture.Value = null;
            // 
            // buttonExSelectPicture
            // 
            this.buttonExSelectPicture.AllowFocus = false;
            this.buttonExSelectPicture.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Open;
            this.buttonExSelectPicture.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.buttonExSelectPicture.ImageToTextIndent = 10;
            this.buttonExSelectPicture.Location = new System.Drawing.Point(133, 43);
            this.buttonExSelectPicture.Name = "buttonExSelectPicture";
            this.buttonExSelectPicture.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExSelectPicture.Size = new System.Drawing.Size(155, 22);
            this.buttonExSelectPicture.StyleController = this.layoutControlGeneral;
            this.buttonExSelectPicture.TabIndex = 10;
            this.buttonExSelectPicture.Text = "#SelectPicture";
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(386, 139);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.UseSystemPasswordChar = true;
            this.textEditPassword.Size = new System.Drawing.Size(171, 20);
            this.textEditPassword.StyleController = this.layoutControlGeneral;
            this.textEditPassword.TabIndex = 18;
            // 
            // textEditCountry
            // 
            this.textEditCountry.Location = new System.Drawing.Point(389, 453);
            this.textEditCountry.Name = "textEditCountry";
            this.textEditCountry.Size = new System.Drawing.Size(168, 20);
            this.textEditCountry.StyleController = this.layoutControlGeneral;
            this.textEditCountry.TabIndex = 13;
            // 
            // textEditPostalCode
            // 
            this.textEditPostalCode.Location = new System.Drawing.Point(389, 413);
            this.textEditPostalCode.Name = "textEditPostalCode";
            this.textEditPostalCode.Properties.Mask.EditMask = "\\d+";
            this.textEditPostalCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditPostalCode.Properties.MaxLength = 5;
            this.textEditPostalCode.Size = new System.Drawing.Size(84, 20);
            this.textEditPostalCode.StyleController = this.layoutControlGeneral;
            this.textEditPostalCode.TabIndex = 12;
            // 
            // textEditState
            // 
            this.textEditState.Location = new System.Drawing.Point(204, 453);
            this.textEditState.Name = "textEditState";
            this.textEditState.Size = new System.Drawing.Size(181, 20);
            this.textEditState.StyleController = this.layoutControlGeneral;
            this.textEditState.TabIndex = 11;
            // 
            // textEditCity
            // 
            this.textEditCity.Location = new System.Drawing.Point(24, 453);
            this.textEditCity.Name = "textEditCity";
            this.textEditCity.Size = new System.Drawing.Size(176, 20);
            this.textEditCity.StyleController = this.layoutControlGeneral;
            this.textEditCity.TabIndex = 10;
            // 
            // textEditAddress2
            // 
            this.textEditAddress2.Location = new System.Drawing.Point(24, 413);
            this.textEditAddress2.Name = "textEditAddress2";
            this.textEditAddress2.Size = new System.Drawing.Size(361, 20);
            this.textEditAddress2.StyleController = this.layoutControlGeneral;
            this.textEditAddress2.TabIndex = 9;
            // 
            // textEditNumberIn
            // 
            this.textEditNumberIn.Location = new System.Drawing.Point(477, 373);
            this.textEditNumberIn.Name = "textEditNumberIn";
            this.textEditNumberIn.Properties.MaxLength = 5;
            this.textEditNumberIn.Size = new System.Drawing.Size(80, 20);
            this.textEditNumberIn.StyleController = this.layoutControlGeneral;
            this.textEditNumberIn.TabIndex = 7;
            // 
            // textEditNumberOut
            // 
            this.textEditNumberOut.Location = new System.Drawing.Point(389, 373);
            this.textEditNumberOut.Name = "textEditNumberOut";
            this.textEditNumberOut.Properties.MaxLength = 5;
            this.textEditNumberOut.Size = new System.Drawing.Size(84, 20);
            this.textEditNumberOut.StyleController = this.layoutControlGeneral;
            this.textEditNumberOut.TabIndex = 6;
            // 
            // textEditStreet
            // 
            this.textEditStreet.Location = new System.Drawing.Point(24, 373);
            this.textEditStreet.Name = "textEditStreet";
            this.textEditStreet.Size = new System.Drawing.Size(361, 20);
            this.textEditStreet.StyleController = this.layoutControlGeneral;
            this.textEditStreet.TabIndex = 5;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(312, 59);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(245, 20);
            this.textEditName.StyleController = this.layoutControlGeneral;
            this.textEditName.TabIndex = 0;
            // 
            // textEditLastName
            // 
            this.textEditLastName.Location = new System.Drawing.Point(312, 99);
            this.textEditLastName.Name = "textEditLastName";
            this.textEditLastName.Size = new System.Drawing.Size(245, 20);
            this.textEditLastName.StyleController = this.layoutControlGeneral;
            this.textEditLastName.TabIndex = 8;
            // 
            // layoutControlGroupGeneral
            // 
            this.layoutControlGroupGeneral.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupGeneral.GroupBordersVisible = false;
            this.layoutControlGroupGeneral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupAddress,
            this.layoutControlGroupIdentification});
            this.layoutControlGroupGeneral.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupGeneral.Name = "layoutControlGroupGeneral";
            this.layoutControlGroupGeneral.Size = new System.Drawing.Size(581, 497);
            this.layoutControlGroupGeneral.TextVisible = false;
            // 
            // layoutControlGroupAddress
            // 
            this.layoutControlGroupAddress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemNumberIn,
            this.layoutControlItemStreet,
            this.layoutControlItemNumberOut,
            this.layoutControlItemAddress2,
            this.layoutControlItemCity,
            this.layoutControlItemState,
            this.emptySpaceItemAddress,
            this.layoutControlItemPostalCode,
            this.layoutControlItemCountry});
            this.layoutControlGroupAddress.Location = new System.Drawing.Point(0, 314);
            this.layoutControlGroupAddress.Name = "lcgAddress";
            this.layoutControlGroupAddress.Size = new System.Drawing.Size(561, 163);
            this.layoutControlGroupAddress.Text = "#Address";
            // 
            // layoutControlItemNumberIn
            // 
            this.layoutControlItemNumberIn.Control = this.textEditNumberIn;
            this.layoutControlItemNumberIn.Location = new System.Drawing.Point(453, 0);
            this.layoutControlItemNumberIn.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemNumberIn.Name = "layoutControlItemNumberIn";
            this.layoutControlItemNumberIn.Size = new System.Drawing.Size(84, 40);
            this.layoutControlItemNumberIn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemNumberIn.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemNumberIn.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemStreet
            // 
            this.layoutControlItemStreet.Control = this.textEditStreet;
            this.layoutControlItemStreet.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemStreet.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemStreet.Name = "layoutControlItemStreet";
            this.layoutControlItemStreet.Size = new System.Drawing.Size(365, 40);
            this.layoutControlItemStreet.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemStreet.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemStreet.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemNumberOut
            // 
            this.layoutControlItemNumberOut.Control = this.textEditNumberOut;
            this.layoutControlItemNumberOut.Location = new System.Drawing.Point(365, 0);
            this.layoutControlItemNumberOut.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemNumberOut.Name = "layoutControlItemNumberOut";
            this.layoutControlItemNumberOut.Size = new System.Drawing.Size(88, 40);
            this.layoutControlItemNumberOut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemNumberOut.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemNumberOut.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemAddress2
            // 
            this.layoutControlItemAddress2.Control = this.textEditAddress2;
            this.layoutControlItemAddress2.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemAddress2.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemAddress2.Name = "layoutControlItemAddress2";
            this.layoutControlItemAddress2.Size = new System.Drawing.Size(365, 40);
            this.layoutControlItemAddress2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAddress2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemAddress2.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemCity
            // 
            this.layoutControlItemCity.Control = this.textEditCity;
            this.layoutControlItemCity.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItemCity.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemCity.Name = "layoutControlItemCity";
            this.layoutControlItemCity.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItemCity.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCity.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemCity.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemState
            // 
            this.layoutControlItemState.Control = this.textEditState;
            this.layoutControlItemState.Location = new System.Drawing.Point(180, 80);
            this.layoutControlItemState.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemState.Name = "layoutControlItemState";
            this.layoutControlItemState.Size = new System.Drawing.Size(185, 40);
            this.layoutControlItemState.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemState.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemState.TextSize = new System.Drawing.Size(142, 13);
            // 
            // emptySpaceItemAddress
            // 
            this.emptySpaceItemAddress.AllowHotTrack = false;
            this.emptySpaceItemAddress.Location = new System.Drawing.Point(453, 40);
            this.emptySpaceItemAddress.Name = "emptySpaceItemAddress";
            this.emptySpaceItemAddress.Size = new System.Drawing.Size(84, 40);
            this.emptySpaceItemAddress.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemPostalCode
            // 
            this.layoutControlItemPostalCode.Control = this.textEditPostalCode;
            this.layoutControlItemPostalCode.Location = new System.Drawing.Point(365, 40);
            this.layoutControlItemPostalCode.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemPostalCode.Name = "layoutControlItemPostalCode";
            this.layoutControlItemPostalCode.Size = new System.Drawing.Size(88, 40);
            this.layoutControlItemPostalCode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPostalCode.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPostalCode.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemCountry
            // 
            this.layoutControlItemCountry.Control = this.textEditCountry;
            this.layoutControlItemCountry.Location = new System.Drawing.Point(365, 80);
            this.layoutControlItemCountry.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemCountry.Name = "layoutControlItemCountry";
            this.layoutControlItemCountry.Size = new System.Drawing.Size(172, 40);
            this.layoutControlItemCountry.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCountry.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemCountry.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlGroupIdentification
            // 
            this.layoutControlGroupIdentification.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemName,
            this.layoutControlItemLastName,
            this.layoutControlItemSelectPicture,
            this.layoutControlItemPicture,
            this.layoutControlItemDeletePicture,
            this.layoutControlItemNumber,
            this.layoutControlItemPassword,
            this.layoutControlItemFingerprints});
            this.layoutControlGroupIdentification.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupIdentification.Name = "layoutControlGroupIdentification";
            this.layoutControlGroupIdentification.Size = new System.Drawing.Size(561, 314);
            this.layoutControlGroupIdentification.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlGroupIdentification.Text = "#Identification";
            // 
            // layoutControlItemName
            // 
            this.layoutControlItemName.Control = this.textEditName;
            this.layoutControlItemName.Location = new System.Drawing.Point(268, 0);
            this.layoutControlItemName.Name = "layoutControlItemName";
            this.layoutControlItemName.Size = new System.Drawing.Size(269, 40);
            this.layoutControlItemName.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItemName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemName.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemLastName
            // 
            this.layoutControlItemLastName.Control = this.textEditLastName;
            this.layoutControlItemLastName.Location = new System.Drawing.Point(268, 40);
            this.layoutControlItemLastName.Name = "layoutControlItemLastName";
            this.layoutControlItemLastName.Size = new System.Drawing.Size(269, 40);
            this.layoutControlItemLastName.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItemLastName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemLastName.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemSelectPicture
            // 
            this.layoutControlItemSelectPicture.Control = this.buttonExSelectPicture;
            this.layoutControlItemSelectPicture.Location = new System.Drawing.Point(109, 0);
            this.layoutControlItemSelectPicture.Name = "layoutControlItemSelectPicture";
            this.layoutControlItemSelectPicture.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItemSelectPicture.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelectPicture.TextVisible = false;
            // 
            // layoutControlItemPicture
            // 
            this.layoutControlItemPicture.Control = this.pictureEditExPicture;
            this.layoutControlItemPicture.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPicture.Name = "layoutControlItemPicture";
            this.layoutControlItemPicture.Size = new System.Drawing.Size(109, 129);
            this.layoutControlItemPicture.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPicture.TextVisible = false;
            // 
            // layoutControlItemDeletePicture
            // 
            this.layoutControlItemDeletePicture.Control = this.buttonExDeletePicture;
            this.layoutControlItemDeletePicture.Location = new System.Drawing.Point(109, 26);
            this.layoutControlItemDeletePicture.Name = "layoutControlItemDeletePicture";
            this.layoutControlItemDeletePicture.Size = new System.Drawing.Size(159, 103);
            this.layoutControlItemDeletePicture.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDeletePicture.TextVisible = false;
            // 
            // layoutControlItemNumber
            // 
            this.layoutControlItemNumber.Control = this.spinEditNumber;
            this.layoutControlItemNumber.Location = new System.Drawing.Point(268, 80);
            this.layoutControlItemNumber.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemNumber.Name = "layoutControlItemNumber";
            this.layoutControlItemNumber.Size = new System.Drawing.Size(94, 49);
            this.layoutControlItemNumber.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemNumber.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItemNumber.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemNumber.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemPassword
            // 
            this.layoutControlItemPassword.Control = this.textEditPassword;
            this.layoutControlItemPassword.Location = new System.Drawing.Point(362, 80);
            this.layoutControlItemPassword.MinSize = new System.Drawing.Size(72, 40);
            this.layoutControlItemPassword.Name = "layoutControlItemPassword";
            this.layoutControlItemPassword.Size = new System.Drawing.Size(175, 49);
            this.layoutControlItemPassword.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPassword.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPassword.TextSize = new System.Drawing.Size(142, 13);
            // 
            // layoutControlItemFingerprints
            // 
            this.layoutControlItemFingerprints.Control = this.fingerprintsEditorFingerprints;
            this.layoutControlItemFingerprints.Location = new System.Drawing.Point(0, 129);
            this.layoutControlItemFingerprints.Name = "layoutControlItemFingerprints";
            this.layoutControlItemFingerprints.Size = new System.Drawing.Size(537, 134);
            this.layoutControlItemFingerprints.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemFingerprints.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFingerprints.TextVisible = false;
            // 
            // xtraTabPageScheduleAssignments
            // 
            this.xtraTabPageScheduleAssignments.Controls.Add(this.scheduleAssignmentsScheduleAssignments);
            this.xtraTabPageScheduleAssignments.Name = "xtraTabPageScheduleAssignments";
            this.xtraTabPageScheduleAssignments.Size = new System.Drawing.Size(581, 498);
            this.xtraTabPageScheduleAssignments.Text = "#Schedule";
            // 
            // scheduleAssignmentsScheduleAssignments
            // 
            this.scheduleAssignmentsScheduleAssignments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleAssignmentsScheduleAssignments.Location = new System.Drawing.Point(0, 0);
            this.scheduleAssignmentsScheduleAssignments.Name = "scheduleAssignmentsScheduleAssignments";
            this.scheduleAssignmentsScheduleAssignments.Padding = new System.Windows.Forms.Padding(12);
            this.scheduleAssignmentsScheduleAssignments.Size = new System.Drawing.Size(581, 498);
            this.scheduleAssignmentsScheduleAssignments.TabIndex = 0;
            this.scheduleAssignmentsScheduleAssignments.TypeOfFormUsedForEditingRequired += new System.EventHandler<TypeEventArgs>(this.ScheduleAssignmentsScheduleAssignments_TypeOfFormUsedForEditingRequired);
            // 
            // xtraTabPagePolicyAssignments
            // 
            this.xtraTabPagePolicyAssignments.Controls.Add(this.policyAssignmentsPolicyAssignments);
            this.xtraTabPagePolicyAssignments.Name = "xtraTabPagePolicyAssignments";
            this.xtraTabPagePolicyAssignments.Size = new System.Drawing.Size(581, 498);
            this.xtraTabPagePolicyAssignments.Text = "#Policies";
            // 
            // policyAssignmentsPolicyAssignments
            // 
            this.policyAssignmentsPolicyAssignments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyAssignmentsPolicyAssignments.Location = new System.Drawing.Point(0, 0);
            this.policyAssignmentsPolicyAssignments.Name = "policyAssignmentsPolicyAssignments";
            this.policyAssignmentsPolicyAssignments.Padding = new System.Windows.Forms.Padding(12);
            this.policyAssignmentsPolicyAssignments.Size = new System.Drawing.Size(581, 498);
            this.policyAssignmentsPolicyAssignments.TabIndex = 0;
            this.policyAssignmentsPolicyAssignments.TypeOfFormUsedForEditingRequired += new System.EventHandler<TypeEventArgs>(this.PolicyAssignmentsPolicyAssignments_TypeOfFormUsedForEditingRequired);
            // 
            // xtraTabPageClassification
            // 
            this.xtraTabPageClassification.Controls.Add(this.layoutControlClassification);
            this.xtraTabPageClassification.Name = "xtraTabPageClassification";
            this.xtraTabPageClassification.Size = new System.Drawing.Size(581, 498);
            this.xtraTabPageClassification.Text = "#Classification";
            // 
            // layoutControlClassification
            // 
            this.layoutControlClassification.AutoSize = true;
            this.layoutControlClassification.Controls.Add(this.textEditCustomField5);
            this.layoutControlClassification.Controls.Add(this.textEditCustomField4);
            this.layoutControlClassification.Controls.Add(this.textEditCustomField3);
            this.layoutControlClassification.Controls.Add(this.textEditCustomField2);
            this.layoutControlClassification.Controls.Add(this.textEditCustomField1);
            this.layoutControlClassification.Controls.Add(this.dataItemComboBoxSorter5);
            this.layoutControlClassification.Controls.Add(this.dataItemComboBoxSorter4);
            this.layoutControlClassification.Controls.Add(this.dataItemComboBoxSorter3);
            this.layoutControlClassification.Controls.Add(this.dataItemComboBoxSorter2);
            this.layoutControlClassification.Controls.Add(this.dataItemComboBoxSorter1);
            this.layoutControlClassification.Controls.Add(this.checkEditAllowClockInAnyBranch);
            this.layoutControlClassification.Controls.Add(this.dataItemComboBoxBranch);
            this.layoutControlClassification.Controls.Add(this.dataItemComboBoxCompany);
            this.layoutControlClassification.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControlClassification.Location = new System.Drawing.Point(0, 0);
            this.layoutControlClassification.Name = "layoutControlClassification";
            this.layoutControlClassification.Root = this.layoutControlGroupClassification;
            this.layoutControlClassification.Size = new System.Drawing.Size(581, 428);
            this.layoutControlClassification.TabIndex = 0;
            this.layoutControlClassification.Text = "LayoutControl1";
            // 
            // textEditCustomField5
            // 
            this.textEditCustomField5.Location = new System.Drawing.Point(184, 384);
            this.textEditCustomField5.Name = "textEditCustomField5";
            this.textEditCustomField5.Size = new System.Drawing.Size(373, 20);
            this.textEditCustomField5.StyleController = this.layoutControlClassification;
            this.textEditCustomField5.TabIndex = 18;
            // 
            // textEditCustomField4
            // 
            this.textEditCustomField4.Location = new System.Drawing.Point(184, 360);
            this.textEditCustomField4.Name = "textEditCustomField4";
            this.textEditCustomField4.Size = new System.Drawing.Size(373, 20);
            this.textEditCustomField4.StyleController = this.layoutControlClassification;
            this.textEditCustomField4.TabIndex = 17;
            // 
            // textEditCustomField3
            // 
            this.textEditCustomField3.Location = new System.Drawing.Point(184, 336);
            this.textEditCustomField3.Name = "textEditCustomField3";
            this.textEditCustomField3.Size = new System.Drawing.Size(373, 20);
            this.textEditCustomField3.StyleController = this.layoutControlClassification;
            this.textEditCustomField3.TabIndex = 16;
            // 
            // textEditCustomField2
            // 
            this.textEditCustomField2.Location = new System.Drawing.Point(184, 312);
            this.textEditCustomField2.Name = "textEditCustomField2";
            this.textEditCustomField2.Size = new System.Drawing.Size(373, 20);
            this.textEditCustomField2.StyleController = this.layoutControlClassification;
            this.textEditCustomField2.TabIndex = 15;
            // 
            // textEditCustomField1
            // 
            this.textEditCustomField1.Location = new System.Drawing.Point(184, 288);
            this.textEditCustomField1.Name = "textEditCustomField1";
            this.textEditCustomField1.Size = new System.Drawing.Size(373, 20);
            this.textEditCustomField1.StyleController = this.layoutControlClassification;
            this.textEditCustomField1.TabIndex = 14;
            // 
            // dataItemComboBoxSorter5
            // 
            this.dataItemComboBoxSorter5.Location = new System.Drawing.Point(197, 213);
            this.dataItemComboBoxSorter5.Name = "dataItemComboBoxSorter5";
            this.dataItemComboBoxSorter5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataItemComboBoxSorter5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dataItemComboBoxSorter5.Size = new System.Drawing.Size(166, 20);
            this.dataItemComboBoxSorter5.StyleController = this.layoutControlClassification;
            this.dataItemComboBoxSorter5.TabIndex = 11;
            // 
            // dataItemComboBoxSorter4
            // 
            this.dataItemComboBoxSorter4.Location = new System.Drawing.Point(24, 213);
            this.dataItemComboBoxSorter4.Name = "dataItemComboBoxSorter4";
            this.dataItemComboBoxSorter4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataItemComboBoxSorter4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dataItemComboBoxSorter4.Size = new System.Drawing.Size(169, 20);
            this.dataItemComboBoxSorter4.StyleController = this.layoutControlClassification;
            this.dataItemComboBoxSorter4.TabIndex = 11;
            // 
            // dataItemComboBoxSorter3
            // 
            this.dataItemComboBoxSorter3.Location = new System.Drawing.Point(367, 173);
            this.dataItemComboBoxSorter3.Name = "dataItemComboBoxSorter3";
            this.dataItemComboBoxSorter3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataItemComboBoxSorter3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dataItemComboBoxSorter3.Size = new System.Drawing.Size(190, 20);
            this.dataItemComboBoxSorter3.StyleController = this.layoutControlClassification;
            this.dataItemComboBoxSorter3.TabIndex = 11;
            // 
            // dataItemComboBoxSorter2
            // 
            this.dataItemComboBoxSorter2.Location = new System.Drawing.Point(197, 173);
            this.dataItemComboBoxSorter2.Name = "dataItemComboBoxSorter2";
            this.dataItemComboBoxSorter2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataItemComboBoxSorter2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dataItemComboBoxSorter2.Size = new System.Drawing.Size(166, 20);
            this.dataItemComboBoxSorter2.StyleController = this.layoutControlClassification;
            this.dataItemComboBoxSorter2.TabIndex = 13;
            // 
            // dataItemComboBoxSorter1
            // 
            this.dataItemComboBoxSorter1.Location = new System.Drawing.Point(24, 173);
            this.dataItemComboBoxSorter1.Name = "dataItemComboBoxSorter1";
            this.dataItemComboBoxSorter1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataItemComboBoxSorter1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dataItemComboBoxSorter1.Size = new System.Drawing.Size(169, 20);
            this.dataItemComboBoxSorter1.StyleController = this.layoutControlClassification;
            this.dataItemComboBoxSorter1.TabIndex = 10;
            // 
            // checkEditAllowClockInAnyBranch
            // 
            this.checkEditAllowClockInAnyBranch.Location = new System.Drawing.Point(291, 83);
            this.checkEditAllowClockInAnyBranch.Name = "checkEditAllowClockInAnyBranch";
            this.checkEditAllowClockInAnyBranch.Properties.Caption = "#AllowClockInAnyBranch";
            this.checkEditAllowClockInAnyBranch.Size = new System.Drawing.Size(266, 19);
            this.checkEditAllowClockInAnyBranch.StyleController = this.layoutControlClassification;
            this.checkEditAllowClockInAnyBranch.TabIndex = 11;
            // 
            // dataItemComboBoxBranch
            // 
            this.dataItemComboBoxBranch.Location = new System.Drawing.Point(291, 59);
            this.dataItemComboBoxBranch.Name = "dataItemComboBoxBranch";
            this.dataItemComboBoxBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataItemComboBoxBranch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dataItemComboBoxBranch.Size = new System.Drawing.Size(266, 20);
            this.dataItemComboBoxBranch.StyleController = this.layoutControlClassification;
            this.dataItemComboBoxBranch.TabIndex = 10;
            // 
            // dataItemComboBoxCompany
            // 
            this.dataItemComboBoxCompany.Location = new System.Drawing.Point(24, 59);
            this.dataItemComboBoxCompany.Name = "dataItemComboBoxCompany";
            this.dataItemComboBoxCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataItemComboBoxCompany.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dataItemComboBoxCompany.Size = new System.Drawing.Size(263, 20);
            this.dataItemComboBoxCompany.StyleController = this.layoutControlClassification;
            this.dataItemComboBoxCompany.TabIndex = 4;
            // 
            // layoutControlGroupClassification
            // 
            this.layoutControlGroupClassification.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupClassification.GroupBordersVisible = false;
            this.layoutControlGroupClassification.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupOrganization,
            this.layoutControlGroupSorters,
            this.layoutControlGroupCustomFields});
            this.layoutControlGroupClassification.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupClassification.Name = "layoutControlGroupClassification";
            this.layoutControlGroupClassification.Size = new System.Drawing.Size(581, 428);
            this.layoutControlGroupClassification.TextVisible = false;
            // 
            // layoutControlGroupOrganization
            // 
            this.layoutControlGroupOrganization.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCompany,
            this.layoutControlItemBranch,
            this.layoutControlItemAllowClockInAnyBranch,
            this.emptySpaceItemOrganizationSpace});
            this.layoutControlGroupOrganization.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupOrganization.Name = "layoutControlGroupOrganization";
            this.layoutControlGroupOrganization.Size = new System.Drawing.Size(561, 114);
            this.layoutControlGroupOrganization.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlGroupOrganization.Text = "#Organization";
            // 
            // layoutControlItemCompany
            // 
            this.layoutControlItemCompany.Control = this.dataItemComboBoxCompany;
            this.layoutControlItemCompany.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCompany.Name = "layoutControlItemCompany";
            this.layoutControlItemCompany.Size = new System.Drawing.Size(267, 40);
            this.layoutControlItemCompany.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemCompany.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemBranch
            // 
            this.layoutControlItemBranch.Control = this.dataItemComboBoxBranch;
            this.layoutControlItemBranch.Location = new System.Drawing.Point(267, 0);
            this.layoutControlItemBranch.Name = "layoutControlItemBranch";
            this.layoutControlItemBranch.Size = new System.Drawing.Size(270, 40);
            this.layoutControlItemBranch.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemBranch.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemAllowClockInAnyBranch
            // 
            this.layoutControlItemAllowClockInAnyBranch.Control = this.checkEditAllowClockInAnyBranch;
            this.layoutControlItemAllowClockInAnyBranch.Location = new System.Drawing.Point(267, 40);
            this.layoutControlItemAllowClockInAnyBranch.Name = "layoutControlItemAllowClockInAnyBranch";
            this.layoutControlItemAllowClockInAnyBranch.Size = new System.Drawing.Size(270, 23);
            this.layoutControlItemAllowClockInAnyBranch.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAllowClockInAnyBranch.TextVisible = false;
            // 
            // emptySpaceItemOrganizationSpace
            // 
            this.emptySpaceItemOrganizationSpace.AllowHotTrack = false;
            this.emptySpaceItemOrganizationSpace.Location = new System.Drawing.Point(0, 40);
            this.emptySpaceItemOrganizationSpace.Name = "emptySpaceItemOrganizationSpace";
            this.emptySpaceItemOrganizationSpace.Size = new System.Drawing.Size(267, 23);
            this.emptySpaceItemOrganizationSpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupSorters
            // 
            this.layoutControlGroupSorters.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSorter4,
            this.layoutControlItemSorter1,
            this.layoutControlItemSorter2,
            this.layoutControlItemSorter3,
            this.layoutControlItemSorter5,
            this.emptySpaceItemSortersSpace});
            this.layoutControlGroupSorters.Location = new System.Drawing.Point(0, 114);
            this.layoutControlGroupSorters.Name = "layoutControlGroupSorters";
            this.layoutControlGroupSorters.Size = new System.Drawing.Size(561, 131);
            this.layoutControlGroupSorters.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlGroupSorters.Text = "#Sorters";
            // 
            // layoutControlItemSorter4
            // 
            this.layoutControlItemSorter4.Control = this.dataItemComboBoxSorter4;
            this.layoutControlItemSorter4.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemSorter4.Name = "layoutControlItemSorter4";
            this.layoutControlItemSorter4.Size = new System.Drawing.Size(173, 40);
            this.layoutControlItemSorter4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSorter4.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemSorter1
            // 
            this.layoutControlItemSorter1.Control = this.dataItemComboBoxSorter1;
            this.layoutControlItemSorter1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSorter1.Name = "layoutControlItemSorter1";
            this.layoutControlItemSorter1.Size = new System.Drawing.Size(173, 40);
            this.layoutControlItemSorter1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSorter1.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemSorter2
            // 
            this.layoutControlItemSorter2.Control = this.dataItemComboBoxSorter2;
            this.layoutControlItemSorter2.Location = new System.Drawing.Point(173, 0);
            this.layoutControlItemSorter2.Name = "layoutControlItemSorter2";
            this.layoutControlItemSorter2.Size = new System.Drawing.Size(170, 40);
            this.layoutControlItemSorter2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSorter2.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemSorter3
            // 
            this.layoutControlItemSorter3.Control = this.dataItemComboBoxSorter3;
            this.layoutControlItemSorter3.Location = new System.Drawing.Point(343, 0);
            this.layoutControlItemSorter3.Name = "layoutControlItemSorter3";
            this.layoutControlItemSorter3.Size = new System.Drawing.Size(194, 40);
            this.layoutControlItemSorter3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSorter3.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemSorter5
            // 
            this.layoutControlItemSorter5.Control = this.dataItemComboBoxSorter5;
            this.layoutControlItemSorter5.Location = new System.Drawing.Point(173, 40);
            this.layoutControlItemSorter5.Name = "layoutControlItemSorter5";
            this.layoutControlItemSorter5.Size = new System.Drawing.Size(170, 40);
            this.layoutControlItemSorter5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSorter5.TextSize = new System.Drawing.Size(157, 13);
            // 
            // emptySpaceItemSortersSpace
            // 
            this.emptySpaceItemSortersSpace.AllowHotTrack = false;
            this.emptySpaceItemSortersSpace.Location = new System.Drawing.Point(343, 40);
            this.emptySpaceItemSortersSpace.Name = "emptySpaceItemSortersSpace";
            this.emptySpaceItemSortersSpace.Size = new System.Drawing.Size(194, 40);
            this.emptySpaceItemSortersSpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupCustomFields
            // 
            this.layoutControlGroupCustomFields.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCustomField2,
            this.layoutControlItemCustomField3,
            this.layoutControlItemCustomField4,
            this.layoutControlItemCustomField15,
            this.layoutControlItemCustomField1});
            this.layoutControlGroupCustomFields.Location = new System.Drawing.Point(0, 245);
            this.layoutControlGroupCustomFields.Name = "layoutControlGroupCustomFields";
            this.layoutControlGroupCustomFields.Size = new System.Drawing.Size(561, 163);
            this.layoutControlGroupCustomFields.Text = "#CustomFields";
            // 
            // layoutControlItemCustomField2
            // 
            this.layoutControlItemCustomField2.Control = this.textEditCustomField2;
            this.layoutControlItemCustomField2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemCustomField2.Name = "layoutControlItemCustomField2";
            this.layoutControlItemCustomField2.Size = new System.Drawing.Size(537, 24);
            this.layoutControlItemCustomField2.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemCustomField3
            // 
            this.layoutControlItemCustomField3.Control = this.textEditCustomField3;
            this.layoutControlItemCustomField3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemCustomField3.Name = "layoutControlItemCustomField3";
            this.layoutControlItemCustomField3.Size = new System.Drawing.Size(537, 24);
            this.layoutControlItemCustomField3.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemCustomField4
            // 
            this.layoutControlItemCustomField4.Control = this.textEditCustomField4;
            this.layoutControlItemCustomField4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemCustomField4.Name = "layoutControlItemCustomField4";
            this.layoutControlItemCustomField4.Size = new System.Drawing.Size(537, 24);
            this.layoutControlItemCustomField4.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemCustomField15
            // 
            this.layoutControlItemCustomField15.Control = this.textEditCustomField5;
            this.layoutControlItemCustomField15.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemCustomField15.Name = "layoutControlItemCustomField15";
            this.layoutControlItemCustomField15.Size = new System.Drawing.Size(537, 24);
            this.layoutControlItemCustomField15.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItemCustomField1
            // 
            this.layoutControlItemCustomField1.Control = this.textEditCustomField1;
            this.layoutControlItemCustomField1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCustomField1.Name = "layoutControlItemCustomField1";
            this.layoutControlItemCustomField1.Size = new System.Drawing.Size(537, 24);
            this.layoutControlItemCustomField1.TextSize = new System.Drawing.Size(157, 13);
            // 
            // xtraTabPagePersonal
            // 
            this.xtraTabPagePersonal.Controls.Add(this.layoutControlPersonal);
            this.xtraTabPagePersonal.Name = "xtraTabPagePersonal";
            this.xtraTabPagePersonal.Size = new System.Drawing.Size(581, 498);
            this.xtraTabPagePersonal.Text = "#Personal";
            // 
            // layoutControlPersonal
            // 
            this.layoutControlPersonal.AutoSize = true;
            this.layoutControlPersonal.Controls.Add(this.textEditOtherID);
            this.layoutControlPersonal.Controls.Add(this.textEditTaxID);
            this.layoutControlPersonal.Controls.Add(this.comboBoxExBloodType);
            this.layoutControlPersonal.Controls.Add(this.textEditEducation);
            this.layoutControlPersonal.Controls.Add(this.textEditComments);
            this.layoutControlPersonal.Controls.Add(this.textEditAbilities);
            this.layoutControlPersonal.Controls.Add(this.textEditHealthIssues);
            this.layoutControlPersonal.Controls.Add(this.textEditSocialSecurityNumber);
            this.layoutControlPersonal.Controls.Add(this.comboBoxExBodyType);
            this.layoutControlPersonal.Controls.Add(this.spinEditHeight);
            this.layoutControlPersonal.Controls.Add(this.spinEditWeight);
            this.layoutControlPersonal.Controls.Add(this.textEditNationality);
            this.layoutControlPersonal.Controls.Add(this.comboBoxExGender);
            this.layoutControlPersonal.Controls.Add(this.dateEditBirthDate);
            this.layoutControlPersonal.Controls.Add(this.textEditPhone);
            this.layoutControlPersonal.Controls.Add(this.textEditOfficePhone);
            this.layoutControlPersonal.Controls.Add(this.textEditPhoneExtension1);
            this.layoutControlPersonal.Controls.Add(this.textEditMobilePhone);
            this.layoutControlPersonal.Controls.Add(this.textEditPhoneExtension2);
            this.layoutControlPersonal.Controls.Add(this.textEditEmergencyContact);
            this.layoutControlPersonal.Controls.Add(this.textEditEMail);
            this.layoutControlPersonal.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControlPersonal.Location = new System.Drawing.Point(0, 0);
            this.layoutControlPersonal.Name = "layoutControlPersonal";
            this.layoutControlPersonal.Root = this.layoutControlGroupPersonal;
            this.layoutControlPersonal.Size = new System.Drawing.Size(581, 485);
            this.layoutControlPersonal.TabIndex = 0;
            // 
            // textEditOtherID
            // 
            this.textEditOtherID.Location = new System.Drawing.Point(272, 99);
            this.textEditOtherID.Name = "textEditOtherID";
            this.textEditOtherID.Size = new System.Drawing.Size(285, 20);
            this.textEditOtherID.StyleController = this.layoutControlPersonal;
            this.textEditOtherID.TabIndex = 29;
            // 
            // textEditTaxID
            // 
            this.textEditTaxID.Location = new System.Drawing.Point(24, 99);
            this.textEditTaxID.Name = "textEditTaxID";
            this.textEditTaxID.Size = new System.Drawing.Size(244, 20);
            this.textEditTaxID.StyleController = this.layoutControlPersonal;
            this.textEditTaxID.TabIndex = 27;
            // 
            // comboBoxExBloodType
            // 
            this.comboBoxExBloodType.Location = new System.Drawing.Point(264, 321);
            this.comboBoxExBloodType.Name = "comboBoxExBloodType";
            this.comboBoxExBloodType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExBloodType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExBloodType.Size = new System.Drawing.Size(116, 20);
            this.comboBoxExBloodType.StyleController = this.layoutControlPersonal;
            this.comboBoxExBloodType.TabIndex = 17;
            // 
            // textEditEducation
            // 
            this.textEditEducation.Location = new System.Drawing.Point(24, 401);
            this.textEditEducation.Name = "textEditEducation";
            this.textEditEducation.Size = new System.Drawing.Size(264, 20);
            this.textEditEducation.StyleController = this.layoutControlPersonal;
            this.textEditEducation.TabIndex = 25;
            // 
            // textEditComments
            // 
            this.textEditComments.Location = new System.Drawing.Point(24, 441);
            this.textEditComments.Name = "textEditComments";
            this.textEditComments.Size = new System.Drawing.Size(533, 20);
            this.textEditComments.StyleController = this.layoutControlPersonal;
            this.textEditComments.TabIndex = 22;
            // 
            // textEditAbilities
            // 
            this.textEditAbilities.Location = new System.Drawing.Point(292, 401);
            this.textEditAbilities.Name = "textEditAbilities";
            this.textEditAbilities.Size = new System.Drawing.Size(265, 20);
            this.textEditAbilities.StyleController = this.layoutControlPersonal;
            this.textEditAbilities.TabIndex = 21;
            // 
            // textEditHealthIssues
            // 
            this.textEditHealthIssues.Location = new System.Drawing.Point(24, 361);
            this.textEditHealthIssues.Name = "textEditHealthIssues";
            this.textEditHealthIssues.Size = new System.Drawing.Size(533, 20);
            this.textEditHealthIssues.StyleController = this.layoutControlPersonal;
            this.textEditHealthIssues.TabIndex = 20;
            // 
            // textEditSocialSecurityNumber
            // 
            this.textEditSocialSecurityNumber.Location = new System.Drawing.Point(367, 59);
            this.textEditSocialSecurityNumber.Name = "textEditSocialSecurityNumber";
            this.textEditSocialSecurityNumber.Size = new System.Drawing.Size(190, 20);
            this.textEditSocialSecurityNumber.StyleController = this.layoutControlPersonal;
            this.textEditSocialSecurityNumber.TabIndex = 14;
            // 
            // comboBoxExBodyType
            // 
            this.comboBoxExBodyType.Location = new System.Drawing.Point(384, 321);
            this.comboBoxExBodyType.Name = "comboBoxExBodyType";
            this.comboBoxExBodyType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExBodyType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExBodyType.Size = new System.Drawing.Size(116, 20);
            this.comboBoxExBodyType.StyleController = this.layoutControlPersonal;
            this.comboBoxExBodyType.TabIndex = 16;
            // 
            // spinEditHeight
            // 
            this.spinEditHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeight.Location = new System.Drawing.Point(144, 321);
            this.spinEditHeight.Name = "spinEditHeight";
            this.spinEditHeight.Properties.AllowMouseWheel = false;
            this.spinEditHeight.Properties.Mask.EditMask = "f";
            this.spinEditHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spinEditHeight.Size = new System.Drawing.Size(116, 20);
            this.spinEditHeight.StyleController = this.layoutControlPersonal;
            this.spinEditHeight.TabIndex = 18;
            // 
            // spinEditWeight
            // 
            this.spinEditWeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWeight.Location = new System.Drawing.Point(24, 321);
            this.spinEditWeight.Name = "spinEditWeight";
            this.spinEditWeight.Properties.AllowMouseWheel = false;
            this.spinEditWeight.Properties.Mask.EditMask = "f";
            this.spinEditWeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spinEditWeight.Size = new System.Drawing.Size(116, 20);
            this.spinEditWeight.StyleController = this.layoutControlPersonal;
            this.spinEditWeight.TabIndex = 17;
            // 
            // textEditNationality
            // 
            this.textEditNationality.Location = new System.Drawing.Point(272, 59);
            this.textEditNationality.Name = "textEditNationality";
            this.textEditNationality.Size = new System.Drawing.Size(91, 20);
            this.textEditNationality.StyleController = this.layoutControlPersonal;
            this.textEditNationality.TabIndex = 16;
            // 
            // comboBoxExGender
            // 
            this.comboBoxExGender.Location = new System.Drawing.Point(184, 59);
            this.comboBoxExGender.Name = "comboBoxExGender";
            this.comboBoxExGender.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExGender.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExGender.Size = new System.Drawing.Size(84, 20);
            this.comboBoxExGender.StyleController = this.layoutControlPersonal;
            this.comboBoxExGender.TabIndex = 15;
            // 
            // dateEditBirthDate
            // 
            this.dateEditBirthDate.EditValue = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.dateEditBirthDate.Location = new System.Drawing.Point(24, 59);
            this.dateEditBirthDate.Name = "dateEditBirthDate";
            this.dateEditBirthDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditBirthDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEditBirthDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEditBirthDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditBirthDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditBirthDate.Properties.DisplayFormat.FormatString = "d  MMMM  yyyy";
            this.dateEditBirthDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditBirthDate.Properties.Mask.EditMask = "d  MMMM  yyyy";
            this.dateEditBirthDate.Size = new System.Drawing.Size(156, 20);
            this.dateEditBirthDate.StyleController = this.layoutControlPersonal;
            this.dateEditBirthDate.TabIndex = 14;
            // 
            // textEditPhone
            // 
            this.textEditPhone.Location = new System.Drawing.Point(24, 190);
            this.textEditPhone.Name = "textEditPhone";
            this.textEditPhone.Size = new System.Drawing.Size(156, 20);
            this.textEditPhone.StyleController = this.layoutControlPersonal;
            this.textEditPhone.TabIndex = 4;
            // 
            // textEditOfficePhone
            // 
            this.textEditOfficePhone.Location = new System.Drawing.Point(24, 230);
            this.textEditOfficePhone.Name = "textEditOfficePhone";
            this.textEditOfficePhone.Size = new System.Drawing.Size(156, 20);
            this.textEditOfficePhone.StyleController = this.layoutControlPersonal;
            this.textEditOfficePhone.TabIndex = 4;
            // 
            // textEditPhoneExtension1
            // 
            this.textEditPhoneExtension1.Location = new System.Drawing.Point(184, 230);
            this.textEditPhoneExtension1.Name = "textEditPhoneExtension1";
            this.textEditPhoneExtension1.Size = new System.Drawing.Size(76, 20);
            this.textEditPhoneExtension1.StyleController = this.layoutControlPersonal;
            this.textEditPhoneExtension1.TabIndex = 4;
            // 
            // textEditMobilePhone
            // 
            this.textEditMobilePhone.Location = new System.Drawing.Point(184, 190);
            this.textEditMobilePhone.Name = "textEditMobilePhone";
            this.textEditMobilePhone.Size = new System.Drawing.Size(156, 20);
            this.textEditMobilePhone.StyleController = this.layoutControlPersonal;
            this.textEditMobilePhone.TabIndex = 4;
            // 
            // textEditPhoneExtension2
            // 
            this.textEditPhoneExtension2.Location = new System.Drawing.Point(264, 230);
            this.textEditPhoneExtension2.Name = "textEditPhoneExtension2";
            this.textEditPhoneExtension2.Size = new System.Drawing.Size(76, 20);
            this.textEditPhoneExtension2.StyleController = this.layoutControlPersonal;
            this.textEditPhoneExtension2.TabIndex = 4;
            // 
            // textEditEmergencyContact
            // 
            this.textEditEmergencyContact.Location = new System.Drawing.Point(344, 230);
            this.textEditEmergencyContact.Name = "textEditEmergencyContact";
            this.textEditEmergencyContact.Size = new System.Drawing.Size(213, 20);
            this.textEditEmergencyContact.StyleController = this.layoutControlPersonal;
            this.textEditEmergencyContact.TabIndex = 4;
            // 
            // textEditEMail
            // 
            this.textEditEMail.Location = new System.Drawing.Point(344, 190);
            this.textEditEMail.Name = "textEditEMail";
            this.textEditEMail.Size = new System.Drawing.Size(213, 20);
            this.textEditEMail.StyleController = this.layoutControlPersonal;
            this.textEditEMail.TabIndex = 4;
            // 
            // layoutControlGroupPersonal
            // 
            this.layoutControlGroupPersonal.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupPersonal.GroupBordersVisible = false;
            this.layoutControlGroupPersonal.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupIdentity,
            this.layoutControlGroupPhysical,
            this.layoutControlGroupContact});
            this.layoutControlGroupPersonal.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPersonal.Name = "Root";
            this.layoutControlGroupPersonal.Size = new System.Drawing.Size(581, 485);
            this.layoutControlGroupPersonal.TextVisible = false;
            // 
            // layoutControlGroupIdentity
            // 
            this.layoutControlGroupIdentity.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemNationality,
            this.layoutControlItemGender,
            this.layoutControlItemBirthDate,
            this.layoutControlItemSocialSecurityNumber,
            this.layoutControlItemTaxID,
            this.layoutControlItemOtherID});
            this.layoutControlGroupIdentity.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupIdentity.Name = "layoutControlGroupIdentity";
            this.layoutControlGroupIdentity.Size = new System.Drawing.Size(561, 131);
            this.layoutControlGroupIdentity.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            // 
            // layoutControlItemNationality
            // 
            this.layoutControlItemNationality.Control = this.textEditNationality;
            this.layoutControlItemNationality.Location = new System.Drawing.Point(248, 0);
            this.layoutControlItemNationality.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItemNationality.MinSize = new System.Drawing.Size(1, 40);
            this.layoutControlItemNationality.Name = "layoutControlItemNationality";
            this.layoutControlItemNationality.Size = new System.Drawing.Size(95, 40);
            this.layoutControlItemNationality.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemNationality.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemNationality.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemGender
            // 
            this.layoutControlItemGender.Control = this.comboBoxExGender;
            this.layoutControlItemGender.Location = new System.Drawing.Point(160, 0);
            this.layoutControlItemGender.MinSize = new System.Drawing.Size(80, 40);
            this.layoutControlItemGender.Name = "layoutControlItemGender";
            this.layoutControlItemGender.Size = new System.Drawing.Size(88, 40);
            this.layoutControlItemGender.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemGender.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemGender.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemBirthDate
            // 
            this.layoutControlItemBirthDate.Control = this.dateEditBirthDate;
            this.layoutControlItemBirthDate.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemBirthDate.MaxSize = new System.Drawing.Size(160, 0);
            this.layoutControlItemBirthDate.MinSize = new System.Drawing.Size(160, 40);
            this.layoutControlItemBirthDate.Name = "layoutControlItemBirthDate";
            this.layoutControlItemBirthDate.Size = new System.Drawing.Size(160, 40);
            this.layoutControlItemBirthDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBirthDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemBirthDate.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemSocialSecurityNumber
            // 
            this.layoutControlItemSocialSecurityNumber.Control = this.textEditSocialSecurityNumber;
            this.layoutControlItemSocialSecurityNumber.Location = new System.Drawing.Point(343, 0);
            this.layoutControlItemSocialSecurityNumber.Name = "layoutControlItemSocialSecurityNumber";
            this.layoutControlItemSocialSecurityNumber.Size = new System.Drawing.Size(194, 40);
            this.layoutControlItemSocialSecurityNumber.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSocialSecurityNumber.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemTaxID
            // 
            this.layoutControlItemTaxID.Control = this.textEditTaxID;
            this.layoutControlItemTaxID.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemTaxID.Name = "layoutControlItemTaxID";
            this.layoutControlItemTaxID.Size = new System.Drawing.Size(248, 40);
            this.layoutControlItemTaxID.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTaxID.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemOtherID
            // 
            this.layoutControlItemOtherID.Control = this.textEditOtherID;
            this.layoutControlItemOtherID.Location = new System.Drawing.Point(248, 40);
            this.layoutControlItemOtherID.Name = "layoutControlItemOtherID";
            this.layoutControlItemOtherID.Size = new System.Drawing.Size(289, 40);
            this.layoutControlItemOtherID.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemOtherID.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlGroupPhysical
            // 
            this.layoutControlGroupPhysical.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBodyType,
            this.layoutControlItemWeight,
            this.layoutControlItemHeight,
            this.layoutControlItemHealthIssues,
            this.layoutControlItemBloodType,
            this.layoutControlItemEducation,
            this.layoutControlItemAbilities,
            this.layoutControlItemComments});
            this.layoutControlGroupPhysical.Location = new System.Drawing.Point(0, 262);
            this.layoutControlGroupPhysical.Name = "layoutControlGroupPhysical";
            this.layoutControlGroupPhysical.Size = new System.Drawing.Size(561, 203);
            // 
            // layoutControlItemBodyType
            // 
            this.layoutControlItemBodyType.Control = this.comboBoxExBodyType;
            this.layoutControlItemBodyType.Location = new System.Drawing.Point(360, 0);
            this.layoutControlItemBodyType.MaxSize = new System.Drawing.Size(120, 40);
            this.layoutControlItemBodyType.MinSize = new System.Drawing.Size(120, 40);
            this.layoutControlItemBodyType.Name = "layoutControlItemBodyType";
            this.layoutControlItemBodyType.Size = new System.Drawing.Size(177, 40);
            this.layoutControlItemBodyType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBodyType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemBodyType.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemWeight
            // 
            this.layoutControlItemWeight.Control = this.spinEditWeight;
            this.layoutControlItemWeight.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemWeight.MaxSize = new System.Drawing.Size(120, 0);
            this.layoutControlItemWeight.MinSize = new System.Drawing.Size(120, 40);
            this.layoutControlItemWeight.Name = "layoutControlItemWeight";
            this.layoutControlItemWeight.Size = new System.Drawing.Size(120, 40);
            this.layoutControlItemWeight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemWeight.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemWeight.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemHeight
            // 
            this.layoutControlItemHeight.Control = this.spinEditHeight;
            this.layoutControlItemHeight.Location = new System.Drawing.Point(120, 0);
            this.layoutControlItemHeight.MaxSize = new System.Drawing.Size(120, 0);
            this.layoutControlItemHeight.MinSize = new System.Drawing.Size(120, 40);
            this.layoutControlItemHeight.Name = "layoutControlItemHeight";
            this.layoutControlItemHeight.Size = new System.Drawing.Size(120, 40);
            this.layoutControlItemHeight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemHeight.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemHeight.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemHealthIssues
            // 
            this.layoutControlItemHealthIssues.Control = this.textEditHealthIssues;
            this.layoutControlItemHealthIssues.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemHealthIssues.Name = "layoutControlItemHealthIssues";
            this.layoutControlItemHealthIssues.Size = new System.Drawing.Size(537, 40);
            this.layoutControlItemHealthIssues.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemHealthIssues.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemBloodType
            // 
            this.layoutControlItemBloodType.Control = this.comboBoxExBloodType;
            this.layoutControlItemBloodType.Location = new System.Drawing.Point(240, 0);
            this.layoutControlItemBloodType.MaxSize = new System.Drawing.Size(120, 40);
            this.layoutControlItemBloodType.MinSize = new System.Drawing.Size(120, 40);
            this.layoutControlItemBloodType.Name = "layoutControlItemBloodType";
            this.layoutControlItemBloodType.Size = new System.Drawing.Size(120, 40);
            this.layoutControlItemBloodType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBloodType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemBloodType.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemEducation
            // 
            this.layoutControlItemEducation.Control = this.textEditEducation;
            this.layoutControlItemEducation.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItemEducation.Name = "layoutControlItemEducation";
            this.layoutControlItemEducation.Size = new System.Drawing.Size(268, 40);
            this.layoutControlItemEducation.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemEducation.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemAbilities
            // 
            this.layoutControlItemAbilities.Control = this.textEditAbilities;
            this.layoutControlItemAbilities.Location = new System.Drawing.Point(268, 80);
            this.layoutControlItemAbilities.Name = "layoutControlItemAbilities";
            this.layoutControlItemAbilities.Size = new System.Drawing.Size(269, 40);
            this.layoutControlItemAbilities.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemAbilities.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemComments
            // 
            this.layoutControlItemComments.Control = this.textEditComments;
            this.layoutControlItemComments.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItemComments.Name = "layoutControlItemComments";
            this.layoutControlItemComments.Size = new System.Drawing.Size(537, 40);
            this.layoutControlItemComments.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemComments.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlGroupContact
            // 
            this.layoutControlGroupContact.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPhone,
            this.layoutControlItemOfficePhone,
            this.layoutControlItemPhoneExtension1,
            this.layoutControlItemMobilePhone,
            this.layoutControlItemPhoneExtension2,
            this.layoutControlItemEmergencyContact,
            this.layoutControlItemEMail});
            this.layoutControlGroupContact.Location = new System.Drawing.Point(0, 131);
            this.layoutControlGroupContact.Name = "layoutControlGroupContact";
            this.layoutControlGroupContact.Size = new System.Drawing.Size(561, 131);
            this.layoutControlGroupContact.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            // 
            // layoutControlItemPhone
            // 
            this.layoutControlItemPhone.Control = this.textEditPhone;
            this.layoutControlItemPhone.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPhone.MaxSize = new System.Drawing.Size(160, 0);
            this.layoutControlItemPhone.MinSize = new System.Drawing.Size(160, 40);
            this.layoutControlItemPhone.Name = "layoutControlItemPhone";
            this.layoutControlItemPhone.Size = new System.Drawing.Size(160, 40);
            this.layoutControlItemPhone.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPhone.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPhone.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemOfficePhone
            // 
            this.layoutControlItemOfficePhone.Control = this.textEditOfficePhone;
            this.layoutControlItemOfficePhone.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemOfficePhone.MinSize = new System.Drawing.Size(1, 40);
            this.layoutControlItemOfficePhone.Name = "layoutControlItemOfficePhone";
            this.layoutControlItemOfficePhone.Size = new System.Drawing.Size(160, 40);
            this.layoutControlItemOfficePhone.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOfficePhone.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemOfficePhone.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemPhoneExtension1
            // 
            this.layoutControlItemPhoneExtension1.Control = this.textEditPhoneExtension1;
            this.layoutControlItemPhoneExtension1.Location = new System.Drawing.Point(160, 40);
            this.layoutControlItemPhoneExtension1.MinSize = new System.Drawing.Size(1, 40);
            this.layoutControlItemPhoneExtension1.Name = "layoutControlItemPhoneExtension1";
            this.layoutControlItemPhoneExtension1.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItemPhoneExtension1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPhoneExtension1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPhoneExtension1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemMobilePhone
            // 
            this.layoutControlItemMobilePhone.Control = this.textEditMobilePhone;
            this.layoutControlItemMobilePhone.Location = new System.Drawing.Point(160, 0);
            this.layoutControlItemMobilePhone.MaxSize = new System.Drawing.Size(160, 0);
            this.layoutControlItemMobilePhone.MinSize = new System.Drawing.Size(160, 40);
            this.layoutControlItemMobilePhone.Name = "layoutControlItemMobilePhone";
            this.layoutControlItemMobilePhone.Size = new System.Drawing.Size(160, 40);
            this.layoutControlItemMobilePhone.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMobilePhone.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemMobilePhone.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemPhoneExtension2
            // 
            this.layoutControlItemPhoneExtension2.Control = this.textEditPhoneExtension2;
            this.layoutControlItemPhoneExtension2.Location = new System.Drawing.Point(240, 40);
            this.layoutControlItemPhoneExtension2.MinSize = new System.Drawing.Size(1, 40);
            this.layoutControlItemPhoneExtension2.Name = "layoutControlItemPhoneExtension2";
            this.layoutControlItemPhoneExtension2.Size = new System.Drawing.Size(80, 40);
            this.layoutControlItemPhoneExtension2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPhoneExtension2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPhoneExtension2.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemEmergencyContact
            // 
            this.layoutControlItemEmergencyContact.Control = this.textEditEmergencyContact;
            this.layoutControlItemEmergencyContact.Location = new System.Drawing.Point(320, 40);
            this.layoutControlItemEmergencyContact.Name = "layoutControlItemEmergencyContact";
            this.layoutControlItemEmergencyContact.Size = new System.Drawing.Size(217, 40);
            this.layoutControlItemEmergencyContact.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemEmergencyContact.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemEMail
            // 
            this.layoutControlItemEMail.Control = this.textEditEMail;
            this.layoutControlItemEMail.Location = new System.Drawing.Point(320, 0);
            this.layoutControlItemEMail.Name = "layoutControlItemEMail";
            this.layoutControlItemEMail.Size = new System.Drawing.Size(217, 40);
            this.layoutControlItemEMail.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemEMail.TextSize = new System.Drawing.Size(190, 13);
            // 
            // xtraTabPageVacations
            // 
            this.xtraTabPageVacations.Controls.Add(this.layoutControlVacations);
            this.xtraTabPageVacations.Name = "xtraTabPageVacations";
            this.xtraTabPageVacations.Size = new System.Drawing.Size(581, 498);
            this.xtraTabPageVacations.Text = "#Vacations";
            // 
            // layoutControlVacations
            // 
            this.layoutControlVacations.Controls.Add(this.vacationsConfigurationVacations);
            this.layoutControlVacations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlVacations.Location = new System.Drawing.Point(0, 0);
            this.layoutControlVacations.Name = "layoutControlVacations";
            this.layoutControlVacations.Root = this.layoutControlGroupVacations;
            this.layoutControlVacations.Size = new System.Drawing.Size(581, 498);
            this.layoutControlVacations.TabIndex = 0;
            this.layoutControlVacations.Text = "LayoutControl2";
            // 
            // vacationsConfigurationVacations
            // 
            this.vacationsConfigurationVacations.EmployeeToExcludeDuringCopy = null;
            this.vacationsConfigurationVacations.Location = new System.Drawing.Point(12, 12);
            this.vacationsConfigurationVacations.Name = "vacationsConfigurationVacations";
            this.vacationsConfigurationVacations.Size = new System.Drawing.Size(557, 474);
            this.vacationsConfigurationVacations.TabIndex = 4;
            this.vacationsConfigurationVacations.EmploymentBeginDateRequired += new System.EventHandler<DateTimeEventArgs>(this.VacationsConfigurationVacations_EmploymentBeginDateRequired);
            // 
            // layoutControlGroupVacations
            // 
            this.layoutControlGroupVacations.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupVacations.GroupBordersVisible = false;
            this.layoutControlGroupVacations.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemVacations});
            this.layoutControlGroupVacations.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupVacations.Name = "layoutControlGroupVacations";
            this.layoutControlGroupVacations.Size = new System.Drawing.Size(581, 498);
            this.layoutControlGroupVacations.TextVisible = false;
            // 
            // layoutControlItemVacations
            // 
            this.layoutControlItemVacations.Control = this.vacationsConfigurationVacations;
            this.layoutControlItemVacations.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemVacations.Name = "layoutControlItemVacations";
            this.layoutControlItemVacations.Size = new System.Drawing.Size(561, 478);
            this.layoutControlItemVacations.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemVacations.TextVisible = false;
            // 
            // xtraTabPagePayroll
            // 
            this.xtraTabPagePayroll.Controls.Add(this.employeePayrollSettingsEditorPayrollSettings);
            this.xtraTabPagePayroll.Name = "xtraTabPagePayroll";
            this.xtraTabPagePayroll.Size = new System.Drawing.Size(581, 498);
            this.xtraTabPagePayroll.Text = "￼";
            // 
            // employeePayrollSettingsEditorPayrollSettings
            // 
            this.employeePayrollSettingsEditorPayrollSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeePayrollSettingsEditorPayrollSettings.EmployeeToExcludeDuringCopy = null;
            this.employeePayrollSettingsEditorPayrollSettings.Location = new System.Drawing.Point(0, 0);
            this.employeePayrollSettingsEditorPayrollSettings.Name = "employeePayrollSettingsEditorPayrollSettings";
            this.employeePayrollSettingsEditorPayrollSettings.Size = new System.Drawing.Size(581, 498);
            this.employeePayrollSettingsEditorPayrollSettings.TabIndex = 0;
            // 
            // xtraTabPageMisc
            // 
            this.xtraTabPageMisc.Controls.Add(this.layoutControlMisc);
            this.xtraTabPageMisc.Name = "xtraTabPageMisc";
            this.xtraTabPageMisc.Size = new System.Drawing.Size(581, 498);
            this.xtraTabPageMisc.Text = "#Misc";
            // 
            // layoutControlMisc
            // 
            this.layoutControlMisc.AutoSize = true;
            this.layoutControlMisc.Controls.Add(this.booleanRadioGroupForceBiometricIdentificationInTimeClock);
            this.layoutControlMisc.Controls.Add(this.checkEditEmploymentEnded);
            this.layoutControlMisc.Controls.Add(this.dateEditEmploymentEndDate);
            this.layoutControlMisc.Controls.Add(this.dateEditEmploymentBeginDate);
            this.layoutControlMisc.Controls.Add(this.dateEditTimeClockStartDate);
            this.layoutControlMisc.Controls.Add(this.radioGroupExTimeClockMode);
            this.layoutControlMisc.Controls.Add(this.radioGroupExTimeClockStatus);
            this.layoutControlMisc.Controls.Add(this.checkEditVisibleInTimeClock);
            this.layoutControlMisc.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControlMisc.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMisc.Name = "layoutControlMisc";
            this.layoutControlMisc.Root = this.layoutControlGroupMisc;
            this.layoutControlMisc.Size = new System.Drawing.Size(581, 343);
            this.layoutControlMisc.TabIndex = 0;
            this.layoutControlMisc.Text = "LayoutControl1";
            // 
            // booleanRadioGroupForceBiometricIdentificationInTimeClock
            // 
            this.booleanRadioGroupForceBiometricIdentificationInTimeClock.AutoSizeInLayoutControl = true;
            this.booleanRadioGroupForceBiometricIdentificationInTimeClock.Location = new System.Drawing.Point(24, 276);
            this.booleanRadioGroupForceBiometricIdentificationInTimeClock.Name = "booleanRadioGroupForceBiometricIdentificationInTimeClock";
            this.booleanRadioGroupForceBiometricIdentificationInTimeClock.Properties.Columns = 1;
            this.booleanRadioGroupForceBiometricIdentificationInTimeClock.Size = new System.Drawing.Size(533, 10);
            this.booleanRadioGroupForceBiometricIdentificationInTimeClock.StyleController = this.layoutControlMisc;
            this.booleanRadioGroupForceBiometricIdentificationInTimeClock.TabIndex = 18;
            // 
            // checkEditEmploymentEnded
            // 
            this.checkEditEmploymentEnded.Location = new System.Drawing.Point(305, 41);
            this.checkEditEmploymentEnded.Name = "checkEditEmploymentEnded";
            this.checkEditEmploymentEnded.Properties.Caption = "#EmploymentEnded";
            this.checkEditEmploymentEnded.Size = new System.Drawing.Size(252, 19);
            this.checkEditEmploymentEnded.StyleController = this.layoutControlMisc;
            this.checkEditEmploymentEnded.TabIndex = 17;
            this.checkEditEmploymentEnded.CheckedChanged += new System.EventHandler(this.CheckEditEmploymentEnded_CheckedChanged);
            // 
            // dateEditEmploymentEndDate
            // 
            this.dateEditEmploymentEndDate.EditValue = new System.DateTime(2049, 12, 31, 0, 0, 0, 0);
            this.dateEditEmploymentEndDate.Enabled = false;
            this.dateEditEmploymentEndDate.Location = new System.Drawing.Point(305, 61);
            this.dateEditEmploymentEndDate.MaximumSize = new System.Drawing.Size(200, 0);
            this.dateEditEmploymentEndDate.MinimumSize = new System.Drawing.Size(200, 0);
            this.dateEditEmploymentEndDate.Name = "dateEditEmploymentEndDate";
            this.dateEditEmploymentEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditEmploymentEndDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEditEmploymentEndDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEditEmploymentEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditEmploymentEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditEmploymentEndDate.Properties.DisplayFormat.FormatString = "D";
            this.dateEditEmploymentEndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditEmploymentEndDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dateEditEmploymentEndDate.Properties.Mask.EditMask = "D";
            this.dateEditEmploymentEndDate.Size = new System.Drawing.Size(200, 20);
            this.dateEditEmploymentEndDate.StyleController = this.layoutControlMisc;
            this.dateEditEmploymentEndDate.TabIndex = 16;
            // 
            // dateEditEmploymentBeginDate
            // 
            this.dateEditEmploymentBeginDate.EditValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateEditEmploymentBeginDate.Location = new System.Drawing.Point(24, 61);
            this.dateEditEmploymentBeginDate.MaximumSize = new System.Drawing.Size(200, 0);
            this.dateEditEmploymentBeginDate.MinimumSize = new System.Drawing.Size(200, 0);
            this.dateEditEmploymentBeginDate.Name = "dateEditEmploymentBeginDate";
            this.dateEditEmploymentBeginDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditEmploymentBeginDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEditEmploymentBeginDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEditEmploymentBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditEmploymentBeginDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditEmploymentBeginDate.Properties.DisplayFormat.FormatString = "D";
            this.dateEditEmploymentBeginDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditEmploymentBeginDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dateEditEmploymentBeginDate.Properties.Mask.EditMask = "D";
            this.dateEditEmploymentBeginDate.Size = new System.Drawing.Size(200, 20);
            this.dateEditEmploymentBeginDate.StyleController = this.layoutControlMisc;
            this.dateEditEmploymentBeginDate.TabIndex = 14;
            // 
            // dateEditTimeClockStartDate
            // 
            this.dateEditTimeClockStartDate.EditValue = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dateEditTimeClockStartDate.Location = new System.Drawing.Point(24, 228);
            this.dateEditTimeClockStartDate.MaximumSize = new System.Drawing.Size(200, 0);
            this.dateEditTimeClockStartDate.MinimumSize = new System.Drawing.Size(200, 0);
            this.dateEditTimeClockStartDate.Name = "dateEditTimeClockStartDate";
            this.dateEditTimeClockStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditTimeClockStartDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEditTimeClockStartDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateEditTimeClockStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditTimeClockStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditTimeClockStartDate.Properties.DisplayFormat.FormatString = "D";
            this.dateEditTimeClockStartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditTimeClockStartDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dateEditTimeClockStartDate.Properties.Mask.EditMask = "D";
            this.dateEditTimeClockStartDate.Size = new System.Drawing.Size(200, 20);
            this.dateEditTimeClockStartDate.StyleController = this.layoutControlMisc;
            this.dateEditTimeClockStartDate.TabIndex = 13;
            // 
            // radioGroupExTimeClockMode
            // 
            this.radioGroupExTimeClockMode.AutoSizeInLayoutControl = true;
            this.radioGroupExTimeClockMode.Location = new System.Drawing.Point(24, 190);
            this.radioGroupExTimeClockMode.Margin = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.radioGroupExTimeClockMode.Name = "radioGroupExTimeClockMode";
            this.radioGroupExTimeClockMode.Properties.Columns = 1;
            this.radioGroupExTimeClockMode.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radioGroupExTimeClockMode.Size = new System.Drawing.Size(533, 10);
            this.radioGroupExTimeClockMode.StyleController = this.layoutControlMisc;
            this.radioGroupExTimeClockMode.TabIndex = 11;
            // 
            // radioGroupExTimeClockStatus
            // 
            this.radioGroupExTimeClockStatus.AutoSizeInLayoutControl = true;
            this.radioGroupExTimeClockStatus.Location = new System.Drawing.Point(24, 152);
            this.radioGroupExTimeClockStatus.Margin = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.radioGroupExTimeClockStatus.Name = "radioGroupExTimeClockStatus";
            this.radioGroupExTimeClockStatus.Properties.Columns = 1;
            this.radioGroupExTimeClockStatus.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radioGroupExTimeClockStatus.Size = new System.Drawing.Size(533, 10);
            this.radioGroupExTimeClockStatus.StyleController = this.layoutControlMisc;
            this.radioGroupExTimeClockStatus.TabIndex = 10;
            // 
            // checkEditVisibleInTimeClock
            // 
            this.checkEditVisibleInTimeClock.EditValue = true;
            this.checkEditVisibleInTimeClock.Location = new System.Drawing.Point(24, 300);
            this.checkEditVisibleInTimeClock.Name = "checkEditVisibleInTimeClock";
            this.checkEditVisibleInTimeClock.Properties.Caption = "#VisibleInTimeClock";
            this.checkEditVisibleInTimeClock.Size = new System.Drawing.Size(533, 19);
            this.checkEditVisibleInTimeClock.StyleController = this.layoutControlMisc;
            this.checkEditVisibleInTimeClock.TabIndex = 12;
            // 
            // layoutControlGroupMisc
            // 
            this.layoutControlGroupMisc.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMisc.GroupBordersVisible = false;
            this.layoutControlGroupMisc.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupTimeClock,
            this.layoutControlGroupEmployment});
            this.layoutControlGroupMisc.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMisc.Name = "layoutControlGroupMisc";
            this.layoutControlGroupMisc.Size = new System.Drawing.Size(581, 343);
            this.layoutControlGroupMisc.TextVisible = false;
            // 
            // layoutControlGroupTimeClock
            // 
            this.layoutControlGroupTimeClock.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTimeClockStatus,
            this.layoutControlItemTimeClockMode,
            this.layoutControlItemTimeClockStartDate,
            this.layoutControlItemVisibleInTimeClock,
            this.layoutControlItemForceBiometricIdentificationInTimeClock});
            this.layoutControlGroupTimeClock.Location = new System.Drawing.Point(0, 93);
            this.layoutControlGroupTimeClock.Name = "layoutControlGroupTimeClock";
            this.layoutControlGroupTimeClock.Size = new System.Drawing.Size(561, 230);
            // 
            // layoutControlItemTimeClockStatus
            // 
            this.layoutControlItemTimeClockStatus.Control = this.radioGroupExTimeClockStatus;
            this.layoutControlItemTimeClockStatus.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemTimeClockStatus.Name = "layoutControlItemTimeClockStatus";
            this.layoutControlItemTimeClockStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItemTimeClockStatus.Size = new System.Drawing.Size(537, 38);
            this.layoutControlItemTimeClockStatus.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTimeClockStatus.TextSize = new System.Drawing.Size(277, 13);
            // 
            // layoutControlItemTimeClockMode
            // 
            this.layoutControlItemTimeClockMode.Control = this.radioGroupExTimeClockMode;
            this.layoutControlItemTimeClockMode.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItemTimeClockMode.Name = "layoutControlItemTimeClockMode";
            this.layoutControlItemTimeClockMode.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItemTimeClockMode.Size = new System.Drawing.Size(537, 38);
            this.layoutControlItemTimeClockMode.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTimeClockMode.TextSize = new System.Drawing.Size(277, 13);
            // 
            // layoutControlItemTimeClockStartDate
            // 
            this.layoutControlItemTimeClockStartDate.Control = this.dateEditTimeClockStartDate;
            this.layoutControlItemTimeClockStartDate.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItemTimeClockStartDate.Name = "layoutControlItemTimeClockStartDate";
            this.layoutControlItemTimeClockStartDate.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItemTimeClockStartDate.Size = new System.Drawing.Size(537, 48);
            this.layoutControlItemTimeClockStartDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTimeClockStartDate.TextSize = new System.Drawing.Size(277, 13);
            // 
            // layoutControlItemVisibleInTimeClock
            // 
            this.layoutControlItemVisibleInTimeClock.Control = this.checkEditVisibleInTimeClock;
            this.layoutControlItemVisibleInTimeClock.Location = new System.Drawing.Point(0, 164);
            this.layoutControlItemVisibleInTimeClock.Name = "layoutControlItemVisibleInTimeClock";
            this.layoutControlItemVisibleInTimeClock.Size = new System.Drawing.Size(537, 23);
            this.layoutControlItemVisibleInTimeClock.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemVisibleInTimeClock.TextVisible = false;
            // 
            // layoutControlItemForceBiometricIdentificationInTimeClock
            // 
            this.layoutControlItemForceBiometricIdentificationInTimeClock.Control = this.booleanRadioGroupForceBiometricIdentificationInTimeClock;
            this.layoutControlItemForceBiometricIdentificationInTimeClock.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItemForceBiometricIdentificationInTimeClock.Name = "layoutControlItemForceBiometricIdentificationInTimeClock";
            this.layoutControlItemForceBiometricIdentificationInTimeClock.Size = new System.Drawing.Size(537, 40);
            this.layoutControlItemForceBiometricIdentificationInTimeClock.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemForceBiometricIdentificationInTimeClock.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemForceBiometricIdentificationInTimeClock.TextSize = new System.Drawing.Size(277, 13);
            // 
            // layoutControlGroupEmployment
            // 
            this.layoutControlGroupEmployment.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEmploymentBeginDate,
            this.layoutControlItemEmploymentEndDate,
            this.layoutControlItemEmploymentEnded});
            this.layoutControlGroupEmployment.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupEmployment.Name = "layoutControlGroupEmployment";
            this.layoutControlGroupEmployment.Size = new System.Drawing.Size(561, 93);
            this.layoutControlGroupEmployment.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            // 
            // layoutControlItemEmploymentBeginDate
            // 
            this.layoutControlItemEmploymentBeginDate.Control = this.dateEditEmploymentBeginDate;
            this.layoutControlItemEmploymentBeginDate.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEmploymentBeginDate.Name = "layoutControlItemEmploymentBeginDate";
            this.layoutControlItemEmploymentBeginDate.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItemEmploymentBeginDate.Size = new System.Drawing.Size(281, 42);
            this.layoutControlItemEmploymentBeginDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemEmploymentBeginDate.TextSize = new System.Drawing.Size(277, 13);
            // 
            // layoutControlItemEmploymentEndDate
            // 
            this.layoutControlItemEmploymentEndDate.Control = this.dateEditEmploymentEndDate;
            this.layoutControlItemEmploymentEndDate.Location = new System.Drawing.Point(281, 19);
            this.layoutControlItemEmploymentEndDate.Name = "layoutControlItemEmploymentEndDate";
            this.layoutControlItemEmploymentEndDate.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.layoutControlItemEmploymentEndDate.Size = new System.Drawing.Size(256, 23);
            this.layoutControlItemEmploymentEndDate.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 1, 0);
            this.layoutControlItemEmploymentEndDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemEmploymentEndDate.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEmploymentEndDate.TextVisible = false;
            // 
            // layoutControlItemEmploymentEnded
            // 
            this.layoutControlItemEmploymentEnded.Control = this.checkEditEmploymentEnded;
            this.layoutControlItemEmploymentEnded.Location = new System.Drawing.Point(281, 0);
            this.layoutControlItemEmploymentEnded.Name = "layoutControlItemEmploymentEnded";
            this.layoutControlItemEmploymentEnded.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this.layoutControlItemEmploymentEnded.Size = new System.Drawing.Size(256, 19);
            this.layoutControlItemEmploymentEnded.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEmploymentEnded.TextVisible = false;
            // 
            // layoutControlItemMain
            // 
            this.layoutControlItemMain.Control = this.tabExMain;
            this.layoutControlItemMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMain.Name = "layoutControlItemMain";
            this.layoutControlItemMain.Size = new System.Drawing.Size(591, 530);
            this.layoutControlItemMain.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMain.TextVisible = false;
            // 
            // EmployeeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(819, 601);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "EmployeeEditor";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabExMain)).EndInit();
            this.tabExMain.ResumeLayout(false);
            this.xtraTabPageGeneral.ResumeLayout(false);
            this.xtraTabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGeneral)).EndInit();
            this.layoutControlGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditExPicture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNumberIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNumberOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumberIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumberOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupIdentification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeletePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFingerprints)).EndInit();
            this.xtraTabPageScheduleAssignments.ResumeLayout(false);
            this.xtraTabPagePolicyAssignments.ResumeLayout(false);
            this.xtraTabPageClassification.ResumeLayout(false);
            this.xtraTabPageClassification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlClassification)).EndInit();
            this.layoutControlClassification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxSorter1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowClockInAnyBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemComboBoxCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupClassification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOrganization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllowClockInAnyBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemOrganizationSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSorters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemSortersSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCustomFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField1)).EndInit();
            this.xtraTabPagePersonal.ResumeLayout(false);
            this.xtraTabPagePersonal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPersonal)).EndInit();
            this.layoutControlPersonal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditOtherID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTaxID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExBloodType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEducation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbilities.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHealthIssues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSocialSecurityNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExBodyType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNationality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExGender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBirthDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBirthDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOfficePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhoneExtension1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMobilePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhoneExtension2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmergencyContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupIdentity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNationality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBirthDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSocialSecurityNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTaxID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOtherID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPhysical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBodyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHealthIssues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBloodType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEducation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbilities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOfficePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhoneExtension1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMobilePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhoneExtension2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmergencyContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEMail)).EndInit();
            this.xtraTabPageVacations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlVacations)).EndInit();
            this.layoutControlVacations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVacations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVacations)).EndInit();
            this.xtraTabPagePayroll.ResumeLayout(false);
            this.xtraTabPageMisc.ResumeLayout(false);
            this.xtraTabPageMisc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMisc)).EndInit();
            this.layoutControlMisc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.booleanRadioGroupForceBiometricIdentificationInTimeClock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEmploymentEnded.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEmploymentEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEmploymentEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEmploymentBeginDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEmploymentBeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTimeClockStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTimeClockStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExTimeClockMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExTimeClockStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVisibleInTimeClock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMisc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTimeClock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeClockStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeClockMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeClockStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVisibleInTimeClock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemForceBiometricIdentificationInTimeClock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEmployment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmploymentBeginDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmploymentEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmploymentEnded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms.Controls;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{

    partial class SettingsEditor
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        internal CheckEditEx checkEditExPreventImmediatePunch;
        internal LabelControl labelControlCustomFieldName1;
        internal LabelControl labelControlCustomFieldName2;
        internal LabelControl labelControlCustomFieldName3;
        internal LabelControl labelControlCustomFieldName4;
        internal LabelControl labelControlCustomFieldName5;
        internal LabelControl labelControlCustomFieldNameCurrent;
        internal LabelControl labelControlCustomFieldNameNew;
        internal LabelControl labelControlInstructionsAccount;
        internal LabelControl labelControlInstructionsNoAccount;
        internal LabelControl labelControlSorterName1;
        internal LabelControl labelControlSorterName2;
        internal LabelControl labelControlSorterName3;
        internal LabelControl labelControlSorterName4;
        internal LabelControl labelControlSorterName5;
        internal LabelControl labelControlSorterNameCurrent;
        internal LabelControl labelControlSorterNameNew;
        internal TextEdit textEditAdminPassword;
        internal TextEdit textEditConfirmAdminPassword;
        internal TextEdit textEditCustomFieldName1;
        internal TextEdit textEditCustomFieldName2;
        internal TextEdit textEditCustomFieldName3;
        internal TextEdit textEditCustomFieldName4;
        internal TextEdit textEditCustomFieldName5;
        internal TextEdit textEditMobileEMail;
        internal TextEdit textEditSorterName1;
        internal TextEdit textEditSorterName2;
        internal TextEdit textEditSorterName3;
        internal TextEdit textEditSorterName4;
        internal TextEdit textEditSorterName5;
        internal TimeEdit timeEditPreventImmediatePunchTime;
        internal LayoutControl layoutControlAdminPassword;
        internal LayoutControl layoutControlStandaloneTimeClocks;
        internal LayoutControl layoutControlMobile;
        internal LayoutControlGroup layoutControlGroupAdminPassword;
        internal LayoutControlGroup layoutControlGroupStandaloneTimeClocks;
        internal LayoutControlGroup layoutControlGroupMobile;
        internal LayoutControlItem layoutControlItemAdminPassword;
        internal LayoutControlItem layoutControlItemCommercial;
        internal LayoutControlItem layoutControlItemCommercialInstructions;
        internal LayoutControlItem layoutControlItemCreateAccount;
        internal LayoutControlItem layoutControlItemDemo;
        internal LayoutControlItem layoutControlItemEditAccount;
        internal LayoutControlItem layoutControlItemInstructionsNoAccount;
        internal LayoutControlItem layoutControlItemMain;
        internal LayoutControlItem layoutControlItemMobileEMail;
        internal LayoutControlItem layoutControlItemNone;
        internal LayoutControlItem layoutControlItemPreventImmediatePunch;
        internal LayoutControlItem layoutControlItemPreventImmediatePunchTime;
        internal LayoutControlItem layoutControlItemTestMobileConnection;
        internal LayoutControlItem layoutControlItemConfirmAdminPassword;
        internal XtraTabPage xtraTabPageAdminPassword;
        internal XtraTabPage xtraTabPageCustomFields;
        internal XtraTabPage xtraTabPageStandaloneTimeClocks;
        internal XtraTabPage xtraTabPageSorters;
        internal ButtonEx buttonExCreateAccount;
        internal ButtonEx buttonExEditAccount;
        internal ButtonEx buttonExTestMobileConnection;
        internal RadioCheckEdit radioCheckEditMobileModeCommercial;
        internal RadioCheckEdit radioCheckEditMobileModeDemo;
        internal RadioCheckEdit radioCheckEditMobileModeNone;
        internal TabEx tabExMain;
        public XtraTabPage xtraTabPageMobile;
        XtraTabPage xtraTabPageTimeClock;
        LayoutControl layoutControlTimeClock;
        LayoutControlGroup layoutControlGroupTimeZone;
        SpinEdit spinEditTimeClockStatisticsDays;
        LayoutControlItem layoutControlItemTimeClockStatisticsDays;
        XtraTabPage xtraTabPageMisc;
        LayoutControl layoutControlMisc;
        internal CheckEditEx checkEditExAcivateVacationAccumulationByDefault;
        LayoutControlGroup layoutControlGroupMisc;
        LayoutControlItem layoutControlItemAcivateVacationAccumulationByDefault;
        TimeZoneComboBox timeZoneComboBoxTimeClockTimeZone;
        CheckEditEx checkEditExEnableBiometricIdentificationInTimeClock;
        LayoutControlItem layoutControlItemTimeClockTimeZone;
        LayoutControlItem layoutControlItemEnableBiometricIdentificationInTimeClock;
        CheckEditEx checkEditExTimeClockStatistics;
        LayoutControlItem layoutControlItem1;
        DataItemComboBox dataItemComboBoxTimeClockTimeCard;
        LayoutControlItem layoutControlItemTimeClockTimeCard;
        CheckEditEx checkEditExAllowUnrestrictedAccessToTimeClockTimeCard;
        LayoutControlItem layoutControlItem2;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tabExMain = new TabEx();
            xtraTabPageSorters = new DevExpress.XtraTab.XtraTabPage();
            textEditSorterName5 = new TextEdit();
            textEditSorterName4 = new TextEdit();
            textEditSorterName3 = new TextEdit();
            textEditSorterName2 = new TextEdit();
            textEditSorterName1 = new TextEdit();
            labelControlSorterName5 = new LabelControl();
            labelControlSorterName4 = new LabelControl();
            labelControlSorterName3 = new LabelControl();
            labelControlSorterName2 = new LabelControl();
            labelControlSorterName1 = new LabelControl();
            labelControlSorterNameNew = new LabelControl();
            labelControlSorterNameCurrent = new LabelControl();
            xtraTabPageCustomFields = new DevExpress.XtraTab.XtraTabPage();
            textEditCustomFieldName5 = new TextEdit();
            textEditCustomFieldName4 = new TextEdit();
            textEditCustomFieldName3 = new TextEdit();
            textEditCustomFieldName2 = new TextEdit();
            textEditCustomFieldName1 = new TextEdit();
            labelControlCustomFieldName5 = new LabelControl();
            labelControlCustomFieldName4 = new LabelControl();
            labelControlCustomFieldName3 = new LabelControl();
            labelControlCustomFieldName2 = new LabelControl();
            labelControlCustomFieldName1 = new LabelControl();
            labelControlCustomFieldNameNew = new LabelControl();
            labelControlCustomFieldNameCurrent = new LabelControl();
            xtraTabPageStandaloneTimeClocks = new DevExpress.XtraTab.XtraTabPage();
            layoutControlStandaloneTimeClocks = new DevExpress.XtraLayout.LayoutControl();
            timeEditPreventImmediatePunchTime = new TimeEdit();
            checkEditExPreventImmediatePunch = new CheckEditEx();
            layoutControlGroupStandaloneTimeClocks = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemPreventImmediatePunch = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemPreventImmediatePunchTime = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageAdminPassword = new DevExpress.XtraTab.XtraTabPage();
            layoutControlAdminPassword = new DevExpress.XtraLayout.LayoutControl();
            textEditConfirmAdminPassword = new TextEdit();
            textEditAdminPassword = new TextEdit();
            layoutControlGroupAdminPassword = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemAdminPassword = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemConfirmAdminPassword = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageMobile = new DevExpress.XtraTab.XtraTabPage();
            layoutControlMobile = new DevExpress.XtraLayout.LayoutControl();
            buttonExEditAccount = new ButtonEx();
            labelControlInstructionsNoAccount = new LabelControl();
            buttonExCreateAccount = new ButtonEx();
            labelControlInstructionsAccount = new LabelControl();
            radioCheckEditMobileModeNone = new RadioCheckEdit();
            radioCheckEditMobileModeCommercial = new RadioCheckEdit();
            radioCheckEditMobileModeDemo = new RadioCheckEdit();
            buttonExTestMobileConnection = new ButtonEx();
            textEditMobileEMail = new TextEdit();
            layoutControlGroupMobile = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemMobileEMail = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemDemo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemCommercial = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemNone = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemCommercialInstructions = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemCreateAccount = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemTestMobileConnection = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemInstructionsNoAccount = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemEditAccount = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageTimeClock = new DevExpress.XtraTab.XtraTabPage();
            layoutControlTimeClock = new DevExpress.XtraLayout.LayoutControl();
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard = new CheckEditEx();
            dataItemComboBoxTimeClockTimeCard = new DataItemComboBox();
            checkEditExTimeClockStatistics = new CheckEditEx();
            spinEditTimeClockStatisticsDays = new SpinEdit();
            timeZoneComboBoxTimeClockTimeZone = new TimeZoneComboBox();
            checkEditExEnableBiometricIdentificationInTimeClock = new CheckEditEx();
            layoutControlGroupTimeZone = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemTimeClockTimeZone = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemEnableBiometricIdentificationInTimeClock = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemTimeClockStatisticsDays = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemTimeClockTimeCard = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageMisc = new DevExpress.XtraTab.XtraTabPage();
            layoutControlMisc = new DevExpress.XtraLayout.LayoutControl();
            checkEditExAcivateVacationAccumulationByDefault = new CheckEditEx();
            layoutControlGroupMisc = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemAcivateVacationAccumulationByDefault = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMain = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((ISupportInitialize)layoutControlGroupMain).BeginInit();
            ((ISupportInitialize)layoutControlButtons).BeginInit();
            layoutControlButtons.SuspendLayout();
            ((ISupportInitialize)tabExMain).BeginInit();
            tabExMain.SuspendLayout();
            xtraTabPageSorters.SuspendLayout();
            ((ISupportInitialize)textEditSorterName5.Properties).BeginInit();
            ((ISupportInitialize)textEditSorterName4.Properties).BeginInit();
            ((ISupportInitialize)textEditSorterName3.Properties).BeginInit();
            ((ISupportInitialize)textEditSorterName2.Properties).BeginInit();
            ((ISupportInitialize)textEditSorterName1.Properties).BeginInit();
            xtraTabPageCustomFields.SuspendLayout();
            ((ISupportInitialize)textEditCustomFieldName5.Properties).BeginInit();
            ((ISupportInitialize)textEditCustomFieldName4.Properties).BeginInit();
            ((ISupportInitialize)textEditCustomFieldName3.Properties).BeginInit();
            ((ISupportInitialize)textEditCustomFieldName2.Properties).BeginInit();
            ((ISupportInitialize)textEditCustomFieldName1.Properties).BeginInit();
            xtraTabPageStandaloneTimeClocks.SuspendLayout();
            ((ISupportInitialize)layoutControlStandaloneTimeClocks).BeginInit();
            layoutControlStandaloneTimeClocks.SuspendLayout();
            ((ISupportInitialize)timeEditPreventImmediatePunchTime.Properties).BeginInit();
            ((ISupportInitialize)checkEditExPreventImmediatePunch.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroupStandaloneTimeClocks).BeginInit();
            ((ISupportInitialize)layoutControlItemPreventImmediatePunch).BeginInit();
            ((ISupportInitialize)layoutControlItemPreventImmediatePunchTime).BeginInit();
            xtraTabPageAdminPassword.SuspendLayout();
            ((ISupportInitialize)layoutControlAdminPassword).BeginInit();
            layoutControlAdminPassword.SuspendLayout();
            ((ISupportInitialize)textEditConfirmAdminPassword.Properties).BeginInit();
            ((ISupportInitialize)textEditAdminPassword.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroupAdminPassword).BeginInit();
            ((ISupportInitialize)layoutControlItemAdminPassword).BeginInit();
            ((ISupportInitialize)layoutControlItemConfirmAdminPassword).BeginInit();
            xtraTabPageMobile.SuspendLayout();
            ((ISupportInitialize)layoutControlMobile).BeginInit();
            layoutControlMobile.SuspendLayout();
            ((ISupportInitialize)radioCheckEditMobileModeNone.Properties).BeginInit();
            ((ISupportInitialize)radioCheckEditMobileModeCommercial.Properties).BeginInit();
            ((ISupportInitialize)radioCheckEditMobileModeDemo.Properties).BeginInit();
            ((ISupportInitialize)textEditMobileEMail.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroupMobile).BeginInit();
            ((ISupportInitialize)layoutControlItemMobileEMail).BeginInit();
            ((ISupportInitialize)layoutControlItemDemo).BeginInit();
            ((ISupportInitialize)layoutControlItemCommercial).BeginInit();
            ((ISupportInitialize)layoutControlItemNone).BeginInit();
            ((ISupportInitialize)layoutControlItemCommercialInstructions).BeginInit();
            ((ISupportInitialize)layoutControlItemCreateAccount).BeginInit();
            ((ISupportInitialize)layoutControlItemTestMobileConnection).BeginInit();
            ((ISupportInitialize)layoutControlItemInstructionsNoAccount).BeginInit();
            ((ISupportInitialize)layoutControlItemEditAccount).BeginInit();
            xtraTabPageTimeClock.SuspendLayout();
            ((ISupportInitialize)layoutControlTimeClock).BeginInit();
            layoutControlTimeClock.SuspendLayout();
            ((ISupportInitialize)checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.Properties).BeginInit();
            ((ISupportInitialize)dataItemComboBoxTimeClockTimeCard.Properties).BeginInit();
            ((ISupportInitialize)checkEditExTimeClockStatistics.Properties).BeginInit();
            ((ISupportInitialize)spinEditTimeClockStatisticsDays.Properties).BeginInit();
            ((ISupportInitialize)checkEditExEnableBiometricIdentificationInTimeClock.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroupTimeZone).BeginInit();
            ((ISupportInitialize)layoutControlItemTimeClockTimeZone).BeginInit();
            ((ISupportInitialize)layoutControlItemEnableBiometricIdentificationInTimeClock).BeginInit();
            ((ISupportInitialize)layoutControlItemTimeClockStatisticsDays).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItemTimeClockTimeCard).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            xtraTabPageMisc.SuspendLayout();
            ((ISupportInitialize)layoutControlMisc).BeginInit();
            layoutControlMisc.SuspendLayout();
            ((ISupportInitialize)checkEditExAcivateVacationAccumulationByDefault.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroupMisc).BeginInit();
            ((ISupportInitialize)layoutControlItemAcivateVacationAccumulationByDefault).BeginInit();
            ((ISupportInitialize)layoutControlItemMain).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.Controls.Add(tabExMain);
            layoutControlMain.Size = new System.Drawing.Size(559, 359);
            // 
            // layoutControlGroupMain
            // 
            layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[] { layoutControlItemMain });
            layoutControlGroupMain.Size = new System.Drawing.Size(559, 359);
            // 
            // layoutControlButtons
            // 
            layoutControlButtons.Location = new System.Drawing.Point(200, 359);
            layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            layoutControlButtons.Size = new System.Drawing.Size(559, 57);
            layoutControlButtons.Controls.SetChildIndex(panelExtra, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            buttonExCancel.Location = new System.Drawing.Point(453, 16);
            // 
            // buttonExOK
            // 
            buttonExOK.Location = new System.Drawing.Point(359, 16);
            // 
            // buttonExClose
            // 
            buttonExClose.Location = new System.Drawing.Point(265, 16);
            // 
            // panelExtra
            // 
            panelExtra.Size = new System.Drawing.Size(245, 25);
            // 
            // tabExMain
            // 
            tabExMain.Location = new System.Drawing.Point(14, 14);
            tabExMain.Name = "tabExMain";
            tabExMain.SelectedTabPage = xtraTabPageSorters;
            tabExMain.Size = new System.Drawing.Size(531, 345);
            tabExMain.TabIndex = 4;
            tabExMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageSorters, xtraTabPageCustomFields, xtraTabPageStandaloneTimeClocks, xtraTabPageAdminPassword, xtraTabPageMobile, xtraTabPageTimeClock, xtraTabPageMisc });
            // 
            // xtraTabPageSorters
            // 
            xtraTabPageSorters.Controls.Add(textEditSorterName5);
            xtraTabPageSorters.Controls.Add(textEditSorterName4);
            xtraTabPageSorters.Controls.Add(textEditSorterName3);
            xtraTabPageSorters.Controls.Add(textEditSorterName2);
            xtraTabPageSorters.Controls.Add(textEditSorterName1);
            xtraTabPageSorters.Controls.Add(labelControlSorterName5);
            xtraTabPageSorters.Controls.Add(labelControlSorterName4);
            xtraTabPageSorters.Controls.Add(labelControlSorterName3);
            xtraTabPageSorters.Controls.Add(labelControlSorterName2);
            xtraTabPageSorters.Controls.Add(labelControlSorterName1);
            xtraTabPageSorters.Controls.Add(labelControlSorterNameNew);
            xtraTabPageSorters.Controls.Add(labelControlSorterNameCurrent);
            xtraTabPageSorters.Name = "xtraTabPageSorters";
            xtraTabPageSorters.Padding = new Padding(16);
            xtraTabPageSorters.Size = new System.Drawing.Size(525, 317);
            xtraTabPageSorters.Text = "#Sorters";
            // 
            // textEditSorterName5
            // 
            textEditSorterName5.Location = new System.Drawing.Point(200, 148);
            textEditSorterName5.Name = "textEditSorterName5";
            textEditSorterName5.Size = new System.Drawing.Size(180, 20);
            textEditSorterName5.TabIndex = 11;
            // 
            // textEditSorterName4
            // 
            textEditSorterName4.Location = new System.Drawing.Point(200, 122);
            textEditSorterName4.Name = "textEditSorterName4";
            textEditSorterName4.Size = new System.Drawing.Size(180, 20);
            textEditSorterName4.TabIndex = 10;
            // 
            // textEditSorterName3
            // 
            textEditSorterName3.Location = new System.Drawing.Point(200, 96);
            textEditSorterName3.Name = "textEditSorterName3";
            textEditSorterName3.Size = new System.Drawing.Size(180, 20);
            textEditSorterName3.TabIndex = 9;
            // 
            // textEditSorterName2
            // 
            textEditSorterName2.Location = new System.Drawing.Point(200, 70);
            textEditSorterName2.Name = "textEditSorterName2";
            textEditSorterName2.Size = new System.Drawing.Size(180, 20);
            textEditSorterName2.TabIndex = 8;
            // 
            // textEditSorterName1
            // 
            textEditSorterName1.Location = new System.Drawing.Point(200, 44);
            textEditSorterName1.Name = "textEditSorterName1";
            textEditSorterName1.Size = new System.Drawing.Size(180, 20);
            textEditSorterName1.TabIndex = 7;
            // 
            // labelControlSorterName5
            // 
            labelControlSorterName5.Location = new System.Drawing.Point(19, 151);
            labelControlSorterName5.Name = "labelControlSorterName5";
            labelControlSorterName5.Size = new System.Drawing.Size(71, 13);
            labelControlSorterName5.TabIndex = 6;
            labelControlSorterName5.Text = "#SorterName5";
            // 
            // labelControlSorterName4
            // 
            labelControlSorterName4.Location = new System.Drawing.Point(19, 125);
            labelControlSorterName4.Name = "labelControlSorterName4";
            labelControlSorterName4.Size = new System.Drawing.Size(71, 13);
            labelControlSorterName4.TabIndex = 5;
            labelControlSorterName4.Text = "#SorterName4";
            // 
            // labelControlSorterName3
            // 
            labelControlSorterName3.Location = new System.Drawing.Point(19, 99);
            labelControlSorterName3.Name = "labelControlSorterName3";
            labelControlSorterName3.Size = new System.Drawing.Size(71, 13);
            labelControlSorterName3.TabIndex = 4;
            labelControlSorterName3.Text = "#SorterName3";
            // 
            // labelControlSorterName2
            // 
            labelControlSorterName2.Location = new System.Drawing.Point(19, 73);
            labelControlSorterName2.Name = "labelControlSorterName2";
            labelControlSorterName2.Size = new System.Drawing.Size(71, 13);
            labelControlSorterName2.TabIndex = 3;
            labelControlSorterName2.Text = "#SorterName2";
            // 
            // labelControlSorterName1
            // 
            labelControlSorterName1.Location = new System.Drawing.Point(19, 47);
            labelControlSorterName1.Name = "labelControlSorterName1";
            labelControlSorterName1.Size = new System.Drawing.Size(71, 13);
            labelControlSorterName1.TabIndex = 2;
            labelControlSorterName1.Text = "#SorterName1";
            // 
            // labelControlSorterNameNew
            // 
            labelControlSorterNameNew.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControlSorterNameNew.Location = new System.Drawing.Point(200, 19);
            labelControlSorterNameNew.Name = "labelControlSorterNameNew";
            labelControlSorterNameNew.Size = new System.Drawing.Size(64, 13);
            labelControlSorterNameNew.TabIndex = 1;
            labelControlSorterNameNew.Text = "#NewName";
            // 
            // labelControlSorterNameCurrent
            // 
            labelControlSorterNameCurrent.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControlSorterNameCurrent.Location = new System.Drawing.Point(19, 19);
            labelControlSorterNameCurrent.Name = "labelControlSorterNameCurrent";
            labelControlSorterNameCurrent.Size = new System.Drawing.Size(84, 13);
            labelControlSorterNameCurrent.TabIndex = 0;
            labelControlSorterNameCurrent.Text = "#CurrentName";
            // 
            // xtraTabPageCustomFields
            // 
            xtraTabPageCustomFields.Controls.Add(textEditCustomFieldName5);
            xtraTabPageCustomFields.Controls.Add(textEditCustomFieldName4);
            xtraTabPageCustomFields.Controls.Add(textEditCustomFieldName3);
            xtraTabPageCustomFields.Controls.Add(textEditCustomFieldName2);
            xtraTabPageCustomFields.Controls.Add(textEditCustomFieldName1);
            xtraTabPageCustomFields.Controls.Add(labelControlCustomFieldName5);
            xtraTabPageCustomFields.Controls.Add(labelControlCustomFieldName4);
            xtraTabPageCustomFields.Controls.Add(labelControlCustomFieldName3);
            xtraTabPageCustomFields.Controls.Add(labelControlCustomFieldName2);
            xtraTabPageCustomFields.Controls.Add(labelControlCustomFieldName1);
            xtraTabPageCustomFields.Controls.Add(labelControlCustomFieldNameNew);
            xtraTabPageCustomFields.Controls.Add(labelControlCustomFieldNameCurrent);
            xtraTabPageCustomFields.Name = "xtraTabPageCustomFields";
            xtraTabPageCustomFields.Padding = new Padding(16);
            xtraTabPageCustomFields.Size = new System.Drawing.Size(525, 317);
            xtraTabPageCustomFields.Text = "#CustomFields";
            // 
            // textEditCustomFieldName5
            // 
            textEditCustomFieldName5.Location = new System.Drawing.Point(200, 148);
            textEditCustomFieldName5.Name = "textEditCustomFieldName5";
            textEditCustomFieldName5.Size = new System.Drawing.Size(180, 20);
            textEditCustomFieldName5.TabIndex = 23;
            // 
            // textEditCustomFieldName4
            // 
            textEditCustomFieldName4.Location = new System.Drawing.Point(200, 122);
            textEditCustomFieldName4.Name = "textEditCustomFieldName4";
            textEditCustomFieldName4.Size = new System.Drawing.Size(180, 20);
            textEditCustomFieldName4.TabIndex = 22;
            // 
            // textEditCustomFieldName3
            // 
            textEditCustomFieldName3.Location = new System.Drawing.Point(200, 96);
            textEditCustomFieldName3.Name = "textEditCustomFieldName3";
            textEditCustomFieldName3.Size = new System.Drawing.Size(180, 20);
            textEditCustomFieldName3.TabIndex = 21;
            // 
            // textEditCustomFieldName2
            // 
            textEditCustomFieldName2.Location = new System.Drawing.Point(200, 70);
            textEditCustomFieldName2.Name = "textEditCustomFieldName2";
            textEditCustomFieldName2.Size = new System.Drawing.Size(180, 20);
            textEditCustomFieldName2.TabIndex = 20;
            // 
            // textEditCustomFieldName1
            // 
            textEditCustomFieldName1.Location = new System.Drawing.Point(200, 44);
            textEditCustomFieldName1.Name = "textEditCustomFieldName1";
            textEditCustomFieldName1.Size = new System.Drawing.Size(180, 20);
            textEditCustomFieldName1.TabIndex = 19;
            // 
            // labelControlCustomFieldName5
            // 
            labelControlCustomFieldName5.Location = new System.Drawing.Point(19, 151);
            labelControlCustomFieldName5.Name = "labelControlCustomFieldName5";
            labelControlCustomFieldName5.Size = new System.Drawing.Size(99, 13);
            labelControlCustomFieldName5.TabIndex = 18;
            labelControlCustomFieldName5.Text = "#CustomFieldName5";
            // 
            // labelControlCustomFieldName4
            // 
            labelControlCustomFieldName4.Location = new System.Drawing.Point(19, 125);
            labelControlCustomFieldName4.Name = "labelControlCustomFieldName4";
            labelControlCustomFieldName4.Size = new System.Drawing.Size(99, 13);
            labelControlCustomFieldName4.TabIndex = 17;
            labelControlCustomFieldName4.Text = "#CustomFieldName4";
            // 
            // labelControlCustomFieldName3
            // 
            labelControlCustomFieldName3.Location = new System.Drawing.Point(19, 99);
            labelControlCustomFieldName3.Name = "labelControlCustomFieldName3";
            labelControlCustomFieldName3.Size = new System.Drawing.Size(99, 13);
            labelControlCustomFieldName3.TabIndex = 16;
            labelControlCustomFieldName3.Text = "#CustomFieldName3";
            // 
            // labelControlCustomFieldName2
            // 
            labelControlCustomFieldName2.Location = new System.Drawing.Point(19, 73);
            labelControlCustomFieldName2.Name = "labelControlCustomFieldName2";
            labelControlCustomFieldName2.Size = new System.Drawing.Size(99, 13);
            labelControlCustomFieldName2.TabIndex = 15;
            labelControlCustomFieldName2.Text = "#CustomFieldName2";
            // 
            // labelControlCustomFieldName1
            // 
            labelControlCustomFieldName1.Location = new System.Drawing.Point(19, 47);
            labelControlCustomFieldName1.Name = "labelControlCustomFieldName1";
            labelControlCustomFieldName1.Size = new System.Drawing.Size(99, 13);
            labelControlCustomFieldName1.TabIndex = 14;
            labelControlCustomFieldName1.Text = "#CustomFieldName1";
            // 
            // labelControlCustomFieldNameNew
            // 
            labelControlCustomFieldNameNew.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControlCustomFieldNameNew.Location = new System.Drawing.Point(200, 19);
            labelControlCustomFieldNameNew.Name = "labelControlCustomFieldNameNew";
            labelControlCustomFieldNameNew.Size = new System.Drawing.Size(64, 13);
            labelControlCustomFieldNameNew.TabIndex = 13;
            labelControlCustomFieldNameNew.Text = "#NewName";
            // 
            // labelControlCustomFieldNameCurrent
            // 
            labelControlCustomFieldNameCurrent.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControlCustomFieldNameCurrent.Location = new System.Drawing.Point(19, 19);
            labelControlCustomFieldNameCurrent.Name = "labelControlCustomFieldNameCurrent";
            labelControlCustomFieldNameCurrent.Size = new System.Drawing.Size(84, 13);
            labelControlCustomFieldNameCurrent.TabIndex = 12;
            labelControlCustomFieldNameCurrent.Text = "#CurrentName";
            // 
            // xtraTabPageStandaloneTimeClocks
            // 
            xtraTabPageStandaloneTimeClocks.Controls.Add(layoutControlStandaloneTimeClocks);
            xtraTabPageStandaloneTimeClocks.Name = "xtraTabPageStandaloneTimeClocks";
            xtraTabPageStandaloneTimeClocks.Size = new System.Drawing.Size(525, 317);
            xtraTabPageStandaloneTimeClocks.Text = "#StandaloneTimeClocks";
            // 
            // layoutControlStandaloneTimeClocks
            // 
            layoutControlStandaloneTimeClocks.Controls.Add(timeEditPreventImmediatePunchTime);
            layoutControlStandaloneTimeClocks.Controls.Add(checkEditExPreventImmediatePunch);
            layoutControlStandaloneTimeClocks.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlStandaloneTimeClocks.Location = new System.Drawing.Point(0, 0);
            layoutControlStandaloneTimeClocks.Name = "layoutControlStandaloneTimeClocks";
            layoutControlStandaloneTimeClocks.Root = layoutControlGroupStandaloneTimeClocks;
            layoutControlStandaloneTimeClocks.Size = new System.Drawing.Size(525, 317);
            layoutControlStandaloneTimeClocks.TabIndex = 2;
            layoutControlStandaloneTimeClocks.Text = "LayoutControl1";
            // 
            // timeEditPreventImmediatePunchTime
            // 
            timeEditPreventImmediatePunchTime.EditValue = new DateTime(1, 1, 1, 0, 10, 0, 0);
            timeEditPreventImmediatePunchTime.Enabled = false;
            timeEditPreventImmediatePunchTime.Location = new System.Drawing.Point(275, 41);
            timeEditPreventImmediatePunchTime.MaximumSize = new System.Drawing.Size(70, 0);
            timeEditPreventImmediatePunchTime.MinimumSize = new System.Drawing.Size(70, 0);
            timeEditPreventImmediatePunchTime.Name = "timeEditPreventImmediatePunchTime";
            timeEditPreventImmediatePunchTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            timeEditPreventImmediatePunchTime.Properties.Mask.EditMask = "mm:ss";
            timeEditPreventImmediatePunchTime.Size = new System.Drawing.Size(70, 20);
            timeEditPreventImmediatePunchTime.StyleController = layoutControlStandaloneTimeClocks;
            timeEditPreventImmediatePunchTime.TabIndex = 4;
            timeEditPreventImmediatePunchTime.Validating += TimeEditPreventImmediatePunchTime_Validating;
            // 
            // checkEditExPreventImmediatePunch
            // 
            checkEditExPreventImmediatePunch.Location = new System.Drawing.Point(18, 18);
            checkEditExPreventImmediatePunch.Name = "checkEditExPreventImmediatePunch";
            checkEditExPreventImmediatePunch.Properties.Caption = "";
            checkEditExPreventImmediatePunch.Size = new System.Drawing.Size(489, 19);
            checkEditExPreventImmediatePunch.StyleController = layoutControlStandaloneTimeClocks;
            checkEditExPreventImmediatePunch.TabIndex = 0;
            checkEditExPreventImmediatePunch.Value = false;
            checkEditExPreventImmediatePunch.CheckedChanged += CheckEditPreventImmediatePunch_CheckedChanged;
            // 
            // layoutControlGroupStandaloneTimeClocks
            // 
            layoutControlGroupStandaloneTimeClocks.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupStandaloneTimeClocks.GroupBordersVisible = false;
            layoutControlGroupStandaloneTimeClocks.Items.AddRange(new BaseLayoutItem[] { layoutControlItemPreventImmediatePunch, layoutControlItemPreventImmediatePunchTime });
            layoutControlGroupStandaloneTimeClocks.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupStandaloneTimeClocks.Name = "layoutControlGroupStandaloneTimeClocks";
            layoutControlGroupStandaloneTimeClocks.Padding = new DevExpress.XtraLayout.Utils.Padding(16, 16, 16, 16);
            layoutControlGroupStandaloneTimeClocks.Size = new System.Drawing.Size(525, 317);
            layoutControlGroupStandaloneTimeClocks.TextVisible = false;
            // 
            // layoutControlItemPreventImmediatePunch
            // 
            layoutControlItemPreventImmediatePunch.Control = checkEditExPreventImmediatePunch;
            layoutControlItemPreventImmediatePunch.Location = new System.Drawing.Point(0, 0);
            layoutControlItemPreventImmediatePunch.Name = "layoutControlItemPreventImmediatePunch";
            layoutControlItemPreventImmediatePunch.Size = new System.Drawing.Size(493, 23);
            layoutControlItemPreventImmediatePunch.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemPreventImmediatePunch.TextVisible = false;
            // 
            // layoutControlItemPreventImmediatePunchTime
            // 
            layoutControlItemPreventImmediatePunchTime.Control = timeEditPreventImmediatePunchTime;
            layoutControlItemPreventImmediatePunchTime.Location = new System.Drawing.Point(0, 23);
            layoutControlItemPreventImmediatePunchTime.Name = "layoutControlItemPreventImmediatePunchTime";
            layoutControlItemPreventImmediatePunchTime.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            layoutControlItemPreventImmediatePunchTime.Size = new System.Drawing.Size(493, 262);
            layoutControlItemPreventImmediatePunchTime.TextSize = new System.Drawing.Size(226, 13);
            // 
            // xtraTabPageAdminPassword
            // 
            xtraTabPageAdminPassword.Controls.Add(layoutControlAdminPassword);
            xtraTabPageAdminPassword.Name = "xtraTabPageAdminPassword";
            xtraTabPageAdminPassword.Size = new System.Drawing.Size(525, 317);
            xtraTabPageAdminPassword.Text = "#Password";
            // 
            // layoutControlAdminPassword
            // 
            layoutControlAdminPassword.Controls.Add(textEditConfirmAdminPassword);
            layoutControlAdminPassword.Controls.Add(textEditAdminPassword);
            layoutControlAdminPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlAdminPassword.Location = new System.Drawing.Point(0, 0);
            layoutControlAdminPassword.Name = "layoutControlAdminPassword";
            layoutControlAdminPassword.Root = layoutControlGroupAdminPassword;
            layoutControlAdminPassword.Size = new System.Drawing.Size(525, 317);
            layoutControlAdminPassword.TabIndex = 3;
            layoutControlAdminPassword.Text = "LayoutControl1";
            // 
            // textEditConfirmAdminPassword
            // 
            textEditConfirmAdminPassword.Location = new System.Drawing.Point(278, 34);
            textEditConfirmAdminPassword.Name = "textEditConfirmAdminPassword";
            textEditConfirmAdminPassword.Properties.UseSystemPasswordChar = true;
            textEditConfirmAdminPassword.Size = new System.Drawing.Size(229, 20);
            textEditConfirmAdminPassword.StyleController = layoutControlAdminPassword;
            textEditConfirmAdminPassword.TabIndex = 12;
            // 
            // textEditAdminPassword
            // 
            textEditAdminPassword.Location = new System.Drawing.Point(18, 34);
            textEditAdminPassword.Name = "textEditAdminPassword";
            textEditAdminPassword.Properties.UseSystemPasswordChar = true;
            textEditAdminPassword.Size = new System.Drawing.Size(226, 20);
            textEditAdminPassword.StyleController = layoutControlAdminPassword;
            textEditAdminPassword.TabIndex = 11;
            // 
            // layoutControlGroupAdminPassword
            // 
            layoutControlGroupAdminPassword.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupAdminPassword.GroupBordersVisible = false;
            layoutControlGroupAdminPassword.Items.AddRange(new BaseLayoutItem[] { layoutControlItemAdminPassword, layoutControlItemConfirmAdminPassword });
            layoutControlGroupAdminPassword.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupAdminPassword.Name = "layoutControlGroupAdminPassword";
            layoutControlGroupAdminPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(16, 16, 16, 16);
            layoutControlGroupAdminPassword.Size = new System.Drawing.Size(525, 317);
            layoutControlGroupAdminPassword.TextVisible = false;
            // 
            // layoutControlItemAdminPassword
            // 
            layoutControlItemAdminPassword.Control = textEditAdminPassword;
            layoutControlItemAdminPassword.Location = new System.Drawing.Point(0, 0);
            layoutControlItemAdminPassword.Name = "layoutControlItemAdminPassword";
            layoutControlItemAdminPassword.Size = new System.Drawing.Size(245, 285);
            layoutControlItemAdminPassword.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 15, 0, 0);
            layoutControlItemAdminPassword.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemAdminPassword.TextSize = new System.Drawing.Size(199, 13);
            // 
            // layoutControlItemConfirmAdminPassword
            // 
            layoutControlItemConfirmAdminPassword.Control = textEditConfirmAdminPassword;
            layoutControlItemConfirmAdminPassword.Location = new System.Drawing.Point(245, 0);
            layoutControlItemConfirmAdminPassword.Name = "layoutControlItemConfirmAdminPassword";
            layoutControlItemConfirmAdminPassword.Size = new System.Drawing.Size(248, 285);
            layoutControlItemConfirmAdminPassword.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 0, 0);
            layoutControlItemConfirmAdminPassword.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemConfirmAdminPassword.TextSize = new System.Drawing.Size(199, 13);
            // 
            // xtraTabPageMobile
            // 
            xtraTabPageMobile.Controls.Add(layoutControlMobile);
            xtraTabPageMobile.Name = "xtraTabPageMobile";
            xtraTabPageMobile.Size = new System.Drawing.Size(525, 317);
            xtraTabPageMobile.Text = "#TimeClockMobile";
            // 
            // layoutControlMobile
            // 
            layoutControlMobile.Controls.Add(buttonExEditAccount);
            layoutControlMobile.Controls.Add(labelControlInstructionsNoAccount);
            layoutControlMobile.Controls.Add(buttonExCreateAccount);
            layoutControlMobile.Controls.Add(labelControlInstructionsAccount);
            layoutControlMobile.Controls.Add(radioCheckEditMobileModeNone);
            layoutControlMobile.Controls.Add(radioCheckEditMobileModeCommercial);
            layoutControlMobile.Controls.Add(radioCheckEditMobileModeDemo);
            layoutControlMobile.Controls.Add(buttonExTestMobileConnection);
            layoutControlMobile.Controls.Add(textEditMobileEMail);
            layoutControlMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlMobile.Location = new System.Drawing.Point(0, 0);
            layoutControlMobile.Name = "layoutControlMobile";
            layoutControlMobile.Root = layoutControlGroupMobile;
            layoutControlMobile.Size = new System.Drawing.Size(525, 317);
            layoutControlMobile.TabIndex = 4;
            layoutControlMobile.Text = "LayoutControl1";
            // 
            // buttonExEditAccount
            // 
            buttonExEditAccount.AllowFocus = false;
            buttonExEditAccount.AutoWidthInLayoutControl = true;
            buttonExEditAccount.Enabled = false;
            buttonExEditAccount.ImageToTextIndent = 10;
            buttonExEditAccount.Location = new System.Drawing.Point(297, 146);
            buttonExEditAccount.MaximumSize = new System.Drawing.Size(180, 0);
            buttonExEditAccount.Name = "buttonExEditAccount";
            buttonExEditAccount.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonExEditAccount.Size = new System.Drawing.Size(180, 20);
            buttonExEditAccount.StyleController = layoutControlMobile;
            buttonExEditAccount.TabIndex = 20;
            buttonExEditAccount.Click += ButtonExEditAccount_Click;
            // 
            // labelControlInstructionsNoAccount
            // 
            labelControlInstructionsNoAccount.AllowHtmlString = true;
            labelControlInstructionsNoAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlInstructionsNoAccount.Location = new System.Drawing.Point(48, 175);
            labelControlInstructionsNoAccount.Name = "labelControlInstructionsNoAccount";
            labelControlInstructionsNoAccount.Size = new System.Drawing.Size(459, 13);
            labelControlInstructionsNoAccount.StyleController = layoutControlMobile;
            labelControlInstructionsNoAccount.TabIndex = 19;
            labelControlInstructionsNoAccount.Text = "#InstructionsNoAccount";
            // 
            // buttonExCreateAccount
            // 
            buttonExCreateAccount.AllowFocus = false;
            buttonExCreateAccount.ImageToTextIndent = 10;
            buttonExCreateAccount.Location = new System.Drawing.Point(78, 197);
            buttonExCreateAccount.MaximumSize = new System.Drawing.Size(180, 0);
            buttonExCreateAccount.Name = "buttonExCreateAccount";
            buttonExCreateAccount.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonExCreateAccount.Size = new System.Drawing.Size(180, 20);
            buttonExCreateAccount.StyleController = layoutControlMobile;
            buttonExCreateAccount.TabIndex = 18;
            buttonExCreateAccount.Click += ButtonExCreateAccount_Click;
            // 
            // labelControlInstructionsAccount
            // 
            labelControlInstructionsAccount.AllowHtmlString = true;
            labelControlInstructionsAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlInstructionsAccount.Location = new System.Drawing.Point(48, 79);
            labelControlInstructionsAccount.Name = "labelControlInstructionsAccount";
            labelControlInstructionsAccount.Size = new System.Drawing.Size(459, 13);
            labelControlInstructionsAccount.StyleController = layoutControlMobile;
            labelControlInstructionsAccount.TabIndex = 17;
            labelControlInstructionsAccount.Text = "#InstructionsAccount";
            // 
            // radioCheckEditMobileModeNone
            // 
            radioCheckEditMobileModeNone.Location = new System.Drawing.Point(18, 231);
            radioCheckEditMobileModeNone.Name = "radioCheckEditMobileModeNone";
            radioCheckEditMobileModeNone.Properties.Caption = "#None";
            radioCheckEditMobileModeNone.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            radioCheckEditMobileModeNone.Selected = false;
            radioCheckEditMobileModeNone.Size = new System.Drawing.Size(489, 19);
            radioCheckEditMobileModeNone.StyleController = layoutControlMobile;
            radioCheckEditMobileModeNone.TabIndex = 16;
            radioCheckEditMobileModeNone.Value = 0;
            radioCheckEditMobileModeNone.CheckedChanged += MobileMode_CheckedChanged;
            // 
            // radioCheckEditMobileModeCommercial
            // 
            radioCheckEditMobileModeCommercial.Location = new System.Drawing.Point(18, 51);
            radioCheckEditMobileModeCommercial.Name = "radioCheckEditMobileModeCommercial";
            radioCheckEditMobileModeCommercial.Properties.Caption = "#Commercial";
            radioCheckEditMobileModeCommercial.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            radioCheckEditMobileModeCommercial.Selected = false;
            radioCheckEditMobileModeCommercial.Size = new System.Drawing.Size(489, 19);
            radioCheckEditMobileModeCommercial.StyleController = layoutControlMobile;
            radioCheckEditMobileModeCommercial.TabIndex = 15;
            radioCheckEditMobileModeCommercial.Value = 0;
            radioCheckEditMobileModeCommercial.CheckedChanged += MobileMode_CheckedChanged;
            // 
            // radioCheckEditMobileModeDemo
            // 
            radioCheckEditMobileModeDemo.Location = new System.Drawing.Point(18, 18);
            radioCheckEditMobileModeDemo.Name = "radioCheckEditMobileModeDemo";
            radioCheckEditMobileModeDemo.Properties.Caption = "#Demo";
            radioCheckEditMobileModeDemo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            radioCheckEditMobileModeDemo.Selected = false;
            radioCheckEditMobileModeDemo.Size = new System.Drawing.Size(489, 19);
            radioCheckEditMobileModeDemo.StyleController = layoutControlMobile;
            radioCheckEditMobileModeDemo.TabIndex = 14;
            radioCheckEditMobileModeDemo.Value = 0;
            radioCheckEditMobileModeDemo.CheckedChanged += MobileMode_CheckedChanged;
            // 
            // buttonExTestMobileConnection
            // 
            buttonExTestMobileConnection.AllowFocus = false;
            buttonExTestMobileConnection.AutoWidthInLayoutControl = true;
            buttonExTestMobileConnection.Enabled = false;
            buttonExTestMobileConnection.ImageToTextIndent = 10;
            buttonExTestMobileConnection.Location = new System.Drawing.Point(297, 117);
            buttonExTestMobileConnection.MaximumSize = new System.Drawing.Size(180, 0);
            buttonExTestMobileConnection.Name = "buttonExTestMobileConnection";
            buttonExTestMobileConnection.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonExTestMobileConnection.Size = new System.Drawing.Size(180, 20);
            buttonExTestMobileConnection.StyleController = layoutControlMobile;
            buttonExTestMobileConnection.TabIndex = 13;
            buttonExTestMobileConnection.Click += ButtonExTestMobileConnection_Click;
            // 
            // textEditMobileEMail
            // 
            textEditMobileEMail.Location = new System.Drawing.Point(78, 118);
            textEditMobileEMail.MaximumSize = new System.Drawing.Size(200, 0);
            textEditMobileEMail.Name = "textEditMobileEMail";
            textEditMobileEMail.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            textEditMobileEMail.Size = new System.Drawing.Size(200, 20);
            textEditMobileEMail.StyleController = layoutControlMobile;
            textEditMobileEMail.TabIndex = 11;
            textEditMobileEMail.EditValueChanged += TextEditMobileEMail_EditValueChanged;
            // 
            // layoutControlGroupMobile
            // 
            layoutControlGroupMobile.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupMobile.GroupBordersVisible = false;
            layoutControlGroupMobile.Items.AddRange(new BaseLayoutItem[] { layoutControlItemMobileEMail, layoutControlItemDemo, layoutControlItemCommercial, layoutControlItemNone, layoutControlItemCommercialInstructions, layoutControlItemCreateAccount, layoutControlItemTestMobileConnection, layoutControlItemInstructionsNoAccount, layoutControlItemEditAccount });
            layoutControlGroupMobile.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupMobile.Name = "layoutControlGroupMobile";
            layoutControlGroupMobile.Padding = new DevExpress.XtraLayout.Utils.Padding(16, 16, 16, 16);
            layoutControlGroupMobile.Size = new System.Drawing.Size(525, 317);
            layoutControlGroupMobile.TextVisible = false;
            // 
            // layoutControlItemMobileEMail
            // 
            layoutControlItemMobileEMail.Control = textEditMobileEMail;
            layoutControlItemMobileEMail.Location = new System.Drawing.Point(0, 83);
            layoutControlItemMobileEMail.Name = "layoutControlItemMobileEMail";
            layoutControlItemMobileEMail.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            layoutControlItemMobileEMail.Size = new System.Drawing.Size(279, 69);
            layoutControlItemMobileEMail.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 15, 1, 0);
            layoutControlItemMobileEMail.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemMobileEMail.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutControlItemDemo
            // 
            layoutControlItemDemo.Control = radioCheckEditMobileModeDemo;
            layoutControlItemDemo.Location = new System.Drawing.Point(0, 0);
            layoutControlItemDemo.Name = "layoutControlItemDemo";
            layoutControlItemDemo.Size = new System.Drawing.Size(493, 33);
            layoutControlItemDemo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            layoutControlItemDemo.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemDemo.TextVisible = false;
            // 
            // layoutControlItemCommercial
            // 
            layoutControlItemCommercial.Control = radioCheckEditMobileModeCommercial;
            layoutControlItemCommercial.Location = new System.Drawing.Point(0, 33);
            layoutControlItemCommercial.Name = "layoutControlItemCommercial";
            layoutControlItemCommercial.Size = new System.Drawing.Size(493, 28);
            layoutControlItemCommercial.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            layoutControlItemCommercial.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemCommercial.TextVisible = false;
            // 
            // layoutControlItemNone
            // 
            layoutControlItemNone.Control = radioCheckEditMobileModeNone;
            layoutControlItemNone.Location = new System.Drawing.Point(0, 213);
            layoutControlItemNone.MinSize = new System.Drawing.Size(59, 23);
            layoutControlItemNone.Name = "layoutControlItemNone";
            layoutControlItemNone.Size = new System.Drawing.Size(493, 72);
            layoutControlItemNone.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemNone.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemNone.TextVisible = false;
            // 
            // layoutControlItemCommercialInstructions
            // 
            layoutControlItemCommercialInstructions.Control = labelControlInstructionsAccount;
            layoutControlItemCommercialInstructions.Location = new System.Drawing.Point(0, 61);
            layoutControlItemCommercialInstructions.Name = "layoutControlItemCommercialInstructions";
            layoutControlItemCommercialInstructions.Size = new System.Drawing.Size(493, 22);
            layoutControlItemCommercialInstructions.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 5);
            layoutControlItemCommercialInstructions.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemCommercialInstructions.TextVisible = false;
            // 
            // layoutControlItemCreateAccount
            // 
            layoutControlItemCreateAccount.Control = buttonExCreateAccount;
            layoutControlItemCreateAccount.Location = new System.Drawing.Point(0, 179);
            layoutControlItemCreateAccount.Name = "layoutControlItemCreateAccount";
            layoutControlItemCreateAccount.Size = new System.Drawing.Size(493, 34);
            layoutControlItemCreateAccount.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 0, 0, 10);
            layoutControlItemCreateAccount.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemCreateAccount.TextVisible = false;
            // 
            // layoutControlItemTestMobileConnection
            // 
            layoutControlItemTestMobileConnection.Control = buttonExTestMobileConnection;
            layoutControlItemTestMobileConnection.Location = new System.Drawing.Point(279, 83);
            layoutControlItemTestMobileConnection.Name = "layoutControlItemTestMobileConnection";
            layoutControlItemTestMobileConnection.Size = new System.Drawing.Size(214, 45);
            layoutControlItemTestMobileConnection.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            layoutControlItemTestMobileConnection.Text = " ";
            layoutControlItemTestMobileConnection.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemTestMobileConnection.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutControlItemInstructionsNoAccount
            // 
            layoutControlItemInstructionsNoAccount.Control = labelControlInstructionsNoAccount;
            layoutControlItemInstructionsNoAccount.Location = new System.Drawing.Point(0, 152);
            layoutControlItemInstructionsNoAccount.Name = "layoutControlItemInstructionsNoAccount";
            layoutControlItemInstructionsNoAccount.Size = new System.Drawing.Size(493, 27);
            layoutControlItemInstructionsNoAccount.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 5, 5);
            layoutControlItemInstructionsNoAccount.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemInstructionsNoAccount.TextVisible = false;
            // 
            // layoutControlItemEditAccount
            // 
            layoutControlItemEditAccount.Control = buttonExEditAccount;
            layoutControlItemEditAccount.Location = new System.Drawing.Point(279, 128);
            layoutControlItemEditAccount.Name = "layoutControlItemEditAccount";
            layoutControlItemEditAccount.Size = new System.Drawing.Size(214, 24);
            layoutControlItemEditAccount.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemEditAccount.TextVisible = false;
            // 
            // xtraTabPageTimeClock
            // 
            xtraTabPageTimeClock.Controls.Add(layoutControlTimeClock);
            xtraTabPageTimeClock.Name = "xtraTabPageTimeClock";
            xtraTabPageTimeClock.Size = new System.Drawing.Size(525, 317);
            xtraTabPageTimeClock.Text = "#TimeClock";
            // 
            // layoutControlTimeClock
            // 
            layoutControlTimeClock.Controls.Add(checkEditExAllowUnrestrictedAccessToTimeClockTimeCard);
            layoutControlTimeClock.Controls.Add(dataItemComboBoxTimeClockTimeCard);
            layoutControlTimeClock.Controls.Add(checkEditExTimeClockStatistics);
            layoutControlTimeClock.Controls.Add(spinEditTimeClockStatisticsDays);
            layoutControlTimeClock.Controls.Add(timeZoneComboBoxTimeClockTimeZone);
            layoutControlTimeClock.Controls.Add(checkEditExEnableBiometricIdentificationInTimeClock);
            layoutControlTimeClock.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlTimeClock.Location = new System.Drawing.Point(0, 0);
            layoutControlTimeClock.Name = "layoutControlTimeClock";
            layoutControlTimeClock.Root = layoutControlGroupTimeZone;
            layoutControlTimeClock.Size = new System.Drawing.Size(525, 317);
            layoutControlTimeClock.TabIndex = 0;
            // 
            // checkEditExAllowUnrestrictedAccessToTimeClockTimeCard
            // 
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.Location = new System.Drawing.Point(63, 253);
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.Name = "checkEditExAllowUnrestrictedAccessToTimeClockTimeCard";
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.Properties.Caption = "";
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.Size = new System.Drawing.Size(444, 19);
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.StyleController = layoutControlTimeClock;
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.TabIndex = 28;
            checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.Value = false;
            // 
            // dataItemComboBoxTimeClockTimeCard
            // 
            dataItemComboBoxTimeClockTimeCard.Location = new System.Drawing.Point(48, 224);
            dataItemComboBoxTimeClockTimeCard.MaximumSize = new System.Drawing.Size(300, 0);
            dataItemComboBoxTimeClockTimeCard.Name = "dataItemComboBoxTimeClockTimeCard";
            dataItemComboBoxTimeClockTimeCard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataItemComboBoxTimeClockTimeCard.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dataItemComboBoxTimeClockTimeCard.Size = new System.Drawing.Size(300, 20);
            dataItemComboBoxTimeClockTimeCard.StyleController = layoutControlTimeClock;
            dataItemComboBoxTimeClockTimeCard.TabIndex = 27;
            dataItemComboBoxTimeClockTimeCard.SelectedValueChanged += DataItemComboBoxTimeClockTimeCard_SelectedValueChanged;
            // 
            // checkEditExTimeClockStatistics
            // 
            checkEditExTimeClockStatistics.Location = new System.Drawing.Point(18, 135);
            checkEditExTimeClockStatistics.Name = "checkEditExTimeClockStatistics";
            checkEditExTimeClockStatistics.Properties.Caption = "";
            checkEditExTimeClockStatistics.Size = new System.Drawing.Size(489, 19);
            checkEditExTimeClockStatistics.StyleController = layoutControlTimeClock;
            checkEditExTimeClockStatistics.TabIndex = 26;
            checkEditExTimeClockStatistics.Value = false;
            checkEditExTimeClockStatistics.CheckedChanged += CheckEditExTimeClockStatistics_CheckedChanged;
            // 
            // spinEditTimeClockStatisticsDays
            // 
            spinEditTimeClockStatisticsDays.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditTimeClockStatisticsDays.Location = new System.Drawing.Point(48, 174);
            spinEditTimeClockStatisticsDays.MaximumSize = new System.Drawing.Size(50, 0);
            spinEditTimeClockStatisticsDays.Name = "spinEditTimeClockStatisticsDays";
            spinEditTimeClockStatisticsDays.Properties.AllowMouseWheel = false;
            spinEditTimeClockStatisticsDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEditTimeClockStatisticsDays.Properties.Mask.EditMask = "d";
            spinEditTimeClockStatisticsDays.Size = new System.Drawing.Size(50, 20);
            spinEditTimeClockStatisticsDays.StyleController = layoutControlTimeClock;
            spinEditTimeClockStatisticsDays.TabIndex = 23;
            // 
            // timeZoneComboBoxTimeClockTimeZone
            // 
            timeZoneComboBoxTimeClockTimeZone.Location = new System.Drawing.Point(18, 18);
            timeZoneComboBoxTimeClockTimeZone.MaximumSize = new System.Drawing.Size(0, 50);
            timeZoneComboBoxTimeClockTimeZone.Name = "timeZoneComboBoxTimeClockTimeZone";
            timeZoneComboBoxTimeClockTimeZone.Size = new System.Drawing.Size(489, 50);
            timeZoneComboBoxTimeClockTimeZone.TabIndex = 6;
            // 
            // checkEditExEnableBiometricIdentificationInTimeClock
            // 
            checkEditExEnableBiometricIdentificationInTimeClock.Location = new System.Drawing.Point(18, 92);
            checkEditExEnableBiometricIdentificationInTimeClock.Name = "checkEditExEnableBiometricIdentificationInTimeClock";
            checkEditExEnableBiometricIdentificationInTimeClock.Properties.Caption = "";
            checkEditExEnableBiometricIdentificationInTimeClock.Size = new System.Drawing.Size(489, 19);
            checkEditExEnableBiometricIdentificationInTimeClock.StyleController = layoutControlTimeClock;
            checkEditExEnableBiometricIdentificationInTimeClock.TabIndex = 25;
            checkEditExEnableBiometricIdentificationInTimeClock.Value = false;
            // 
            // layoutControlGroupTimeZone
            // 
            layoutControlGroupTimeZone.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupTimeZone.GroupBordersVisible = false;
            layoutControlGroupTimeZone.Items.AddRange(new BaseLayoutItem[] { layoutControlItemTimeClockTimeZone, layoutControlItemEnableBiometricIdentificationInTimeClock, layoutControlItemTimeClockStatisticsDays, layoutControlItem1, layoutControlItemTimeClockTimeCard, layoutControlItem2 });
            layoutControlGroupTimeZone.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupTimeZone.Name = "layoutControlGroupTimeZone";
            layoutControlGroupTimeZone.Padding = new DevExpress.XtraLayout.Utils.Padding(16, 16, 16, 16);
            layoutControlGroupTimeZone.Size = new System.Drawing.Size(525, 317);
            layoutControlGroupTimeZone.TextVisible = false;
            // 
            // layoutControlItemTimeClockTimeZone
            // 
            layoutControlItemTimeClockTimeZone.Control = timeZoneComboBoxTimeClockTimeZone;
            layoutControlItemTimeClockTimeZone.CustomizationFormText = "layoutControlItemTimeClockTimeZone";
            layoutControlItemTimeClockTimeZone.Location = new System.Drawing.Point(0, 0);
            layoutControlItemTimeClockTimeZone.Name = "layoutControlItemTimeClockTimeZone";
            layoutControlItemTimeClockTimeZone.Size = new System.Drawing.Size(493, 74);
            layoutControlItemTimeClockTimeZone.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            layoutControlItemTimeClockTimeZone.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemTimeClockTimeZone.TextVisible = false;
            // 
            // layoutControlItemEnableBiometricIdentificationInTimeClock
            // 
            layoutControlItemEnableBiometricIdentificationInTimeClock.Control = checkEditExEnableBiometricIdentificationInTimeClock;
            layoutControlItemEnableBiometricIdentificationInTimeClock.CustomizationFormText = "layoutControlItemEnableBiometricIdentificationInTimeClock";
            layoutControlItemEnableBiometricIdentificationInTimeClock.Location = new System.Drawing.Point(0, 74);
            layoutControlItemEnableBiometricIdentificationInTimeClock.Name = "layoutControlItemEnableBiometricIdentificationInTimeClock";
            layoutControlItemEnableBiometricIdentificationInTimeClock.Size = new System.Drawing.Size(493, 43);
            layoutControlItemEnableBiometricIdentificationInTimeClock.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            layoutControlItemEnableBiometricIdentificationInTimeClock.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemEnableBiometricIdentificationInTimeClock.TextVisible = false;
            // 
            // layoutControlItemTimeClockStatisticsDays
            // 
            layoutControlItemTimeClockStatisticsDays.Control = spinEditTimeClockStatisticsDays;
            layoutControlItemTimeClockStatisticsDays.Location = new System.Drawing.Point(0, 140);
            layoutControlItemTimeClockStatisticsDays.Name = "layoutControlItemTimeClockStatisticsDays";
            layoutControlItemTimeClockStatisticsDays.Size = new System.Drawing.Size(493, 50);
            layoutControlItemTimeClockStatisticsDays.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 10);
            layoutControlItemTimeClockStatisticsDays.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemTimeClockStatisticsDays.TextSize = new System.Drawing.Size(201, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = checkEditExTimeClockStatistics;
            layoutControlItem1.Location = new System.Drawing.Point(0, 117);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(493, 23);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemTimeClockTimeCard
            // 
            layoutControlItemTimeClockTimeCard.Control = dataItemComboBoxTimeClockTimeCard;
            layoutControlItemTimeClockTimeCard.Location = new System.Drawing.Point(0, 190);
            layoutControlItemTimeClockTimeCard.Name = "layoutControlItemTimeClockTimeCard";
            layoutControlItemTimeClockTimeCard.Size = new System.Drawing.Size(493, 45);
            layoutControlItemTimeClockTimeCard.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 5);
            layoutControlItemTimeClockTimeCard.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemTimeClockTimeCard.TextSize = new System.Drawing.Size(201, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = checkEditExAllowUnrestrictedAccessToTimeClockTimeCard;
            layoutControlItem2.Location = new System.Drawing.Point(0, 235);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(493, 50);
            layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(45, 0, 0, 0);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // xtraTabPageMisc
            // 
            xtraTabPageMisc.Controls.Add(layoutControlMisc);
            xtraTabPageMisc.Name = "xtraTabPageMisc";
            xtraTabPageMisc.Size = new System.Drawing.Size(525, 317);
            xtraTabPageMisc.Text = "#Misc";
            // 
            // layoutControlMisc
            // 
            layoutControlMisc.Controls.Add(checkEditExAcivateVacationAccumulationByDefault);
            layoutControlMisc.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlMisc.Location = new System.Drawing.Point(0, 0);
            layoutControlMisc.Name = "layoutControlMisc";
            layoutControlMisc.Root = layoutControlGroupMisc;
            layoutControlMisc.Size = new System.Drawing.Size(525, 317);
            layoutControlMisc.TabIndex = 0;
            layoutControlMisc.Text = "layoutControl1";
            // 
            // checkEditExAcivateVacationAccumulationByDefault
            // 
            checkEditExAcivateVacationAccumulationByDefault.Location = new System.Drawing.Point(18, 18);
            checkEditExAcivateVacationAccumulationByDefault.Name = "checkEditExAcivateVacationAccumulationByDefault";
            checkEditExAcivateVacationAccumulationByDefault.Properties.Caption = "";
            checkEditExAcivateVacationAccumulationByDefault.Size = new System.Drawing.Size(489, 19);
            checkEditExAcivateVacationAccumulationByDefault.StyleController = layoutControlMisc;
            checkEditExAcivateVacationAccumulationByDefault.TabIndex = 4;
            checkEditExAcivateVacationAccumulationByDefault.Value = false;
            // 
            // layoutControlGroupMisc
            // 
            layoutControlGroupMisc.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupMisc.GroupBordersVisible = false;
            layoutControlGroupMisc.Items.AddRange(new BaseLayoutItem[] { layoutControlItemAcivateVacationAccumulationByDefault });
            layoutControlGroupMisc.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupMisc.Name = "layoutControlGroupMisc";
            layoutControlGroupMisc.Padding = new DevExpress.XtraLayout.Utils.Padding(16, 16, 16, 16);
            layoutControlGroupMisc.Size = new System.Drawing.Size(525, 317);
            layoutControlGroupMisc.TextVisible = false;
            // 
            // layoutControlItemAcivateVacationAccumulationByDefault
            // 
            layoutControlItemAcivateVacationAccumulationByDefault.Control = checkEditExAcivateVacationAccumulationByDefault;
            layoutControlItemAcivateVacationAccumulationByDefault.Location = new System.Drawing.Point(0, 0);
            layoutControlItemAcivateVacationAccumulationByDefault.Name = "layoutControlItemAcivateVacationAccumulationByDefault";
            layoutControlItemAcivateVacationAccumulationByDefault.Size = new System.Drawing.Size(493, 285);
            layoutControlItemAcivateVacationAccumulationByDefault.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAcivateVacationAccumulationByDefault.TextVisible = false;
            // 
            // layoutControlItemMain
            // 
            layoutControlItemMain.Control = tabExMain;
            layoutControlItemMain.Location = new System.Drawing.Point(0, 0);
            layoutControlItemMain.Name = "layoutControlItemMain";
            layoutControlItemMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemMain.Size = new System.Drawing.Size(531, 345);
            layoutControlItemMain.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemMain.TextVisible = false;
            // 
            // SettingsEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            ClientSize = new System.Drawing.Size(759, 416);
            Location = new System.Drawing.Point(0, 0);
            Name = "SettingsEditor";
            ((ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroupMain).EndInit();
            ((ISupportInitialize)layoutControlButtons).EndInit();
            layoutControlButtons.ResumeLayout(false);
            ((ISupportInitialize)tabExMain).EndInit();
            tabExMain.ResumeLayout(false);
            xtraTabPageSorters.ResumeLayout(false);
            xtraTabPageSorters.PerformLayout();
            ((ISupportInitialize)textEditSorterName5.Properties).EndInit();
            ((ISupportInitialize)textEditSorterName4.Properties).EndInit();
            ((ISupportInitialize)textEditSorterName3.Properties).EndInit();
            ((ISupportInitialize)textEditSorterName2.Properties).EndInit();
            ((ISupportInitialize)textEditSorterName1.Properties).EndInit();
            xtraTabPageCustomFields.ResumeLayout(false);
            xtraTabPageCustomFields.PerformLayout();
            ((ISupportInitialize)textEditCustomFieldName5.Properties).EndInit();
            ((ISupportInitialize)textEditCustomFieldName4.Properties).EndInit();
            ((ISupportInitialize)textEditCustomFieldName3.Properties).EndInit();
            ((ISupportInitialize)textEditCustomFieldName2.Properties).EndInit();
            ((ISupportInitialize)textEditCustomFieldName1.Properties).EndInit();
            xtraTabPageStandaloneTimeClocks.ResumeLayout(false);
            ((ISupportInitialize)layoutControlStandaloneTimeClocks).EndInit();
            layoutControlStandaloneTimeClocks.ResumeLayout(false);
            ((ISupportInitialize)timeEditPreventImmediatePunchTime.Properties).EndInit();
            ((ISupportInitialize)checkEditExPreventImmediatePunch.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroupStandaloneTimeClocks).EndInit();
            ((ISupportInitialize)layoutControlItemPreventImmediatePunch).EndInit();
            ((ISupportInitialize)layoutControlItemPreventImmediatePunchTime).EndInit();
            xtraTabPageAdminPassword.ResumeLayout(false);
            ((ISupportInitialize)layoutControlAdminPassword).EndInit();
            layoutControlAdminPassword.ResumeLayout(false);
            ((ISupportInitialize)textEditConfirmAdminPassword.Properties).EndInit();
            ((ISupportInitialize)textEditAdminPassword.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroupAdminPassword).EndInit();
            ((ISupportInitialize)layoutControlItemAdminPassword).EndInit();
            ((ISupportInitialize)layoutControlItemConfirmAdminPassword).EndInit();
            xtraTabPageMobile.ResumeLayout(false);
            ((ISupportInitialize)layoutControlMobile).EndInit();
            layoutControlMobile.ResumeLayout(false);
            ((ISupportInitialize)radioCheckEditMobileModeNone.Properties).EndInit();
            ((ISupportInitialize)radioCheckEditMobileModeCommercial.Properties).EndInit();
            ((ISupportInitialize)radioCheckEditMobileModeDemo.Properties).EndInit();
            ((ISupportInitialize)textEditMobileEMail.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroupMobile).EndInit();
            ((ISupportInitialize)layoutControlItemMobileEMail).EndInit();
            ((ISupportInitialize)layoutControlItemDemo).EndInit();
            ((ISupportInitialize)layoutControlItemCommercial).EndInit();
            ((ISupportInitialize)layoutControlItemNone).EndInit();
            ((ISupportInitialize)layoutControlItemCommercialInstructions).EndInit();
            ((ISupportInitialize)layoutControlItemCreateAccount).EndInit();
            ((ISupportInitialize)layoutControlItemTestMobileConnection).EndInit();
            ((ISupportInitialize)layoutControlItemInstructionsNoAccount).EndInit();
            ((ISupportInitialize)layoutControlItemEditAccount).EndInit();
            xtraTabPageTimeClock.ResumeLayout(false);
            ((ISupportInitialize)layoutControlTimeClock).EndInit();
            layoutControlTimeClock.ResumeLayout(false);
            ((ISupportInitialize)checkEditExAllowUnrestrictedAccessToTimeClockTimeCard.Properties).EndInit();
            ((ISupportInitialize)dataItemComboBoxTimeClockTimeCard.Properties).EndInit();
            ((ISupportInitialize)checkEditExTimeClockStatistics.Properties).EndInit();
            ((ISupportInitialize)spinEditTimeClockStatisticsDays.Properties).EndInit();
            ((ISupportInitialize)checkEditExEnableBiometricIdentificationInTimeClock.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroupTimeZone).EndInit();
            ((ISupportInitialize)layoutControlItemTimeClockTimeZone).EndInit();
            ((ISupportInitialize)layoutControlItemEnableBiometricIdentificationInTimeClock).EndInit();
            ((ISupportInitialize)layoutControlItemTimeClockStatisticsDays).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItemTimeClockTimeCard).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            xtraTabPageMisc.ResumeLayout(false);
            ((ISupportInitialize)layoutControlMisc).EndInit();
            layoutControlMisc.ResumeLayout(false);
            ((ISupportInitialize)checkEditExAcivateVacationAccumulationByDefault.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroupMisc).EndInit();
            ((ISupportInitialize)layoutControlItemAcivateVacationAccumulationByDefault).EndInit();
            ((ISupportInitialize)layoutControlItemMain).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}

using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using ConceptCave.WaitCursor;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using DevExpress.XtraEditors.Repository;

namespace IxdaTor.TimeAndAttendance.WinForms {
    public partial class Spreadsheet : DataForm, IValidationErrorAware<ReportValidationErrorReason> {
		/// <summary>
		/// Every BeginInit and SuspendLayout call here is paired with EndInit and ResumeLayout at
		/// the end, so layout runs once after all controls and handlers are attached.
		/// </summary>
		private void InitializeComponent() {
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabExEvent = new IxdaTor.WinForms.TabEx();
            this.xtraTabPageFormat = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlFormat = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditExGeolocationHyperlinks = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExClearValueZeroCells = new IxdaTor.WinForms.CheckEditEx();
            this.labelControlSampleDateFormat = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxExDateFormat = new IxdaTor.WinForms.ComboBoxEx();
            this.radioGroupExOrientation = new IxdaTor.WinForms.RadioGroupEx();
            this.comboBoxExTimeFormat = new IxdaTor.WinForms.ComboBoxEx();
            this.labelControlSampleTimeFormat = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxExTimeSpanFormat = new IxdaTor.WinForms.ComboBoxEx();
            this.labelControlSampleTimeSpanFormat = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxExBooleanFormat = new IxdaTor.WinForms.ComboBoxEx();
            this.layoutControlGroupFormat = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemOrientation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDateFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSampleTitleDateFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTimeFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSampleTitleTimeFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTimeSpanFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSampleTitleTimeSpanFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemFormat = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemClearValueZeroCells = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGeolocationHyperlinks = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBooleanFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageHeader = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlHeader = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlReportInfo = new DevExpress.XtraEditors.LabelControl();
            this.textEditFreeText = new DevExpress.XtraEditors.TextEdit();
            this.checkEditExCompanyShortName = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExBranch = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExSorter1 = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExSorter2 = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExSorter3 = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExSorter4 = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExSorter5 = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExCustomField1 = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExCustomField4 = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExCustomField3 = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExCustomField5 = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExSpreadsheetName = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExPeriod = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExCustomField2 = new IxdaTor.WinForms.CheckEditEx();
            this.labelControlEmployeeInfo = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroupHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSorter1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSorter2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSorter3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSorter4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSorter5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCompanyShortName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBranch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCustomField1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCustomField2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCustomField4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCustomField3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCustomField5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSpreadsheetName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPeriod = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFreeText = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemReportInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEmployeeInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageDayFilters = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlDayFilters = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroupExDayFiltersMode = new IxdaTor.WinForms.RadioGroupEx();
            this.dayFiltersSelectorDayFilters = new IxdaTor.TimeAndAttendance.WinForms.DayFiltersSelector();
            this.layoutControlGroupDayFilters = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDayFiltersMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDayFilters = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageEvent = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControEvent = new DevExpress.XtraLayout.LayoutControl();
            this.flagsCheckEditEventVisibilityInformative = new IxdaTor.WinForms.FlagsCheckEdit();
            this.tableLayoutPanelFlagsSelection = new System.Windows.Forms.TableLayoutPanel();
            this.buttonExUncheckAllEventVisibility = new IxdaTor.WinForms.ButtonEx();
            this.buttonExCheckAllEventVisibility = new IxdaTor.WinForms.ButtonEx();
            this.buttonExToggleEventVisibility = new IxdaTor.WinForms.ButtonEx();
            this.labelControlEventVisibility = new DevExpress.XtraEditors.LabelControl();
            this.flagsCheckEditEventVisibilityEnter = new IxdaTor.WinForms.FlagsCheckEdit();
            this.checkEditExEventSourceType = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExEventLatLng = new IxdaTor.WinForms.CheckEditEx();
            this.checkEditExEventSourceIdentifierOrPlace = new IxdaTor.WinForms.CheckEditEx();
            this.labelControlEventInfo = new DevExpress.XtraEditors.LabelControl();
            this.flagsCheckEditEventVisibilityMealEnd = new IxdaTor.WinForms.FlagsCheckEdit();
            this.flagsCheckEditEventVisibilityIn = new IxdaTor.WinForms.FlagsCheckEdit();
            this.flagsCheckEditEventVisibilityMealStart = new IxdaTor.WinForms.FlagsCheckEdit();
            this.flagsCheckEditEventVisibilityLeave = new IxdaTor.WinForms.FlagsCheckEdit();
            this.flagsCheckEditEventVisibilityOut = new IxdaTor.WinForms.FlagsCheckEdit();
            this.labelControlEventSource = new DevExpress.XtraEditors.LabelControl();
            this.flagsCheckEditEventSourceAdministrator = new IxdaTor.WinForms.FlagsCheckEdit();
            this.flagsCheckEditEventSourceStationary = new IxdaTor.WinForms.FlagsCheckEdit();
            this.flagsCheckEditEventSourceMobile = new IxdaTor.WinForms.FlagsCheckEdit();
            this.flagsCheckEditEventSourceCreated = new IxdaTor.WinForms.FlagsCheckEdit();
            this.layoutControlGroupEvent = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemEventSourceIdentifier = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLatLng = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventSourceType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventVisibility = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventVisibility1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventVisibilityEnter = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventVisibilityIn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventVisibilityLeave = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventVisibilityOut = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventVisibilityMealStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventVisibilityMealEnd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFlagsSelection = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventVisibility2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventSourceAdministrator = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventSourceStationary = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventSourceMobile = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventSourceCreated = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageDay = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlDay = new DevExpress.XtraLayout.LayoutControl();
            this.dayFieldSelectorDayFields = new IxdaTor.TimeAndAttendance.WinForms.DayFieldSelector();
            this.checkEditExExcludeUnattendedRestDays = new IxdaTor.WinForms.CheckEditEx();
            this.layoutControlGroupDay = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDayFields = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemExcludeUnattendedRestDays = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageTotal = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlTotal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditExMergeTotalFieldsIntoDayFields = new IxdaTor.WinForms.CheckEditEx();
            this.totalFieldSelectorTotalFields = new IxdaTor.TimeAndAttendance.WinForms.TotalFieldSelector();
            this.layoutControlGroupTotal = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTotalFields = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMergeTotalFieldsIntoDayFields = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMain = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabExEvent)).BeginInit();
            this.tabExEvent.SuspendLayout();
            this.xtraTabPageFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFormat)).BeginInit();
            this.layoutControlFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExGeolocationHyperlinks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExClearValueZeroCells.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExOrientation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExTimeFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExTimeSpanFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExBooleanFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrientation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDateFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSampleTitleDateFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSampleTitleTimeFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeSpanFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSampleTitleTimeSpanFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClearValueZeroCells)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGeolocationHyperlinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBooleanFormat)).BeginInit();
            this.xtraTabPageHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlHeader)).BeginInit();
            this.layoutControlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFreeText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCompanyShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSpreadsheetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompanyShortName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSpreadsheetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFreeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemReportInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployeeInfo)).BeginInit();
            this.xtraTabPageDayFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDayFilters)).BeginInit();
            this.layoutControlDayFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExDayFiltersMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDayFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFiltersMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFilters)).BeginInit();
            this.xtraTabPageEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControEvent)).BeginInit();
            this.layoutControEvent.SuspendLayout();
            this.tableLayoutPanelFlagsSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExEventSourceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExEventLatLng.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExEventSourceIdentifierOrPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceIdentifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLatLng)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibility)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibility1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityEnter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityLeave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityMealStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityMealEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFlagsSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibility2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceAdministrator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceStationary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceCreated)).BeginInit();
            this.xtraTabPageDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDay)).BeginInit();
            this.layoutControlDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExExcludeUnattendedRestDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExcludeUnattendedRestDays)).BeginInit();
            this.xtraTabPageTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTotal)).BeginInit();
            this.layoutControlTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExMergeTotalFieldsIntoDayFields.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTotalFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMergeTotalFieldsIntoDayFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.tabExEvent);
            this.layoutControlMain.Controls.Add(this.textEditName);
            this.layoutControlMain.Size = new System.Drawing.Size(684, 504);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemName,
            this.layoutControlItemMain});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(684, 504);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 504);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(684, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(578, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(484, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(390, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(370, 25);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(134, 16);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(534, 20);
            this.textEditName.StyleController = this.layoutControlMain;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlItemName
            // 
            this.layoutControlItemName.Control = this.textEditName;
            this.layoutControlItemName.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemName.Name = "layoutControlItemName";
            this.layoutControlItemName.Size = new System.Drawing.Size(656, 34);
            this.layoutControlItemName.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemName.TextSize = new System.Drawing.Size(114, 13);
            // 
            // tabExEvent
            // 
            this.tabExEvent.Location = new System.Drawing.Point(16, 50);
            this.tabExEvent.Name = "tabExEvent";
            this.tabExEvent.SelectedTabPage = this.xtraTabPageFormat;
            this.tabExEvent.Size = new System.Drawing.Size(652, 452);
            this.tabExEvent.TabIndex = 5;
            this.tabExEvent.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageFormat,
            this.xtraTabPageHeader,
            this.xtraTabPageDayFilters,
            this.xtraTabPageEvent,
            this.xtraTabPageDay,
            this.xtraTabPageTotal});
            // 
            // xtraTabPageFormat
            // 
            this.xtraTabPageFormat.Controls.Add(this.layoutControlFormat);
            this.xtraTabPageFormat.Name = "xtraTabPageFormat";
            this.xtraTabPageFormat.Size = new System.Drawing.Size(646, 424);
            this.xtraTabPageFormat.Text = "￼";
            // 
            // layoutControlFormat
            // 
            this.layoutControlFormat.Controls.Add(this.checkEditExGeolocationHyperlinks);
            this.layoutControlFormat.Controls.Add(this.checkEditExClearValueZeroCells);
            this.layoutControlFormat.Controls.Add(this.labelControlSampleDateFormat);
            this.layoutControlFormat.Controls.Add(this.comboBoxExDateFormat);
            this.layoutControlFormat.Controls.Add(this.radioGroupExOrientation);
            this.layoutControlFormat.Controls.Add(this.comboBoxExTimeFormat);
            this.layoutControlFormat.Controls.Add(this.labelControlSampleTimeFormat);
            this.layoutControlFormat.Controls.Add(this.comboBoxExTimeSpanFormat);
            this.layoutControlFormat.Controls.Add(this.labelControlSampleTimeSpanFormat);
            this.layoutControlFormat.Controls.Add(this.comboBoxExBooleanFormat);
            this.layoutControlFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlFormat.Location = new System.Drawing.Point(0, 0);
            this.layoutControlFormat.Name = "layoutControlFormat";
            this.layoutControlFormat.Root = this.layoutControlGroupFormat;
            this.layoutControlFormat.Size = new System.Drawing.Size(646, 424);
            this.layoutControlFormat.TabIndex = 0;
            this.layoutControlFormat.Text = "layoutControl1";
            // 
            // checkEditExGeolocationHyperlinks
            // 
            this.checkEditExGeolocationHyperlinks.Location = new System.Drawing.Point(12, 275);
            this.checkEditExGeolocationHyperlinks.Name = "checkEditExGeolocationHyperlinks";
            this.checkEditExGeolocationHyperlinks.Properties.Caption = "";
            this.checkEditExGeolocationHyperlinks.Size = new System.Drawing.Size(622, 19);
            this.checkEditExGeolocationHyperlinks.StyleController = this.layoutControlFormat;
            this.checkEditExGeolocationHyperlinks.TabIndex = 9;
            this.checkEditExGeolocationHyperlinks.Value = false;
            // 
            // checkEditExClearValueZeroCells
            // 
            this.checkEditExClearValueZeroCells.Location = new System.Drawing.Point(12, 252);
            this.checkEditExClearValueZeroCells.Name = "checkEditExClearValueZeroCells";
            this.checkEditExClearValueZeroCells.Properties.Caption = "";
            this.checkEditExClearValueZeroCells.Size = new System.Drawing.Size(622, 19);
            this.checkEditExClearValueZeroCells.StyleController = this.layoutControlFormat;
            this.checkEditExClearValueZeroCells.TabIndex = 8;
            this.checkEditExClearValueZeroCells.Value = false;
            // 
            // labelControlSampleDateFormat
            // 
            this.labelControlSampleDateFormat.Location = new System.Drawing.Point(286, 68);
            this.labelControlSampleDateFormat.Name = "labelControlSampleDateFormat";
            this.labelControlSampleDateFormat.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelControlSampleDateFormat.Size = new System.Drawing.Size(221, 16);
            this.labelControlSampleDateFormat.StyleController = this.layoutControlFormat;
            this.labelControlSampleDateFormat.TabIndex = 7;
            this.labelControlSampleDateFormat.Text = "￼";
            // 
            // comboBoxExDateFormat
            // 
            this.comboBoxExDateFormat.Location = new System.Drawing.Point(12, 68);
            this.comboBoxExDateFormat.MaximumSize = new System.Drawing.Size(250, 0);
            this.comboBoxExDateFormat.Name = "comboBoxExDateFormat";
            this.comboBoxExDateFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExDateFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExDateFormat.Size = new System.Drawing.Size(250, 20);
            this.comboBoxExDateFormat.StyleController = this.layoutControlFormat;
            this.comboBoxExDateFormat.TabIndex = 6;
            this.comboBoxExDateFormat.EditValueChanged += new System.EventHandler(this.ComboBoxExDateFormat_EditValueChanged);
            // 
            // radioGroupExOrientation
            // 
            this.radioGroupExOrientation.Location = new System.Drawing.Point(12, 28);
            this.radioGroupExOrientation.Name = "radioGroupExOrientation";
            this.radioGroupExOrientation.Size = new System.Drawing.Size(622, 10);
            this.radioGroupExOrientation.StyleController = this.layoutControlFormat;
            this.radioGroupExOrientation.TabIndex = 4;
            this.radioGroupExOrientation.EditValueChanged += new System.EventHandler(this.RadioGroupExOrientation_EditValueChanged);
            // 
            // comboBoxExTimeFormat
            // 
            this.comboBoxExTimeFormat.Location = new System.Drawing.Point(12, 118);
            this.comboBoxExTimeFormat.Name = "comboBoxExTimeFormat";
            this.comboBoxExTimeFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExTimeFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExTimeFormat.Size = new System.Drawing.Size(250, 20);
            this.comboBoxExTimeFormat.StyleController = this.layoutControlFormat;
            this.comboBoxExTimeFormat.TabIndex = 6;
            this.comboBoxExTimeFormat.EditValueChanged += new System.EventHandler(this.ComboBoxExTimeFormat_EditValueChanged);
            // 
            // labelControlSampleTimeFormat
            // 
            this.labelControlSampleTimeFormat.Location = new System.Drawing.Point(286, 118);
            this.labelControlSampleTimeFormat.Name = "labelControlSampleTimeFormat";
            this.labelControlSampleTimeFormat.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelControlSampleTimeFormat.Size = new System.Drawing.Size(221, 16);
            this.labelControlSampleTimeFormat.StyleController = this.layoutControlFormat;
            this.labelControlSampleTimeFormat.TabIndex = 7;
            this.labelControlSampleTimeFormat.Text = "￼";
            // 
            // comboBoxExTimeSpanFormat
            // 
            this.comboBoxExTimeSpanFormat.Location = new System.Drawing.Point(12, 168);
            this.comboBoxExTimeSpanFormat.Name = "comboBoxExTimeSpanFormat";
            this.comboBoxExTimeSpanFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExTimeSpanFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExTimeSpanFormat.Size = new System.Drawing.Size(250, 20);
            this.comboBoxExTimeSpanFormat.StyleController = this.layoutControlFormat;
            this.comboBoxExTimeSpanFormat.TabIndex = 6;
            this.comboBoxExTimeSpanFormat.EditValueChanged += new System.EventHandler(this.ComboBoxExTimeSpanFormat_EditValueChanged);
            // 
            // labelControlSampleTimeSpanFormat
            // 
            this.labelControlSampleTimeSpanFormat.Location = new System.Drawing.Point(286, 168);
            this.labelControlSampleTimeSpanFormat.Name = "labelControlSampleTimeSpanFormat";
            this.labelControlSampleTimeSpanFormat.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelControlSampleTimeSpanFormat.Size = new System.Drawing.Size(221, 16);
            this.labelControlSampleTimeSpanFormat.StyleController = this.layoutControlFormat;
            this.labelControlSampleTimeSpanFormat.TabIndex = 7;
            this.labelControlSampleTimeSpanFormat.Text = "￼";
            // 
            // comboBoxExBooleanFormat
            // 
            this.comboBoxExBooleanFormat.Location = new System.Drawing.Point(12, 218);
            this.comboBoxExBooleanFormat.MaximumSize = new System.Drawing.Size(250, 0);
            this.comboBoxExBooleanFormat.Name = "comboBoxExBooleanFormat";
            this.comboBoxExBooleanFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExBooleanFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxExBooleanFormat.Size = new System.Drawing.Size(250, 20);
            this.comboBoxExBooleanFormat.StyleController = this.layoutControlFormat;
            this.comboBoxExBooleanFormat.TabIndex = 6;
            // 
            // layoutControlGroupFormat
            // 
            this.layoutControlGroupFormat.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupFormat.GroupBordersVisible = false;
            this.layoutControlGroupFormat.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemOrientation,
            this.layoutControlItemDateFormat,
            this.layoutControlItemSampleTitleDateFormat,
            this.layoutControlItemTimeFormat,
            this.layoutControlItemSampleTitleTimeFormat,
            this.layoutControlItemTimeSpanFormat,
            this.layoutControlItemSampleTitleTimeSpanFormat,
            this.emptySpaceItemFormat,
            this.layoutControlItemClearValueZeroCells,
            this.layoutControlItemGeolocationHyperlinks,
            this.layoutControlItemBooleanFormat});
            this.layoutControlGroupFormat.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupFormat.Name = "Root";
            this.layoutControlGroupFormat.Size = new System.Drawing.Size(646, 424);
            this.layoutControlGroupFormat.TextVisible = false;
            // 
            // layoutControlItemOrientation
            // 
            this.layoutControlItemOrientation.Control = this.radioGroupExOrientation;
            this.layoutControlItemOrientation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemOrientation.Name = "layoutControlItemOrientation";
            this.layoutControlItemOrientation.Size = new System.Drawing.Size(626, 40);
            this.layoutControlItemOrientation.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemOrientation.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemOrientation.TextSize = new System.Drawing.Size(221, 13);
            // 
            // layoutControlItemDateFormat
            // 
            this.layoutControlItemDateFormat.Control = this.comboBoxExDateFormat;
            this.layoutControlItemDateFormat.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemDateFormat.Name = "layoutControlItemDateFormat";
            this.layoutControlItemDateFormat.Size = new System.Drawing.Size(274, 50);
            this.layoutControlItemDateFormat.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 20, 0, 10);
            this.layoutControlItemDateFormat.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemDateFormat.TextSize = new System.Drawing.Size(221, 13);
            // 
            // layoutControlItemSampleTitleDateFormat
            // 
            this.layoutControlItemSampleTitleDateFormat.Control = this.labelControlSampleDateFormat;
            this.layoutControlItemSampleTitleDateFormat.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemSampleTitleDateFormat.Location = new System.Drawing.Point(274, 40);
            this.layoutControlItemSampleTitleDateFormat.Name = "layoutControlItemSampleTitleDateFormat";
            this.layoutControlItemSampleTitleDateFormat.Size = new System.Drawing.Size(352, 50);
            this.layoutControlItemSampleTitleDateFormat.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSampleTitleDateFormat.TextSize = new System.Drawing.Size(221, 13);
            // 
            // layoutControlItemTimeFormat
            // 
            this.layoutControlItemTimeFormat.Control = this.comboBoxExTimeFormat;
            this.layoutControlItemTimeFormat.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItemTimeFormat.Name = "layoutControlItemTimeFormat";
            this.layoutControlItemTimeFormat.Size = new System.Drawing.Size(274, 50);
            this.layoutControlItemTimeFormat.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 20, 0, 10);
            this.layoutControlItemTimeFormat.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTimeFormat.TextSize = new System.Drawing.Size(221, 13);
            // 
            // layoutControlItemSampleTitleTimeFormat
            // 
            this.layoutControlItemSampleTitleTimeFormat.Control = this.labelControlSampleTimeFormat;
            this.layoutControlItemSampleTitleTimeFormat.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemSampleTitleTimeFormat.Location = new System.Drawing.Point(274, 90);
            this.layoutControlItemSampleTitleTimeFormat.Name = "layoutControlItemSampleTitleTimeFormat";
            this.layoutControlItemSampleTitleTimeFormat.Size = new System.Drawing.Size(352, 50);
            this.layoutControlItemSampleTitleTimeFormat.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSampleTitleTimeFormat.TextSize = new System.Drawing.Size(221, 13);
            // 
            // layoutControlItemTimeSpanFormat
            // 
            this.layoutControlItemTimeSpanFormat.Control = this.comboBoxExTimeSpanFormat;
            this.layoutControlItemTimeSpanFormat.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItemTimeSpanFormat.MinSize = new System.Drawing.Size(248, 50);
            this.layoutControlItemTimeSpanFormat.Name = "layoutControlItemTimeSpanFormat";
            this.layoutControlItemTimeSpanFormat.Size = new System.Drawing.Size(274, 50);
            this.layoutControlItemTimeSpanFormat.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemTimeSpanFormat.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 20, 0, 10);
            this.layoutControlItemTimeSpanFormat.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTimeSpanFormat.TextSize = new System.Drawing.Size(221, 13);
            // 
            // layoutControlItemSampleTitleTimeSpanFormat
            // 
            this.layoutControlItemSampleTitleTimeSpanFormat.Control = this.labelControlSampleTimeSpanFormat;
            this.layoutControlItemSampleTitleTimeSpanFormat.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemSampleTitleTimeSpanFormat.Location = new System.Drawing.Point(274, 140);
            this.layoutControlItemSampleTitleTimeSpanFormat.Name = "layoutControlItemSampleTitleTimeSpanFormat";
            this.layoutControlItemSampleTitleTimeSpanFormat.Size = new System.Drawing.Size(352, 50);
            this.layoutControlItemSampleTitleTimeSpanFormat.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSampleTitleTimeSpanFormat.TextSize = new System.Drawing.Size(221, 13);
            // 
            // emptySpaceItemFormat
            // 
            this.emptySpaceItemFormat.AllowHotTrack = false;
            this.emptySpaceItemFormat.Location = new System.Drawing.Point(0, 286);
            this.emptySpaceItemFormat.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItemFormat.Name = "emptySpaceItemFormat";
            this.emptySpaceItemFormat.Size = new System.Drawing.Size(626, 118);
            this.emptySpaceItemFormat.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemFormat.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemClearValueZeroCells
            // 
            this.layoutControlItemClearValueZeroCells.Control = this.checkEditExClearValueZeroCells;
            this.layoutControlItemClearValueZeroCells.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItemClearValueZeroCells.Name = "layoutControlItemClearValueZeroCells";
            this.layoutControlItemClearValueZeroCells.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemClearValueZeroCells.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemClearValueZeroCells.TextVisible = false;
            // 
            // layoutControlItemGeolocationHyperlinks
            // 
            this.layoutControlItemGeolocationHyperlinks.Control = this.checkEditExGeolocationHyperlinks;
            this.layoutControlItemGeolocationHyperlinks.Location = new System.Drawing.Point(0, 263);
            this.layoutControlItemGeolocationHyperlinks.Name = "layoutControlItemGeolocationHyperlinks";
            this.layoutControlItemGeolocationHyperlinks.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemGeolocationHyperlinks.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGeolocationHyperlinks.TextVisible = false;
            // 
            // layoutControlItemBooleanFormat
            // 
            this.layoutControlItemBooleanFormat.Control = this.comboBoxExBooleanFormat;
            this.layoutControlItemBooleanFormat.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItemBooleanFormat.Name = "layoutControlItemBooleanFormat";
            this.layoutControlItemBooleanFormat.Size = new System.Drawing.Size(626, 50);
            this.layoutControlItemBooleanFormat.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 20, 0, 10);
            this.layoutControlItemBooleanFormat.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemBooleanFormat.TextSize = new System.Drawing.Size(221, 13);
            // 
            // xtraTabPageHeader
            // 
            this.xtraTabPageHeader.Controls.Add(this.layoutControlHeader);
            this.xtraTabPageHeader.Name = "xtraTabPageHeader";
            this.xtraTabPageHeader.Size = new System.Drawing.Size(646, 424);
            this.xtraTabPageHeader.Text = "￼";
            // 
            // layoutControlHeader
            // 
            this.layoutControlHeader.Controls.Add(this.labelControlReportInfo);
            this.layoutControlHeader.Controls.Add(this.textEditFreeText);
            this.layoutControlHeader.Controls.Add(this.checkEditExCompanyShortName);
            this.layoutControlHeader.Controls.Add(this.checkEditExBranch);
            this.layoutControlHeader.Controls.Add(this.checkEditExSorter1);
            this.layoutControlHeader.Controls.Add(this.checkEditExSorter2);
            this.layoutControlHeader.Controls.Add(this.checkEditExSorter3);
            this.layoutControlHeader.Controls.Add(this.checkEditExSorter4);
            this.layoutControlHeader.Controls.Add(this.checkEditExSorter5);
            this.layoutControlHeader.Controls.Add(this.checkEditExCustomField1);
            this.layoutControlHeader.Controls.Add(this.checkEditExCustomField4);
            this.layoutControlHeader.Controls.Add(this.checkEditExCustomField3);
            this.layoutControlHeader.Controls.Add(this.checkEditExCustomField5);
            this.layoutControlHeader.Controls.Add(this.checkEditExSpreadsheetName);
            this.layoutControlHeader.Controls.Add(this.checkEditExPeriod);
            this.layoutControlHeader.Controls.Add(this.checkEditExCustomField2);
            this.layoutControlHeader.Controls.Add(this.labelControlEmployeeInfo);
            this.layoutControlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlHeader.Location = new System.Drawing.Point(0, 0);
            this.layoutControlHeader.Name = "layoutControlHeader";
            this.layoutControlHeader.Root = this.layoutControlGroupHeader;
            this.layoutControlHeader.Size = new System.Drawing.Size(646, 424);
            this.layoutControlHeader.TabIndex = 0;
            this.layoutControlHeader.Text = "layoutControl1";
            // 
            // labelControlReportInfo
            // 
            this.labelControlReportInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlReportInfo.Location = new System.Drawing.Point(12, 12);
            this.labelControlReportInfo.Name = "labelControlReportInfo";
            this.labelControlReportInfo.Size = new System.Drawing.Size(11, 13);
            this.labelControlReportInfo.StyleController = this.layoutControlHeader;
            this.labelControlReportInfo.TabIndex = 20;
            this.labelControlReportInfo.Text = "￼";
            // 
            // textEditFreeText
            // 
            this.textEditFreeText.Location = new System.Drawing.Point(42, 83);
            this.textEditFreeText.Name = "textEditFreeText";
            this.textEditFreeText.Size = new System.Drawing.Size(592, 20);
            this.textEditFreeText.StyleController = this.layoutControlHeader;
            this.textEditFreeText.TabIndex = 14;
            // 
            // checkEditExCompanyShortName
            // 
            this.checkEditExCompanyShortName.Location = new System.Drawing.Point(42, 149);
            this.checkEditExCompanyShortName.Name = "checkEditExCompanyShortName";
            this.checkEditExCompanyShortName.Properties.Caption = "";
            this.checkEditExCompanyShortName.Size = new System.Drawing.Size(279, 19);
            this.checkEditExCompanyShortName.StyleController = this.layoutControlHeader;
            this.checkEditExCompanyShortName.TabIndex = 4;
            this.checkEditExCompanyShortName.Value = false;
            // 
            // checkEditExBranch
            // 
            this.checkEditExBranch.Location = new System.Drawing.Point(355, 149);
            this.checkEditExBranch.Name = "checkEditExBranch";
            this.checkEditExBranch.Properties.Caption = "";
            this.checkEditExBranch.Size = new System.Drawing.Size(279, 19);
            this.checkEditExBranch.StyleController = this.layoutControlHeader;
            this.checkEditExBranch.TabIndex = 10;
            this.checkEditExBranch.Value = false;
            // 
            // checkEditExSorter1
            // 
            this.checkEditExSorter1.Location = new System.Drawing.Point(42, 182);
            this.checkEditExSorter1.Name = "checkEditExSorter1";
            this.checkEditExSorter1.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExSorter1.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExSorter1.Properties.Caption = "";
            this.checkEditExSorter1.Size = new System.Drawing.Size(279, 19);
            this.checkEditExSorter1.StyleController = this.layoutControlHeader;
            this.checkEditExSorter1.TabIndex = 17;
            this.checkEditExSorter1.Value = false;
            // 
            // checkEditExSorter2
            // 
            this.checkEditExSorter2.Location = new System.Drawing.Point(42, 205);
            this.checkEditExSorter2.Name = "checkEditExSorter2";
            this.checkEditExSorter2.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExSorter2.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExSorter2.Properties.Caption = "";
            this.checkEditExSorter2.Size = new System.Drawing.Size(279, 19);
            this.checkEditExSorter2.StyleController = this.layoutControlHeader;
            this.checkEditExSorter2.TabIndex = 16;
            this.checkEditExSorter2.Value = false;
            // 
            // checkEditExSorter3
            // 
            this.checkEditExSorter3.Location = new System.Drawing.Point(42, 228);
            this.checkEditExSorter3.Name = "checkEditExSorter3";
            this.checkEditExSorter3.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExSorter3.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExSorter3.Properties.Caption = "";
            this.checkEditExSorter3.Size = new System.Drawing.Size(279, 19);
            this.checkEditExSorter3.StyleController = this.layoutControlHeader;
            this.checkEditExSorter3.TabIndex = 15;
            this.checkEditExSorter3.Value = false;
            // 
            // checkEditExSorter4
            // 
            this.checkEditExSorter4.Location = new System.Drawing.Point(42, 251);
            this.checkEditExSorter4.Name = "checkEditExSorter4";
            this.checkEditExSorter4.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExSorter4.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExSorter4.Properties.Caption = "";
            this.checkEditExSorter4.Size = new System.Drawing.Size(279, 19);
            this.checkEditExSorter4.StyleController = this.layoutControlHeader;
            this.checkEditExSorter4.TabIndex = 14;
            this.checkEditExSorter4.Value = false;
            // 
            // checkEditExSorter5
            // 
            this.checkEditExSorter5.Location = new System.Drawing.Point(42, 274);
            this.checkEditExSorter5.Name = "checkEditExSorter5";
            this.checkEditExSorter5.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExSorter5.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExSorter5.Properties.Caption = "";
            this.checkEditExSorter5.Size = new System.Drawing.Size(279, 19);
            this.checkEditExSorter5.StyleController = this.layoutControlHeader;
            this.checkEditExSorter5.TabIndex = 13;
            this.checkEditExSorter5.Value = false;
            // 
            // checkEditExCustomField1
            // 
            this.checkEditExCustomField1.Location = new System.Drawing.Point(355, 182);
            this.checkEditExCustomField1.Name = "checkEditExCustomField1";
            this.checkEditExCustomField1.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExCustomField1.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExCustomField1.Properties.Caption = "";
            this.checkEditExCustomField1.Size = new System.Drawing.Size(279, 19);
            this.checkEditExCustomField1.StyleController = this.layoutControlHeader;
            this.checkEditExCustomField1.TabIndex = 18;
            this.checkEditExCustomField1.Value = false;
            // 
            // checkEditExCustomField4
            // 
            this.checkEditExCustomField4.Location = new System.Drawing.Point(355, 251);
            this.checkEditExCustomField4.Name = "checkEditExCustomField4";
            this.checkEditExCustomField4.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExCustomField4.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExCustomField4.Properties.Caption = "";
            this.checkEditExCustomField4.Size = new System.Drawing.Size(279, 19);
            this.checkEditExCustomField4.StyleController = this.layoutControlHeader;
            this.checkEditExCustomField4.TabIndex = 19;
            this.checkEditExCustomField4.Value = false;
            // 
            // checkEditExCustomField3
            // 
            this.checkEditExCustomField3.Location = new System.Drawing.Point(355, 228);
            this.checkEditExCustomField3.Name = "checkEditExCustomField3";
            this.checkEditExCustomField3.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExCustomField3.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExCustomField3.Properties.Caption = "";
            this.checkEditExCustomField3.Size = new System.Drawing.Size(279, 19);
            this.checkEditExCustomField3.StyleController = this.layoutControlHeader;
            this.checkEditExCustomField3.TabIndex = 19;
            this.checkEditExCustomField3.Value = false;
            // 
            // checkEditExCustomField5
            // 
            this.checkEditExCustomField5.Location = new System.Drawing.Point(355, 274);
            this.checkEditExCustomField5.Name = "checkEditExCustomField5";
            this.checkEditExCustomField5.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExCustomField5.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExCustomField5.Properties.Caption = "";
            this.checkEditExCustomField5.Size = new System.Drawing.Size(279, 19);
            this.checkEditExCustomField5.StyleController = this.layoutControlHeader;
            this.checkEditExCustomField5.TabIndex = 19;
            this.checkEditExCustomField5.Value = false;
            // 
            // checkEditExSpreadsheetName
            // 
            this.checkEditExSpreadsheetName.Location = new System.Drawing.Point(42, 39);
            this.checkEditExSpreadsheetName.Name = "checkEditExSpreadsheetName";
            this.checkEditExSpreadsheetName.Properties.Caption = "";
            this.checkEditExSpreadsheetName.Size = new System.Drawing.Size(279, 19);
            this.checkEditExSpreadsheetName.StyleController = this.layoutControlHeader;
            this.checkEditExSpreadsheetName.TabIndex = 12;
            this.checkEditExSpreadsheetName.Value = false;
            // 
            // checkEditExPeriod
            // 
            this.checkEditExPeriod.Location = new System.Drawing.Point(355, 39);
            this.checkEditExPeriod.Name = "checkEditExPeriod";
            this.checkEditExPeriod.Properties.Caption = "";
            this.checkEditExPeriod.Size = new System.Drawing.Size(279, 19);
            this.checkEditExPeriod.StyleController = this.layoutControlHeader;
            this.checkEditExPeriod.TabIndex = 13;
            this.checkEditExPeriod.Value = false;
            // 
            // checkEditExCustomField2
            // 
            this.checkEditExCustomField2.Location = new System.Drawing.Point(355, 205);
            this.checkEditExCustomField2.Name = "checkEditExCustomField2";
            this.checkEditExCustomField2.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditExCustomField2.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditExCustomField2.Properties.Caption = "";
            this.checkEditExCustomField2.Size = new System.Drawing.Size(279, 19);
            this.checkEditExCustomField2.StyleController = this.layoutControlHeader;
            this.checkEditExCustomField2.TabIndex = 19;
            this.checkEditExCustomField2.Value = false;
            // 
            // labelControlEmployeeInfo
            // 
            this.labelControlEmployeeInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlEmployeeInfo.Location = new System.Drawing.Point(12, 122);
            this.labelControlEmployeeInfo.Name = "labelControlEmployeeInfo";
            this.labelControlEmployeeInfo.Size = new System.Drawing.Size(11, 13);
            this.labelControlEmployeeInfo.StyleController = this.layoutControlHeader;
            this.labelControlEmployeeInfo.TabIndex = 20;
            this.labelControlEmployeeInfo.Text = "￼";
            // 
            // layoutControlGroupHeader
            // 
            this.layoutControlGroupHeader.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupHeader.GroupBordersVisible = false;
            this.layoutControlGroupHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSorter1,
            this.layoutControlItemSorter2,
            this.layoutControlItemSorter3,
            this.layoutControlItemSorter4,
            this.layoutControlItemSorter5,
            this.layoutControlItemCompanyShortName,
            this.layoutControlItemBranch,
            this.layoutControlItemCustomField1,
            this.layoutControlItemCustomField2,
            this.layoutControlItemCustomField4,
            this.layoutControlItemCustomField3,
            this.layoutControlItemCustomField5,
            this.layoutControlItemSpreadsheetName,
            this.layoutControlItemPeriod,
            this.layoutControlItemFreeText,
            this.layoutControlItemReportInfo,
            this.layoutControlItemEmployeeInfo});
            this.layoutControlGroupHeader.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupHeader.Name = "Root";
            this.layoutControlGroupHeader.Size = new System.Drawing.Size(646, 424);
            this.layoutControlGroupHeader.TextVisible = false;
            // 
            // layoutControlItemSorter1
            // 
            this.layoutControlItemSorter1.Control = this.checkEditExSorter1;
            this.layoutControlItemSorter1.Location = new System.Drawing.Point(0, 170);
            this.layoutControlItemSorter1.Name = "layoutControlItemSorter1";
            this.layoutControlItemSorter1.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemSorter1.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemSorter1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSorter1.TextVisible = false;
            // 
            // layoutControlItemSorter2
            // 
            this.layoutControlItemSorter2.Control = this.checkEditExSorter2;
            this.layoutControlItemSorter2.Location = new System.Drawing.Point(0, 193);
            this.layoutControlItemSorter2.Name = "layoutControlItemSorter2";
            this.layoutControlItemSorter2.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemSorter2.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemSorter2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSorter2.TextVisible = false;
            // 
            // layoutControlItemSorter3
            // 
            this.layoutControlItemSorter3.Control = this.checkEditExSorter3;
            this.layoutControlItemSorter3.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItemSorter3.Name = "layoutControlItemSorter3";
            this.layoutControlItemSorter3.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemSorter3.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemSorter3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSorter3.TextVisible = false;
            // 
            // layoutControlItemSorter4
            // 
            this.layoutControlItemSorter4.Control = this.checkEditExSorter4;
            this.layoutControlItemSorter4.Location = new System.Drawing.Point(0, 239);
            this.layoutControlItemSorter4.Name = "layoutControlItemSorter4";
            this.layoutControlItemSorter4.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemSorter4.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemSorter4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSorter4.TextVisible = false;
            // 
            // layoutControlItemSorter5
            // 
            this.layoutControlItemSorter5.Control = this.checkEditExSorter5;
            this.layoutControlItemSorter5.Location = new System.Drawing.Point(0, 262);
            this.layoutControlItemSorter5.Name = "layoutControlItemSorter5";
            this.layoutControlItemSorter5.Size = new System.Drawing.Size(313, 142);
            this.layoutControlItemSorter5.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemSorter5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSorter5.TextVisible = false;
            // 
            // layoutControlItemCompanyShortName
            // 
            this.layoutControlItemCompanyShortName.Control = this.checkEditExCompanyShortName;
            this.layoutControlItemCompanyShortName.Location = new System.Drawing.Point(0, 137);
            this.layoutControlItemCompanyShortName.Name = "layoutControlItemCompanyShortName";
            this.layoutControlItemCompanyShortName.Size = new System.Drawing.Size(313, 33);
            this.layoutControlItemCompanyShortName.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 10);
            this.layoutControlItemCompanyShortName.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCompanyShortName.TextVisible = false;
            // 
            // layoutControlItemBranch
            // 
            this.layoutControlItemBranch.Control = this.checkEditExBranch;
            this.layoutControlItemBranch.Location = new System.Drawing.Point(313, 137);
            this.layoutControlItemBranch.Name = "layoutControlItemBranch";
            this.layoutControlItemBranch.Size = new System.Drawing.Size(313, 33);
            this.layoutControlItemBranch.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemBranch.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBranch.TextVisible = false;
            // 
            // layoutControlItemCustomField1
            // 
            this.layoutControlItemCustomField1.Control = this.checkEditExCustomField1;
            this.layoutControlItemCustomField1.Location = new System.Drawing.Point(313, 170);
            this.layoutControlItemCustomField1.Name = "layoutControlItemCustomField1";
            this.layoutControlItemCustomField1.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemCustomField1.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemCustomField1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField1.TextVisible = false;
            // 
            // layoutControlItemCustomField2
            // 
            this.layoutControlItemCustomField2.Control = this.checkEditExCustomField2;
            this.layoutControlItemCustomField2.Location = new System.Drawing.Point(313, 193);
            this.layoutControlItemCustomField2.Name = "layoutControlItemCustomField2";
            this.layoutControlItemCustomField2.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemCustomField2.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemCustomField2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField2.TextVisible = false;
            // 
            // layoutControlItemCustomField4
            // 
            this.layoutControlItemCustomField4.Control = this.checkEditExCustomField3;
            this.layoutControlItemCustomField4.Location = new System.Drawing.Point(313, 216);
            this.layoutControlItemCustomField4.Name = "layoutControlItemCustomField4";
            this.layoutControlItemCustomField4.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemCustomField4.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemCustomField4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField4.TextVisible = false;
            // 
            // layoutControlItemCustomField3
            // 
            this.layoutControlItemCustomField3.Control = this.checkEditExCustomField4;
            this.layoutControlItemCustomField3.Location = new System.Drawing.Point(313, 239);
            this.layoutControlItemCustomField3.Name = "layoutControlItemCustomField3";
            this.layoutControlItemCustomField3.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemCustomField3.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemCustomField3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField3.TextVisible = false;
            // 
            // layoutControlItemCustomField5
            // 
            this.layoutControlItemCustomField5.Control = this.checkEditExCustomField5;
            this.layoutControlItemCustomField5.Location = new System.Drawing.Point(313, 262);
            this.layoutControlItemCustomField5.Name = "layoutControlItemCustomField5";
            this.layoutControlItemCustomField5.Size = new System.Drawing.Size(313, 142);
            this.layoutControlItemCustomField5.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemCustomField5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField5.TextVisible = false;
            // 
            // layoutControlItemSpreadsheetName
            // 
            this.layoutControlItemSpreadsheetName.Control = this.checkEditExSpreadsheetName;
            this.layoutControlItemSpreadsheetName.Location = new System.Drawing.Point(0, 27);
            this.layoutControlItemSpreadsheetName.Name = "layoutControlItemSpreadsheetName";
            this.layoutControlItemSpreadsheetName.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemSpreadsheetName.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemSpreadsheetName.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSpreadsheetName.TextVisible = false;
            // 
            // layoutControlItemPeriod
            // 
            this.layoutControlItemPeriod.Control = this.checkEditExPeriod;
            this.layoutControlItemPeriod.Location = new System.Drawing.Point(313, 27);
            this.layoutControlItemPeriod.Name = "layoutControlItemPeriod";
            this.layoutControlItemPeriod.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemPeriod.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemPeriod.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPeriod.TextVisible = false;
            // 
            // layoutControlItemFreeText
            // 
            this.layoutControlItemFreeText.Control = this.textEditFreeText;
            this.layoutControlItemFreeText.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemFreeText.Name = "layoutControlItemFreeText";
            this.layoutControlItemFreeText.Size = new System.Drawing.Size(626, 60);
            this.layoutControlItemFreeText.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 5, 15);
            this.layoutControlItemFreeText.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemFreeText.TextSize = new System.Drawing.Size(131, 13);
            // 
            // layoutControlItemReportInfo
            // 
            this.layoutControlItemReportInfo.Control = this.labelControlReportInfo;
            this.layoutControlItemReportInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemReportInfo.Name = "layoutControlItemReportInfo";
            this.layoutControlItemReportInfo.Size = new System.Drawing.Size(626, 27);
            this.layoutControlItemReportInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemReportInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemReportInfo.TextVisible = false;
            // 
            // layoutControlItemEmployeeInfo
            // 
            this.layoutControlItemEmployeeInfo.Control = this.labelControlEmployeeInfo;
            this.layoutControlItemEmployeeInfo.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItemEmployeeInfo.Name = "layoutControlItemEmployeeInfo";
            this.layoutControlItemEmployeeInfo.Size = new System.Drawing.Size(626, 27);
            this.layoutControlItemEmployeeInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemEmployeeInfo.Text = "layoutControlItemReportInfo";
            this.layoutControlItemEmployeeInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEmployeeInfo.TextVisible = false;
            // 
            // xtraTabPageDayFilters
            // 
            this.xtraTabPageDayFilters.Controls.Add(this.layoutControlDayFilters);
            this.xtraTabPageDayFilters.Name = "xtraTabPageDayFilters";
            this.xtraTabPageDayFilters.Size = new System.Drawing.Size(646, 424);
            this.xtraTabPageDayFilters.Text = "￼";
            // 
            // layoutControlDayFilters
            // 
            this.layoutControlDayFilters.Controls.Add(this.radioGroupExDayFiltersMode);
            this.layoutControlDayFilters.Controls.Add(this.dayFiltersSelectorDayFilters);
            this.layoutControlDayFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlDayFilters.Location = new System.Drawing.Point(0, 0);
            this.layoutControlDayFilters.Name = "layoutControlDayFilters";
            this.layoutControlDayFilters.Root = this.layoutControlGroupDayFilters;
            this.layoutControlDayFilters.Size = new System.Drawing.Size(646, 424);
            this.layoutControlDayFilters.TabIndex = 0;
            this.layoutControlDayFilters.Text = "layoutControl1";
            // 
            // radioGroupExDayFiltersMode
            // 
            this.radioGroupExDayFiltersMode.AutoSizeInLayoutControl = true;
            this.radioGroupExDayFiltersMode.Location = new System.Drawing.Point(12, 12);
            this.radioGroupExDayFiltersMode.MinimumSize = new System.Drawing.Size(0, 50);
            this.radioGroupExDayFiltersMode.Name = "radioGroupExDayFiltersMode";
            this.radioGroupExDayFiltersMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupExDayFiltersMode.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupExDayFiltersMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupExDayFiltersMode.Size = new System.Drawing.Size(632, 50);
            this.radioGroupExDayFiltersMode.StyleController = this.layoutControlDayFilters;
            this.radioGroupExDayFiltersMode.TabIndex = 23;
            // 
            // dayFiltersSelectorDayFilters
            // 
            this.dayFiltersSelectorDayFilters.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dayFiltersSelectorDayFilters.Appearance.Options.UseBackColor = true;
            this.dayFiltersSelectorDayFilters.InnerPadding = new System.Windows.Forms.Padding(0);
            this.dayFiltersSelectorDayFilters.Location = new System.Drawing.Point(42, 66);
            this.dayFiltersSelectorDayFilters.Name = "dayFiltersSelectorDayFilters";
            this.dayFiltersSelectorDayFilters.ScrollBarSmallChange = 25;
            this.dayFiltersSelectorDayFilters.Size = new System.Drawing.Size(604, 358);
            this.dayFiltersSelectorDayFilters.TabIndex = 24;
            this.dayFiltersSelectorDayFilters.TabStop = false;
            // 
            // layoutControlGroupDayFilters
            // 
            this.layoutControlGroupDayFilters.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupDayFilters.GroupBordersVisible = false;
            this.layoutControlGroupDayFilters.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDayFiltersMode,
            this.layoutControlItemDayFilters});
            this.layoutControlGroupDayFilters.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDayFilters.Name = "layoutControlGroupDayFilters";
            this.layoutControlGroupDayFilters.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 10, 0);
            this.layoutControlGroupDayFilters.Size = new System.Drawing.Size(646, 424);
            this.layoutControlGroupDayFilters.TextVisible = false;
            // 
            // layoutControlItemDayFiltersMode
            // 
            this.layoutControlItemDayFiltersMode.Control = this.radioGroupExDayFiltersMode;
            this.layoutControlItemDayFiltersMode.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDayFiltersMode.Name = "layoutControlItemDayFiltersMode";
            this.layoutControlItemDayFiltersMode.Size = new System.Drawing.Size(636, 54);
            this.layoutControlItemDayFiltersMode.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayFiltersMode.TextVisible = false;
            // 
            // layoutControlItemDayFilters
            // 
            this.layoutControlItemDayFilters.Control = this.dayFiltersSelectorDayFilters;
            this.layoutControlItemDayFilters.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItemDayFilters.Name = "layoutControlItemDayFilters";
            this.layoutControlItemDayFilters.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 2, 0);
            this.layoutControlItemDayFilters.Size = new System.Drawing.Size(636, 360);
            this.layoutControlItemDayFilters.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemDayFilters.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayFilters.TextVisible = false;
            // 
            // xtraTabPageEvent
            // 
            this.xtraTabPageEvent.Controls.Add(this.layoutControEvent);
            this.xtraTabPageEvent.Name = "xtraTabPageEvent";
            this.xtraTabPageEvent.Size = new System.Drawing.Size(646, 424);
            this.xtraTabPageEvent.Text = "￼";
            // 
            // layoutControEvent
            // 
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventVisibilityInformative);
            this.layoutControEvent.Controls.Add(this.tableLayoutPanelFlagsSelection);
            this.layoutControEvent.Controls.Add(this.labelControlEventVisibility);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventVisibilityEnter);
            this.layoutControEvent.Controls.Add(this.checkEditExEventSourceType);
            this.layoutControEvent.Controls.Add(this.checkEditExEventLatLng);
            this.layoutControEvent.Controls.Add(this.checkEditExEventSourceIdentifierOrPlace);
            this.layoutControEvent.Controls.Add(this.labelControlEventInfo);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventVisibilityMealEnd);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventVisibilityIn);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventVisibilityMealStart);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventVisibilityLeave);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventVisibilityOut);
            this.layoutControEvent.Controls.Add(this.labelControlEventSource);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventSourceAdministrator);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventSourceStationary);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventSourceMobile);
            this.layoutControEvent.Controls.Add(this.flagsCheckEditEventSourceCreated);
            this.layoutControEvent.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControEvent.Location = new System.Drawing.Point(0, 0);
            this.layoutControEvent.Name = "layoutControEvent";
            this.layoutControEvent.Root = this.layoutControlGroupEvent;
            this.layoutControEvent.Size = new System.Drawing.Size(646, 421);
            this.layoutControEvent.TabIndex = 0;
            // 
            // flagsCheckEditEventVisibilityInformative
            // 
            this.flagsCheckEditEventVisibilityInformative.Checked = false;
            this.flagsCheckEditEventVisibilityInformative.GroupIdentifier = "EventVisibility";
            this.flagsCheckEditEventVisibilityInformative.Icon = null;
            this.flagsCheckEditEventVisibilityInformative.Location = new System.Drawing.Point(324, 123);
            this.flagsCheckEditEventVisibilityInformative.Name = "flagsCheckEditEventVisibilityInformative";
            this.flagsCheckEditEventVisibilityInformative.Size = new System.Drawing.Size(310, 20);
            this.flagsCheckEditEventVisibilityInformative.TabIndex = 28;
            this.flagsCheckEditEventVisibilityInformative.Value = ((long)(0));
            // 
            // tableLayoutPanelFlagsSelection
            // 
            this.tableLayoutPanelFlagsSelection.ColumnCount = 4;
            this.tableLayoutPanelFlagsSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelFlagsSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelFlagsSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelFlagsSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelFlagsSelection.Controls.Add(this.buttonExUncheckAllEventVisibility, 3, 0);
            this.tableLayoutPanelFlagsSelection.Controls.Add(this.buttonExCheckAllEventVisibility, 2, 0);
            this.tableLayoutPanelFlagsSelection.Controls.Add(this.buttonExToggleEventVisibility, 1, 0);
            this.tableLayoutPanelFlagsSelection.Location = new System.Drawing.Point(12, 29);
            this.tableLayoutPanelFlagsSelection.MinimumSize = new System.Drawing.Size(0, 31);
            this.tableLayoutPanelFlagsSelection.Name = "tableLayoutPanelFlagsSelection";
            this.tableLayoutPanelFlagsSelection.RowCount = 1;
            this.tableLayoutPanelFlagsSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFlagsSelection.Size = new System.Drawing.Size(622, 31);
            this.tableLayoutPanelFlagsSelection.TabIndex = 27;
            // 
            // buttonExUncheckAllEventVisibility
            // 
            this.buttonExUncheckAllEventVisibility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExUncheckAllEventVisibility.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_CheckBoxUncheck;
            this.buttonExUncheckAllEventVisibility.ImageToTextIndent = 10;
            this.buttonExUncheckAllEventVisibility.Location = new System.Drawing.Point(468, 3);
            this.buttonExUncheckAllEventVisibility.Name = "buttonExUncheckAllEventVisibility";
            this.buttonExUncheckAllEventVisibility.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExUncheckAllEventVisibility.Size = new System.Drawing.Size(151, 25);
            this.buttonExUncheckAllEventVisibility.TabIndex = 29;
            this.buttonExUncheckAllEventVisibility.Click += new System.EventHandler(this.ButtonExUncheckAllEventVisibility_Click);
            // 
            // buttonExCheckAllEventVisibility
            // 
            this.buttonExCheckAllEventVisibility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExCheckAllEventVisibility.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_CheckBoxCheck;
            this.buttonExCheckAllEventVisibility.ImageToTextIndent = 10;
            this.buttonExCheckAllEventVisibility.Location = new System.Drawing.Point(313, 3);
            this.buttonExCheckAllEventVisibility.Name = "buttonExCheckAllEventVisibility";
            this.buttonExCheckAllEventVisibility.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExCheckAllEventVisibility.Size = new System.Drawing.Size(149, 25);
            this.buttonExCheckAllEventVisibility.TabIndex = 28;
            this.buttonExCheckAllEventVisibility.Click += new System.EventHandler(this.ButtonExCheckAllEventVisibility_Click);
            // 
            // buttonExToggleEventVisibility
            // 
            this.buttonExToggleEventVisibility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExToggleEventVisibility.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_CheckBoxes;
            this.buttonExToggleEventVisibility.ImageToTextIndent = 10;
            this.buttonExToggleEventVisibility.Location = new System.Drawing.Point(158, 3);
            this.buttonExToggleEventVisibility.Name = "buttonExToggleEventVisibility";
            this.buttonExToggleEventVisibility.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExToggleEventVisibility.Size = new System.Drawing.Size(149, 25);
            this.buttonExToggleEventVisibility.TabIndex = 26;
            this.buttonExToggleEventVisibility.Click += new System.EventHandler(this.ButtonExToggleEventVisibility_Click);
            // 
            // labelControlEventVisibility
            // 
            this.labelControlEventVisibility.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlEventVisibility.Location = new System.Drawing.Point(12, 12);
            this.labelControlEventVisibility.Name = "labelControlEventVisibility";
            this.labelControlEventVisibility.Size = new System.Drawing.Size(11, 13);
            this.labelControlEventVisibility.StyleController = this.layoutControEvent;
            this.labelControlEventVisibility.TabIndex = 23;
            this.labelControlEventVisibility.Text = "￼";
            // 
            // flagsCheckEditEventVisibilityEnter
            // 
            this.flagsCheckEditEventVisibilityEnter.Checked = false;
            this.flagsCheckEditEventVisibilityEnter.GroupIdentifier = "EventVisibility";
            this.flagsCheckEditEventVisibilityEnter.Icon = null;
            this.flagsCheckEditEventVisibilityEnter.Location = new System.Drawing.Point(42, 68);
            this.flagsCheckEditEventVisibilityEnter.Name = "flagsCheckEditEventVisibilityEnter";
            this.flagsCheckEditEventVisibilityEnter.Size = new System.Drawing.Size(248, 20);
            this.flagsCheckEditEventVisibilityEnter.TabIndex = 22;
            this.flagsCheckEditEventVisibilityEnter.Value = ((long)(0));
            this.flagsCheckEditEventVisibilityEnter.CheckedChanged += new System.EventHandler(this.FlagsCheckEditEventVisibility_CheckedChanged);
            // 
            // checkEditExEventSourceType
            // 
            this.checkEditExEventSourceType.Location = new System.Drawing.Point(42, 344);
            this.checkEditExEventSourceType.Name = "checkEditExEventSourceType";
            this.checkEditExEventSourceType.Properties.Caption = "";
            this.checkEditExEventSourceType.Size = new System.Drawing.Size(592, 19);
            this.checkEditExEventSourceType.StyleController = this.layoutControEvent;
            this.checkEditExEventSourceType.TabIndex = 17;
            this.checkEditExEventSourceType.Value = false;
            // 
            // checkEditExEventLatLng
            // 
            this.checkEditExEventLatLng.Location = new System.Drawing.Point(42, 390);
            this.checkEditExEventLatLng.Name = "checkEditExEventLatLng";
            this.checkEditExEventLatLng.Properties.Caption = "";
            this.checkEditExEventLatLng.Size = new System.Drawing.Size(592, 19);
            this.checkEditExEventLatLng.StyleController = this.layoutControEvent;
            this.checkEditExEventLatLng.TabIndex = 13;
            this.checkEditExEventLatLng.Value = false;
            // 
            // checkEditExEventSourceIdentifierOrPlace
            // 
            this.checkEditExEventSourceIdentifierOrPlace.Location = new System.Drawing.Point(42, 367);
            this.checkEditExEventSourceIdentifierOrPlace.Name = "checkEditExEventSourceIdentifierOrPlace";
            this.checkEditExEventSourceIdentifierOrPlace.Properties.Caption = "";
            this.checkEditExEventSourceIdentifierOrPlace.Size = new System.Drawing.Size(592, 19);
            this.checkEditExEventSourceIdentifierOrPlace.StyleController = this.layoutControEvent;
            this.checkEditExEventSourceIdentifierOrPlace.TabIndex = 11;
            this.checkEditExEventSourceIdentifierOrPlace.Value = false;
            // 
            // labelControlEventInfo
            // 
            this.labelControlEventInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlEventInfo.Location = new System.Drawing.Point(12, 322);
            this.labelControlEventInfo.Name = "labelControlEventInfo";
            this.labelControlEventInfo.Size = new System.Drawing.Size(11, 13);
            this.labelControlEventInfo.StyleController = this.layoutControEvent;
            this.labelControlEventInfo.TabIndex = 23;
            this.labelControlEventInfo.Text = "￼";
            // 
            // flagsCheckEditEventVisibilityMealEnd
            // 
            this.flagsCheckEditEventVisibilityMealEnd.Checked = false;
            this.flagsCheckEditEventVisibilityMealEnd.GroupIdentifier = "EventVisibility";
            this.flagsCheckEditEventVisibilityMealEnd.Icon = null;
            this.flagsCheckEditEventVisibilityMealEnd.Location = new System.Drawing.Point(324, 90);
            this.flagsCheckEditEventVisibilityMealEnd.Name = "flagsCheckEditEventVisibilityMealEnd";
            this.flagsCheckEditEventVisibilityMealEnd.Size = new System.Drawing.Size(310, 20);
            this.flagsCheckEditEventVisibilityMealEnd.TabIndex = 22;
            this.flagsCheckEditEventVisibilityMealEnd.Value = ((long)(0));
            this.flagsCheckEditEventVisibilityMealEnd.CheckedChanged += new System.EventHandler(this.FlagsCheckEditEventVisibility_CheckedChanged);
            // 
            // flagsCheckEditEventVisibilityIn
            // 
            this.flagsCheckEditEventVisibilityIn.Checked = false;
            this.flagsCheckEditEventVisibilityIn.GroupIdentifier = "EventVisibility";
            this.flagsCheckEditEventVisibilityIn.Icon = null;
            this.flagsCheckEditEventVisibilityIn.Location = new System.Drawing.Point(42, 122);
            this.flagsCheckEditEventVisibilityIn.Name = "flagsCheckEditEventVisibilityIn";
            this.flagsCheckEditEventVisibilityIn.Size = new System.Drawing.Size(248, 22);
            this.flagsCheckEditEventVisibilityIn.TabIndex = 22;
            this.flagsCheckEditEventVisibilityIn.Value = ((long)(0));
            this.flagsCheckEditEventVisibilityIn.CheckedChanged += new System.EventHandler(this.FlagsCheckEditEventVisibility_CheckedChanged);
            // 
            // flagsCheckEditEventVisibilityMealStart
            // 
            this.flagsCheckEditEventVisibilityMealStart.Checked = false;
            this.flagsCheckEditEventVisibilityMealStart.GroupIdentifier = "EventVisibility";
            this.flagsCheckEditEventVisibilityMealStart.Icon = null;
            this.flagsCheckEditEventVisibilityMealStart.Location = new System.Drawing.Point(324, 68);
            this.flagsCheckEditEventVisibilityMealStart.Name = "flagsCheckEditEventVisibilityMealStart";
            this.flagsCheckEditEventVisibilityMealStart.Size = new System.Drawing.Size(310, 20);
            this.flagsCheckEditEventVisibilityMealStart.TabIndex = 22;
            this.flagsCheckEditEventVisibilityMealStart.Value = ((long)(0));
            this.flagsCheckEditEventVisibilityMealStart.CheckedChanged += new System.EventHandler(this.FlagsCheckEditEventVisibility_CheckedChanged);
            // 
            // flagsCheckEditEventVisibilityLeave
            // 
            this.flagsCheckEditEventVisibilityLeave.Checked = false;
            this.flagsCheckEditEventVisibilityLeave.GroupIdentifier = "EventVisibility";
            this.flagsCheckEditEventVisibilityLeave.Icon = null;
            this.flagsCheckEditEventVisibilityLeave.Location = new System.Drawing.Point(42, 90);
            this.flagsCheckEditEventVisibilityLeave.Name = "flagsCheckEditEventVisibilityLeave";
            this.flagsCheckEditEventVisibilityLeave.Size = new System.Drawing.Size(248, 20);
            this.flagsCheckEditEventVisibilityLeave.TabIndex = 22;
            this.flagsCheckEditEventVisibilityLeave.Value = ((long)(0));
            this.flagsCheckEditEventVisibilityLeave.CheckedChanged += new System.EventHandler(this.FlagsCheckEditEventVisibility_CheckedChanged);
            // 
            // flagsCheckEditEventVisibilityOut
            // 
            this.flagsCheckEditEventVisibilityOut.Checked = false;
            this.flagsCheckEditEventVisibilityOut.GroupIdentifier = "EventVisibility";
            this.flagsCheckEditEventVisibilityOut.Icon = null;
            this.flagsCheckEditEventVisibilityOut.Location = new System.Drawing.Point(42, 146);
            this.flagsCheckEditEventVisibilityOut.Name = "flagsCheckEditEventVisibilityOut";
            this.flagsCheckEditEventVisibilityOut.Size = new System.Drawing.Size(592, 20);
            this.flagsCheckEditEventVisibilityOut.TabIndex = 22;
            this.flagsCheckEditEventVisibilityOut.Value = ((long)(0));
            this.flagsCheckEditEventVisibilityOut.CheckedChanged += new System.EventHandler(this.FlagsCheckEditEventVisibility_CheckedChanged);
            // 
            // labelControlEventSource
            // 
            this.labelControlEventSource.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlEventSource.Location = new System.Drawing.Point(12, 189);
            this.labelControlEventSource.Name = "labelControlEventSource";
            this.labelControlEventSource.Size = new System.Drawing.Size(11, 13);
            this.labelControlEventSource.StyleController = this.layoutControEvent;
            this.labelControlEventSource.TabIndex = 23;
            this.labelControlEventSource.Text = "￼";
            // 
            // flagsCheckEditEventSourceAdministrator
            // 
            this.flagsCheckEditEventSourceAdministrator.Checked = false;
            this.flagsCheckEditEventSourceAdministrator.GroupIdentifier = "EventSource";
            this.flagsCheckEditEventSourceAdministrator.Icon = null;
            this.flagsCheckEditEventSourceAdministrator.Location = new System.Drawing.Point(42, 254);
            this.flagsCheckEditEventSourceAdministrator.Name = "flagsCheckEditEventSourceAdministrator";
            this.flagsCheckEditEventSourceAdministrator.Size = new System.Drawing.Size(592, 20);
            this.flagsCheckEditEventSourceAdministrator.TabIndex = 22;
            this.flagsCheckEditEventSourceAdministrator.Value = ((long)(0));
            // 
            // flagsCheckEditEventSourceStationary
            // 
            this.flagsCheckEditEventSourceStationary.Checked = false;
            this.flagsCheckEditEventSourceStationary.GroupIdentifier = "EventSource";
            this.flagsCheckEditEventSourceStationary.Icon = null;
            this.flagsCheckEditEventSourceStationary.Location = new System.Drawing.Point(42, 210);
            this.flagsCheckEditEventSourceStationary.Name = "flagsCheckEditEventSourceStationary";
            this.flagsCheckEditEventSourceStationary.Size = new System.Drawing.Size(592, 20);
            this.flagsCheckEditEventSourceStationary.TabIndex = 22;
            this.flagsCheckEditEventSourceStationary.Value = ((long)(0));
            // 
            // flagsCheckEditEventSourceMobile
            // 
            this.flagsCheckEditEventSourceMobile.Checked = false;
            this.flagsCheckEditEventSourceMobile.GroupIdentifier = "EventSource";
            this.flagsCheckEditEventSourceMobile.Icon = null;
            this.flagsCheckEditEventSourceMobile.Location = new System.Drawing.Point(42, 232);
            this.flagsCheckEditEventSourceMobile.Name = "flagsCheckEditEventSourceMobile";
            this.flagsCheckEditEventSourceMobile.Size = new System.Drawing.Size(19, 21);
            this.flagsCheckEditEventSourceMobile.TabIndex = 22;
            this.flagsCheckEditEventSourceMobile.Value = ((long)(0));
            this.flagsCheckEditEventSourceMobile.CheckedChanged += new System.EventHandler(this.FlagsCheckEditEventSourceMobile_CheckedChanged);
            // 
            // flagsCheckEditEventSourceCreated
            // 
            this.flagsCheckEditEventSourceCreated.Checked = false;
            this.flagsCheckEditEventSourceCreated.GroupIdentifier = "EventSource";
            this.flagsCheckEditEventSourceCreated.Icon = null;
            this.flagsCheckEditEventSourceCreated.Location = new System.Drawing.Point(42, 276);
            this.flagsCheckEditEventSourceCreated.Name = "flagsCheckEditEventSourceCreated";
            this.flagsCheckEditEventSourceCreated.Size = new System.Drawing.Size(19, 21);
            this.flagsCheckEditEventSourceCreated.TabIndex = 22;
            this.flagsCheckEditEventSourceCreated.Value = ((long)(0));
            // 
            // layoutControlGroupEvent
            // 
            this.layoutControlGroupEvent.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupEvent.GroupBordersVisible = false;
            this.layoutControlGroupEvent.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEventSourceIdentifier,
            this.layoutControlItemLatLng,
            this.layoutControlItemEventSourceType,
            this.layoutControlItemEventVisibility,
            this.layoutControlItemEventVisibility1,
            this.layoutControlItemEventVisibilityEnter,
            this.layoutControlItemEventVisibilityIn,
            this.layoutControlItemEventVisibilityLeave,
            this.layoutControlItemEventVisibilityOut,
            this.layoutControlItemEventVisibilityMealStart,
            this.layoutControlItemEventVisibilityMealEnd,
            this.layoutControlItemFlagsSelection,
            this.layoutControlItem1,
            this.layoutControlItemEventVisibility2,
            this.layoutControlItemEventSourceAdministrator,
            this.layoutControlItemEventSourceCreated,
            this.layoutControlItemEventSourceStationary,
            this.layoutControlItemEventSourceMobile});
            this.layoutControlGroupEvent.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupEvent.Name = "Root";
            this.layoutControlGroupEvent.Size = new System.Drawing.Size(646, 421);
            this.layoutControlGroupEvent.TextVisible = false;
            // 
            // layoutControlItemEventSourceIdentifier
            // 
            this.layoutControlItemEventSourceIdentifier.Control = this.checkEditExEventSourceIdentifierOrPlace;
            this.layoutControlItemEventSourceIdentifier.Location = new System.Drawing.Point(0, 355);
            this.layoutControlItemEventSourceIdentifier.Name = "layoutControlItemEventSourceIdentifier";
            this.layoutControlItemEventSourceIdentifier.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemEventSourceIdentifier.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventSourceIdentifier.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventSourceIdentifier.TextVisible = false;
            // 
            // layoutControlItemLatLng
            // 
            this.layoutControlItemLatLng.Control = this.checkEditExEventLatLng;
            this.layoutControlItemLatLng.Location = new System.Drawing.Point(0, 378);
            this.layoutControlItemLatLng.Name = "layoutControlItemLatLng";
            this.layoutControlItemLatLng.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemLatLng.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemLatLng.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLatLng.TextVisible = false;
            // 
            // layoutControlItemEventSourceType
            // 
            this.layoutControlItemEventSourceType.Control = this.checkEditExEventSourceType;
            this.layoutControlItemEventSourceType.Location = new System.Drawing.Point(0, 332);
            this.layoutControlItemEventSourceType.Name = "layoutControlItemEventSourceType";
            this.layoutControlItemEventSourceType.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemEventSourceType.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventSourceType.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventSourceType.TextVisible = false;
            // 
            // layoutControlItemEventVisibility
            // 
            this.layoutControlItemEventVisibility.Control = this.labelControlEventVisibility;
            this.layoutControlItemEventVisibility.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEventVisibility.Name = "layoutControlItemEventVisibility";
            this.layoutControlItemEventVisibility.Size = new System.Drawing.Size(626, 17);
            this.layoutControlItemEventVisibility.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventVisibility.TextVisible = false;
            // 
            // layoutControlItemEventVisibility1
            // 
            this.layoutControlItemEventVisibility1.Control = this.labelControlEventInfo;
            this.layoutControlItemEventVisibility1.Location = new System.Drawing.Point(0, 290);
            this.layoutControlItemEventVisibility1.Name = "layoutControlItemEventVisibility1";
            this.layoutControlItemEventVisibility1.Size = new System.Drawing.Size(626, 42);
            this.layoutControlItemEventVisibility1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 20, 5);
            this.layoutControlItemEventVisibility1.Text = "layoutControlItemEventVisibility";
            this.layoutControlItemEventVisibility1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventVisibility1.TextVisible = false;
            // 
            // layoutControlItemEventVisibilityEnter
            // 
            this.layoutControlItemEventVisibilityEnter.Control = this.flagsCheckEditEventVisibilityEnter;
            this.layoutControlItemEventVisibilityEnter.Location = new System.Drawing.Point(0, 57);
            this.layoutControlItemEventVisibilityEnter.Name = "layoutControlItemEventVisibilityEnter";
            this.layoutControlItemEventVisibilityEnter.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventVisibilityEnter.Size = new System.Drawing.Size(282, 22);
            this.layoutControlItemEventVisibilityEnter.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventVisibilityEnter.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventVisibilityEnter.TextVisible = false;
            // 
            // layoutControlItemEventVisibilityIn
            // 
            this.layoutControlItemEventVisibilityIn.Control = this.flagsCheckEditEventVisibilityIn;
            this.layoutControlItemEventVisibilityIn.Location = new System.Drawing.Point(0, 111);
            this.layoutControlItemEventVisibilityIn.Name = "layoutControlItemEventVisibilityIn";
            this.layoutControlItemEventVisibilityIn.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventVisibilityIn.Size = new System.Drawing.Size(282, 24);
            this.layoutControlItemEventVisibilityIn.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventVisibilityIn.Text = "layoutControlItemEventVisibilityEnter";
            this.layoutControlItemEventVisibilityIn.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventVisibilityIn.TextVisible = false;
            // 
            // layoutControlItemEventVisibilityLeave
            // 
            this.layoutControlItemEventVisibilityLeave.Control = this.flagsCheckEditEventVisibilityLeave;
            this.layoutControlItemEventVisibilityLeave.Location = new System.Drawing.Point(0, 79);
            this.layoutControlItemEventVisibilityLeave.Name = "layoutControlItemEventVisibilityLeave";
            this.layoutControlItemEventVisibilityLeave.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventVisibilityLeave.Size = new System.Drawing.Size(282, 32);
            this.layoutControlItemEventVisibilityLeave.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 10);
            this.layoutControlItemEventVisibilityLeave.Text = "layoutControlItemEventVisibilityEnter";
            this.layoutControlItemEventVisibilityLeave.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventVisibilityLeave.TextVisible = false;
            // 
            // layoutControlItemEventVisibilityOut
            // 
            this.layoutControlItemEventVisibilityOut.Control = this.flagsCheckEditEventVisibilityOut;
            this.layoutControlItemEventVisibilityOut.Location = new System.Drawing.Point(0, 135);
            this.layoutControlItemEventVisibilityOut.Name = "layoutControlItemEventVisibilityOut";
            this.layoutControlItemEventVisibilityOut.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventVisibilityOut.Size = new System.Drawing.Size(626, 22);
            this.layoutControlItemEventVisibilityOut.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventVisibilityOut.Text = "layoutControlItemEventVisibilityEnter";
            this.layoutControlItemEventVisibilityOut.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventVisibilityOut.TextVisible = false;
            // 
            // layoutControlItemEventVisibilityMealStart
            // 
            this.layoutControlItemEventVisibilityMealStart.Control = this.flagsCheckEditEventVisibilityMealStart;
            this.layoutControlItemEventVisibilityMealStart.Location = new System.Drawing.Point(282, 57);
            this.layoutControlItemEventVisibilityMealStart.Name = "layoutControlItemEventVisibilityMealStart";
            this.layoutControlItemEventVisibilityMealStart.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventVisibilityMealStart.Size = new System.Drawing.Size(344, 22);
            this.layoutControlItemEventVisibilityMealStart.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventVisibilityMealStart.Text = "layoutControlItemEventVisibilityEnter";
            this.layoutControlItemEventVisibilityMealStart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventVisibilityMealStart.TextVisible = false;
            // 
            // layoutControlItemEventVisibilityMealEnd
            // 
            this.layoutControlItemEventVisibilityMealEnd.Control = this.flagsCheckEditEventVisibilityMealEnd;
            this.layoutControlItemEventVisibilityMealEnd.Location = new System.Drawing.Point(282, 79);
            this.layoutControlItemEventVisibilityMealEnd.Name = "layoutControlItemEventVisibilityMealEnd";
            this.layoutControlItemEventVisibilityMealEnd.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventVisibilityMealEnd.Size = new System.Drawing.Size(344, 32);
            this.layoutControlItemEventVisibilityMealEnd.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 10);
            this.layoutControlItemEventVisibilityMealEnd.Text = "layoutControlItemEventVisibilityEnter";
            this.layoutControlItemEventVisibilityMealEnd.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventVisibilityMealEnd.TextVisible = false;
            // 
            // layoutControlItemFlagsSelection
            // 
            this.layoutControlItemFlagsSelection.Control = this.tableLayoutPanelFlagsSelection;
            this.layoutControlItemFlagsSelection.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItemFlagsSelection.Name = "layoutControlItemFlagsSelection";
            this.layoutControlItemFlagsSelection.Size = new System.Drawing.Size(626, 40);
            this.layoutControlItemFlagsSelection.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.layoutControlItemFlagsSelection.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFlagsSelection.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.flagsCheckEditEventVisibilityInformative;
            this.layoutControlItem1.Location = new System.Drawing.Point(282, 111);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(344, 24);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemEventVisibility2
            // 
            this.layoutControlItemEventVisibility2.Control = this.labelControlEventSource;
            this.layoutControlItemEventVisibility2.Location = new System.Drawing.Point(0, 157);
            this.layoutControlItemEventVisibility2.Name = "layoutControlItemEventVisibility2";
            this.layoutControlItemEventVisibility2.Size = new System.Drawing.Size(626, 42);
            this.layoutControlItemEventVisibility2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 20, 5);
            this.layoutControlItemEventVisibility2.Text = "layoutControlItemEventVisibility";
            this.layoutControlItemEventVisibility2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventVisibility2.TextVisible = false;
            // 
            // layoutControlItemEventSourceAdministrator
            // 
            this.layoutControlItemEventSourceAdministrator.Control = this.flagsCheckEditEventSourceAdministrator;
            this.layoutControlItemEventSourceAdministrator.Location = new System.Drawing.Point(0, 243);
            this.layoutControlItemEventSourceAdministrator.Name = "layoutControlItemEventSourceAdministrator";
            this.layoutControlItemEventSourceAdministrator.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventSourceAdministrator.Size = new System.Drawing.Size(626, 22);
            this.layoutControlItemEventSourceAdministrator.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventSourceAdministrator.Text = "layoutControlItemEventVisibilityEnter";
            this.layoutControlItemEventSourceAdministrator.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventSourceAdministrator.TextVisible = false;
            // 
            // layoutControlItemEventSourceStationary
            // 
            this.layoutControlItemEventSourceStationary.Control = this.flagsCheckEditEventSourceStationary;
            this.layoutControlItemEventSourceStationary.Location = new System.Drawing.Point(0, 199);
            this.layoutControlItemEventSourceStationary.Name = "layoutControlItemEventSourceStationary";
            this.layoutControlItemEventSourceStationary.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventSourceStationary.Size = new System.Drawing.Size(626, 22);
            this.layoutControlItemEventSourceStationary.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventSourceStationary.Text = "layoutControlItemEventVisibilityEnter";
            this.layoutControlItemEventSourceStationary.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventSourceStationary.TextVisible = false;
            // 
            // layoutControlItemEventSourceMobile
            // 
            this.layoutControlItemEventSourceMobile.Control = this.flagsCheckEditEventSourceMobile;
            this.layoutControlItemEventSourceMobile.Location = new System.Drawing.Point(0, 221);
            this.layoutControlItemEventSourceMobile.Name = "layoutControlItemEventSourceMobile";
            this.layoutControlItemEventSourceMobile.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventSourceMobile.Size = new System.Drawing.Size(626, 22);
            this.layoutControlItemEventSourceMobile.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventSourceMobile.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventSourceMobile.TextVisible = false;
            // 
            // layoutControlItemEventSourceCreated
            // 
            this.layoutControlItemEventSourceCreated.Control = this.flagsCheckEditEventSourceCreated;
            this.layoutControlItemEventSourceCreated.Location = new System.Drawing.Point(0, 265);
            this.layoutControlItemEventSourceCreated.Name = "layoutControlItemEventSourceCreated";
            this.layoutControlItemEventSourceCreated.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItemEventSourceCreated.Size = new System.Drawing.Size(626, 25);
            this.layoutControlItemEventSourceCreated.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemEventSourceCreated.Text = "layoutControlItemEventVisibilityEnter";
            this.layoutControlItemEventSourceCreated.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEventSourceCreated.TextVisible = false;
            // 
            // xtraTabPageDay
            // 
            this.xtraTabPageDay.Controls.Add(this.layoutControlDay);
            this.xtraTabPageDay.Name = "xtraTabPageDay";
            this.xtraTabPageDay.Size = new System.Drawing.Size(646, 424);
            this.xtraTabPageDay.Text = "￼";
            // 
            // layoutControlDay
            // 
            this.layoutControlDay.Controls.Add(this.dayFieldSelectorDayFields);
            this.layoutControlDay.Controls.Add(this.checkEditExExcludeUnattendedRestDays);
            this.layoutControlDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlDay.Location = new System.Drawing.Point(0, 0);
            this.layoutControlDay.Name = "layoutControlDay";
            this.layoutControlDay.Root = this.layoutControlGroupDay;
            this.layoutControlDay.Size = new System.Drawing.Size(646, 424);
            this.layoutControlDay.TabIndex = 0;
            // 
            // dayFieldSelectorDayFields
            // 
            this.dayFieldSelectorDayFields.BackColor = System.Drawing.Color.Transparent;
            this.dayFieldSelectorDayFields.Location = new System.Drawing.Point(12, 12);
            this.dayFieldSelectorDayFields.Name = "dayFieldSelectorDayFields";
            this.dayFieldSelectorDayFields.Size = new System.Drawing.Size(622, 367);
            this.dayFieldSelectorDayFields.TabIndex = 4;
            this.dayFieldSelectorDayFields.Value = new IxdaTor.TimeAndAttendance.Core.ReportFieldSettings[0];
            this.dayFieldSelectorDayFields.ValueChanged += new System.EventHandler(this.FieldSelector_ValueChanged);
            // 
            // checkEditExExcludeUnattendedRestDays
            // 
            this.checkEditExExcludeUnattendedRestDays.Location = new System.Drawing.Point(12, 393);
            this.checkEditExExcludeUnattendedRestDays.Name = "checkEditExExcludeUnattendedRestDays";
            this.checkEditExExcludeUnattendedRestDays.Properties.Caption = "";
            this.checkEditExExcludeUnattendedRestDays.Size = new System.Drawing.Size(622, 19);
            this.checkEditExExcludeUnattendedRestDays.StyleController = this.layoutControlDay;
            this.checkEditExExcludeUnattendedRestDays.TabIndex = 10;
            this.checkEditExExcludeUnattendedRestDays.Value = false;
            // 
            // layoutControlGroupDay
            // 
            this.layoutControlGroupDay.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupDay.GroupBordersVisible = false;
            this.layoutControlGroupDay.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDayFields,
            this.layoutControlItemExcludeUnattendedRestDays});
            this.layoutControlGroupDay.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDay.Name = "layoutControlGroupDay";
            this.layoutControlGroupDay.Size = new System.Drawing.Size(646, 424);
            this.layoutControlGroupDay.TextVisible = false;
            // 
            // layoutControlItemDayFields
            // 
            this.layoutControlItemDayFields.Control = this.dayFieldSelectorDayFields;
            this.layoutControlItemDayFields.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDayFields.Name = "layoutControlItemDayFields";
            this.layoutControlItemDayFields.Size = new System.Drawing.Size(626, 381);
            this.layoutControlItemDayFields.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemDayFields.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayFields.TextVisible = false;
            // 
            // layoutControlItemExcludeUnattendedRestDays
            // 
            this.layoutControlItemExcludeUnattendedRestDays.Control = this.checkEditExExcludeUnattendedRestDays;
            this.layoutControlItemExcludeUnattendedRestDays.Location = new System.Drawing.Point(0, 381);
            this.layoutControlItemExcludeUnattendedRestDays.Name = "layoutControlItemExcludeUnattendedRestDays";
            this.layoutControlItemExcludeUnattendedRestDays.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemExcludeUnattendedRestDays.Text = "layoutControlItemMergeTotalFieldsIntoDayFields";
            this.layoutControlItemExcludeUnattendedRestDays.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemExcludeUnattendedRestDays.TextVisible = false;
            // 
            // xtraTabPageTotal
            // 
            this.xtraTabPageTotal.Controls.Add(this.layoutControlTotal);
            this.xtraTabPageTotal.Name = "xtraTabPageTotal";
            this.xtraTabPageTotal.Size = new System.Drawing.Size(646, 424);
            this.xtraTabPageTotal.Text = "￼";
            // 
            // layoutControlTotal
            // 
            this.layoutControlTotal.Controls.Add(this.checkEditExMergeTotalFieldsIntoDayFields);
            this.layoutControlTotal.Controls.Add(this.totalFieldSelectorTotalFields);
            this.layoutControlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlTotal.Location = new System.Drawing.Point(0, 0);
            this.layoutControlTotal.Name = "layoutControlTotal";
            this.layoutControlTotal.Root = this.layoutControlGroupTotal;
            this.layoutControlTotal.Size = new System.Drawing.Size(646, 424);
            this.layoutControlTotal.TabIndex = 0;
            this.layoutControlTotal.Text = "layoutControl1";
            // 
            // checkEditExMergeTotalFieldsIntoDayFields
            // 
            this.checkEditExMergeTotalFieldsIntoDayFields.Location = new System.Drawing.Point(12, 393);
            this.checkEditExMergeTotalFieldsIntoDayFields.Name = "checkEditExMergeTotalFieldsIntoDayFields";
            this.checkEditExMergeTotalFieldsIntoDayFields.Properties.Caption = "";
            this.checkEditExMergeTotalFieldsIntoDayFields.Size = new System.Drawing.Size(622, 19);
            this.checkEditExMergeTotalFieldsIntoDayFields.StyleController = this.layoutControlTotal;
            this.checkEditExMergeTotalFieldsIntoDayFields.TabIndex = 10;
            this.checkEditExMergeTotalFieldsIntoDayFields.Value = false;
            // 
            // totalFieldSelectorTotalFields
            // 
            this.totalFieldSelectorTotalFields.BackColor = System.Drawing.Color.Transparent;
            this.totalFieldSelectorTotalFields.Location = new System.Drawing.Point(12, 12);
            this.totalFieldSelectorTotalFields.Name = "totalFieldSelectorTotalFields";
            this.totalFieldSelectorTotalFields.Size = new System.Drawing.Size(622, 367);
            this.totalFieldSelectorTotalFields.TabIndex = 4;
            this.totalFieldSelectorTotalFields.Value = new IxdaTor.TimeAndAttendance.Core.ReportFieldSettings[0];
            this.totalFieldSelectorTotalFields.ValueChanged += new System.EventHandler(this.FieldSelector_ValueChanged);
            // 
            // layoutControlGroupTotal
            // 
            this.layoutControlGroupTotal.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupTotal.GroupBordersVisible = false;
            this.layoutControlGroupTotal.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTotalFields,
            this.layoutControlItemMergeTotalFieldsIntoDayFields});
            this.layoutControlGroupTotal.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTotal.Name = "Root";
            this.layoutControlGroupTotal.Size = new System.Drawing.Size(646, 424);
            this.layoutControlGroupTotal.TextVisible = false;
            // 
            // layoutControlItemTotalFields
            // 
            this.layoutControlItemTotalFields.Control = this.totalFieldSelectorTotalFields;
            this.layoutControlItemTotalFields.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemTotalFields.Name = "layoutControlItemTotalFields";
            this.layoutControlItemTotalFields.Size = new System.Drawing.Size(626, 381);
            this.layoutControlItemTotalFields.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemTotalFields.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTotalFields.TextVisible = false;
            // 
            // layoutControlItemMergeTotalFieldsIntoDayFields
            // 
            this.layoutControlItemMergeTotalFieldsIntoDayFields.Control = this.checkEditExMergeTotalFieldsIntoDayFields;
            this.layoutControlItemMergeTotalFieldsIntoDayFields.Location = new System.Drawing.Point(0, 381);
            this.layoutControlItemMergeTotalFieldsIntoDayFields.Name = "layoutControlItemMergeTotalFieldsIntoDayFields";
            this.layoutControlItemMergeTotalFieldsIntoDayFields.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemMergeTotalFieldsIntoDayFields.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMergeTotalFieldsIntoDayFields.TextVisible = false;
            // 
            // layoutControlItemMain
            // 
            this.layoutControlItemMain.Control = this.tabExEvent;
            this.layoutControlItemMain.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItemMain.Name = "layoutControlItemMain";
            this.layoutControlItemMain.Size = new System.Drawing.Size(656, 456);
            this.layoutControlItemMain.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMain.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(15, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(511, 22);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // Spreadsheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Spreadsheet";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabExEvent)).EndInit();
            this.tabExEvent.ResumeLayout(false);
            this.xtraTabPageFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFormat)).EndInit();
            this.layoutControlFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExGeolocationHyperlinks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExClearValueZeroCells.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExOrientation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExTimeFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExTimeSpanFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExBooleanFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrientation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDateFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSampleTitleDateFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSampleTitleTimeFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeSpanFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSampleTitleTimeSpanFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClearValueZeroCells)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGeolocationHyperlinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBooleanFormat)).EndInit();
            this.xtraTabPageHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlHeader)).EndInit();
            this.layoutControlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFreeText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCompanyShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSorter5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSpreadsheetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExCustomField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSorter5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompanyShortName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSpreadsheetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFreeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemReportInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployeeInfo)).EndInit();
            this.xtraTabPageDayFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDayFilters)).EndInit();
            this.layoutControlDayFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExDayFiltersMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDayFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFiltersMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFilters)).EndInit();
            this.xtraTabPageEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControEvent)).EndInit();
            this.layoutControEvent.ResumeLayout(false);
            this.tableLayoutPanelFlagsSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExEventSourceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExEventLatLng.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExEventSourceIdentifierOrPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceIdentifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLatLng)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibility)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibility1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityEnter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityLeave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityMealStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibilityMealEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFlagsSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventVisibility2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceAdministrator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceStationary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventSourceCreated)).EndInit();
            this.xtraTabPageDay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDay)).EndInit();
            this.layoutControlDay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExExcludeUnattendedRestDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExcludeUnattendedRestDays)).EndInit();
            this.xtraTabPageTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTotal)).EndInit();
            this.layoutControlTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExMergeTotalFieldsIntoDayFields.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTotalFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMergeTotalFieldsIntoDayFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

		}
    }
}

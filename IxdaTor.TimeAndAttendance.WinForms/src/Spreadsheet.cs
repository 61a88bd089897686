/*
 * Provides the editor form for a DbSpreadsheet record, a spreadsheet report's settings:
 * orientation, date, time and boolean formats, header fields, event visibility and source filters,
 * day filters, and day and period total fields. The constructor fills the radio groups and combo
 * boxes, then maps a new DbSpreadsheet onto the controls so they start with that record's values.
 * Localize sets the captions, taking sorter and custom-field captions from workspace settings.
 * RefreshEnableds enables or disables controls based on orientation, event visibility flags and
 * the chosen day and total fields; the change handlers call it, and OnLoad calls it once because
 * it does nothing before the window handle exists. Report validation errors are shown to the user
 * as alert boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraLayout;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms {

  public partial class Spreadsheet : DataForm, IValidationErrorAware<ReportValidationErrorReason>  {

    /// <summary>
    /// Container for designer-created components; Dispose releases it when the form is disposed.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private CheckEditEx checkEditExBranch;
    private CheckEditEx checkEditExCustomField1;
    private CheckEditEx checkEditExCustomField2;
    private CheckEditEx checkEditExCustomField3;
    private CheckEditEx checkEditExCustomField4;
    private CheckEditEx checkEditExCustomField5;
    private CheckEditEx checkEditExPeriod;
    private CheckEditEx checkEditExSorter1;
    private CheckEditEx checkEditExSorter2;
    private CheckEditEx checkEditExSorter3;
    private CheckEditEx checkEditExSorter4;
    private CheckEditEx checkEditExSorter5;
    private CheckEditEx checkEditExSpreadsheetName;
    private DevExpress.XtraEditors.LabelControl labelControlSampleDateFormat;
    private DevExpress.XtraEditors.LabelControl labelControlSampleTimeFormat;
    private DevExpress.XtraEditors.LabelControl labelControlSampleTimeSpanFormat;
    private DevExpress.XtraEditors.TextEdit textEditFreeText;
    private DevExpress.XtraEditors.TextEdit textEditName;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemFormat;
    private DevExpress.XtraLayout.LayoutControl layoutControlFormat;
    private DevExpress.XtraLayout.LayoutControl layoutControlHeader;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFormat;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHeader;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBranch;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCompanyShortName;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomField5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFreeText;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDateFormat;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMain;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrientation;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPeriod;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSampleTitleDateFormat;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSampleTitleTimeFormat;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSampleTitleTimeSpanFormat;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSorter5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSpreadsheetName;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeFormat;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeSpanFormat;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageFormat;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageHeader;
    private CheckEditEx checkEditExCompanyShortName;
    private ComboBoxEx comboBoxExDateFormat;
    private ComboBoxEx comboBoxExTimeFormat;
    private ComboBoxEx comboBoxExTimeSpanFormat;
    private RadioGroupEx radioGroupExOrientation;
    private TabEx tabExEvent;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageEvent;
    private DevExpress.XtraLayout.LayoutControl layoutControEvent;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEvent;
    private CheckEditEx checkEditExEventSourceIdentifierOrPlace;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventSourceIdentifier;
    private CheckEditEx checkEditExEventSourceType;
    private CheckEditEx checkEditExEventLatLng;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLatLng;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventSourceType;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageDayFilters;
    private DevExpress.XtraEditors.LabelControl labelControlReportInfo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReportInfo;
    private DevExpress.XtraEditors.LabelControl labelControlEmployeeInfo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEmployeeInfo;
    private DevExpress.XtraEditors.LabelControl labelControlEventVisibility;
    /// <summary>
    /// Besides its own flag, this edit stands for the whole visibility group: RefreshEnableds reads
    /// the group's combined value and enables its related edits through it.
    /// </summary>
    private FlagsCheckEdit flagsCheckEditEventVisibilityEnter;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventVisibilityEnter;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventVisibility;
    private DevExpress.XtraEditors.LabelControl labelControlEventInfo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventVisibility1;
    private FlagsCheckEdit flagsCheckEditEventVisibilityMealEnd;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventVisibilityMealEnd;
    private FlagsCheckEdit flagsCheckEditEventVisibilityIn;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventVisibilityIn;
    private FlagsCheckEdit flagsCheckEditEventVisibilityMealStart;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventVisibilityMealStart;
    private FlagsCheckEdit flagsCheckEditEventVisibilityLeave;
    private FlagsCheckEdit flagsCheckEditEventVisibilityOut;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventVisibilityLeave;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventVisibilityOut;
    private DevExpress.XtraLayout.LayoutControl layoutControlDayFilters;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDayFilters;
    private RadioGroupEx radioGroupExDayFiltersMode;
    /// <summary>
    /// Editable only while the day filters mode is IncludeSome; see
    /// RadioGroupExDayFiltersMode_SelectedIndexChanged.
    /// </summary>
    private DayFiltersSelector dayFiltersSelectorDayFilters;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDayFiltersMode;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDayFilters;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageDay;
    private DevExpress.XtraLayout.LayoutControl layoutControlDay;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDay;
    /// <summary>
    /// Whether this selector has any value decides whether the rest-day exclusion and merge options
    /// are enabled.
    /// </summary>
    private DayFieldSelector dayFieldSelectorDayFields;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDayFields;
    private CheckEditEx checkEditExClearValueZeroCells;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClearValueZeroCells;
    private CheckEditEx checkEditExGeolocationHyperlinks;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGeolocationHyperlinks;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageTotal;
    private DevExpress.XtraLayout.LayoutControl layoutControlTotal;
    /// <summary>
    /// Together with the day field selector, decides whether the merge-into-day-fields option is
    /// enabled.
    /// </summary>
    private TotalFieldSelector totalFieldSelectorTotalFields;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTotal;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTotalFields;
    private ComboBoxEx comboBoxExBooleanFormat;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBooleanFormat;
    private CheckEditEx checkEditExMergeTotalFieldsIntoDayFields;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMergeTotalFieldsIntoDayFields;
    private CheckEditEx checkEditExExcludeUnattendedRestDays;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExcludeUnattendedRestDays;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFlagsSelection;
    private ButtonEx buttonExToggleEventVisibility;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFlagsSelection;
    private ButtonEx buttonExUncheckAllEventVisibility;
    private ButtonEx buttonExCheckAllEventVisibility;
    private FlagsCheckEdit flagsCheckEditEventVisibilityInformative;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.LabelControl labelControlEventSource;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventVisibility2;
    private FlagsCheckEdit flagsCheckEditEventSourceAdministrator;
    private FlagsCheckEdit flagsCheckEditEventSourceStationary;
    private FlagsCheckEdit flagsCheckEditEventSourceMobile;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventSourceAdministrator;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventSourceStationary;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventSourceMobile;
    private FlagsCheckEdit flagsCheckEditEventSourceCreated;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventSourceCreated;

    /// <summary>
    /// Order matters: items must exist in the radio groups and combos before SetDefaultValues maps
    /// record values onto them, and the icon is set in between.
    /// </summary>
    public Spreadsheet() {
      InitializeComponent();
      //
      radioGroupExOrientation.AddValueRange(new[] { SpreadsheetOrientation.Horizontal, SpreadsheetOrientation.Vertical });
      // Only these two modes are offered; RadioGroupExDayFiltersMode_SelectedIndexChanged compares
      // the selection against IncludeSome.
      radioGroupExDayFiltersMode.AddValueRange(new[] { ReportDayFiltersMode.IncludeAll, ReportDayFiltersMode.IncludeSome });
      // Each format item shows its spreadsheet number format; the label beside it shows a sample.
      Func<Enum, String> numberFormat = o => ((TimeFormatsInfo) (TimeFormats) o).GetSpreadsheetNumberFormat();
      // Each TimeFormats value is converted to TimeFormatsInfo to get its display text, so the
      // list shows the number format the spreadsheet cell will use.
      comboBoxExDateFormat.AddItems(new[] {
        TimeFormats.Date | TimeFormats.Abbreviated | TimeFormats.DayOfWeek, TimeFormats.ShortDateSlashMX, TimeFormats.ShortDateSlashUS,
        TimeFormats.ShortDateHypenMX, TimeFormats.ShortDateHypenUS, TimeFormats.SortableDateHypen, TimeFormats.LongDateMX, TimeFormats.LongDateUS
      }, numberFormat);
      comboBoxExTimeFormat.AddItems(new[] { TimeFormats.Time | TimeFormats.Long | TimeFormats.TimeZone, TimeFormats.Time, TimeFormats.LongTimeWeekDay }, numberFormat);
      comboBoxExTimeSpanFormat.AddItems(new[] { TimeFormats.Number | TimeFormats.Hours | TimeFormats.Minutes, TimeFormats.HoursPrecededByDays }, numberFormat);
      // Boolean formats have no TimeFormats equivalent, so their text is built here: YesNo shows
      // the localized yes and no words, OneZero shows "1 / 0", and any other value, including
      // Default, shows Boolean.TrueString and Boolean.FalseString.
      comboBoxExBooleanFormat.AddItems(new[] { SpreadsheetBooleanFormat.Default, SpreadsheetBooleanFormat.OneZero, SpreadsheetBooleanFormat.YesNo },
        o => Equals(o, SpreadsheetBooleanFormat.YesNo) ? CommonStrings.Yes + " / " + CommonStrings.No : Equals(o, SpreadsheetBooleanFormat.OneZero) ? "1 / 0" : Boolean.TrueString + " / " + Boolean.FalseString);
      //
      SetIcon(Bitmap16x16.TableExcel);
      // Runs last, so the combos and radio groups already hold their items when the new record's
      // values are mapped onto them.
      SetDefaultValues();
    }

    /// <summary>
    /// Receives a validation error for this report and shows an alert whose text depends on the
    /// reason; a null error throws ArgumentNullException.
    /// </summary>
    public void ValidationErrorOccurred(ValidationError validationError) {
      if(validationError == null) {
        throw new ArgumentNullException(nameof(validationError));
      }
      //
      String message;
      // Object.Equals compares by value, so this matches when Reason holds the same enum value
      // even though it is not typed as the enum here.
      if(Object.Equals(validationError.Reason, ReportValidationErrorReason.EmptyDayFilters)) {
        message = Local.GetString("Debe incluirse al menos un tipo de día.");
      } else if(Object.Equals(validationError.Reason, ReportValidationErrorReason.EmptyReport)) {
        message = Local.GetString("El reporte no contiene datos para mostrar.");
      } else {
        // Any reason other than the two handled above gets a generic localized message.
        message = Local.GetString("Error.");
      }
      // The alert is owned by whichever form contains this control, found with FindForm.
      MsgBox.Alert(this.FindForm(), message);
    }

    /// <summary>
    /// Tells the base DataForm which persistent type this editor works on.
    /// </summary>
    protected override Type GetEditObjectType() {
      return typeof(DbSpreadsheet);
    }

    /// <summary>
    /// Runs after the base localization and sets the caption of each tab, label, check edit and
    /// radio item shown on this form.
    /// </summary>
    protected override void Localize() {
      base.Localize();
      //
      Text = Local.GetString("Hoja de asistencia");
      //
      layoutControlItemName.Text = Local.GetString("Nombre");
      //
      xtraTabPageFormat.Text = Local.GetString("Formato");
      //
      layoutControlItemOrientation.Text = Local.GetString("Orientación");
      //
      radioGroupExOrientation[SpreadsheetOrientation.Horizontal].Description = Local.GetString("Horizontal: una fila por trabajador");
      radioGroupExOrientation[SpreadsheetOrientation.Vertical].Description = Local.GetString("Vertical: una fila por registro, total del día, o total general");
      //
      layoutControlItemDateFormat.Text = Local.GetString("Formato de fecha");
      //
      layoutControlItemTimeFormat.Text = Local.GetString("Formato de hora");
      //
      layoutControlItemTimeSpanFormat.Text = Local.GetString("Formato de tiempo");
      //
      layoutControlItemBooleanFormat.Text = Local.GetString("Formato de valor lógico");
      //
      layoutControlItemSampleTitleDateFormat.Text = Local.GetString("Ejemplo");
      // All three sample captions reuse the date sample's text, so translating that one string
      // updates all three.
      layoutControlItemSampleTitleTimeFormat.Text = layoutControlItemSampleTitleDateFormat.Text;
      layoutControlItemSampleTitleTimeSpanFormat.Text = layoutControlItemSampleTitleDateFormat.Text;
      //
      checkEditExClearValueZeroCells.Text = Local.GetString("Despejar celdas con valor nulo");
      checkEditExGeolocationHyperlinks.Text = Local.GetString("Incluir hipervínculos a mapas en internet");
      //
      xtraTabPageHeader.Text = Local.GetString("Encabezado");
      //
      labelControlReportInfo.Text = Local.GetString("Hoja de asistencia");
      //
      checkEditExSpreadsheetName.Text = Local.GetString("Nombre del reporte");
      //
      checkEditExPeriod.Text = Local.GetString("Periodo del reporte");
      //
      layoutControlItemFreeText.Text = Local.GetString("Descripción");
      //
      labelControlEmployeeInfo.Text = Local.GetString("Empleado");
      //
      checkEditExBranch.Text = Local.GetString("Sucursal");
      //
      checkEditExCompanyShortName.Text = Local.GetString("Nombre corto de la empresa");
      //
      for(Int32 i = 1; i <= 5; i++) {
        // Sorter captions come from the workspace settings for indexes 1 to 5, matching the five
        // sorter check edits, rather than from fixed strings.
        CheckEditExSorter(i).Text = Ws.Settings.SorterName(i);
      }
      for(Int32 i = 1; i <= 5; i++) {
        // Custom field captions also come from workspace settings; CheckEditExCustomField finds
        // the edit for each index by name.
        CheckEditExCustomField(i).Text = Ws.Settings.CustomFieldName(i);
      }
      //
      xtraTabPageEvent.Text = Local.GetString("Registros");
      //
      labelControlEventVisibility.Text = Local.GetString("Visibilidad");
      buttonExCheckAllEventVisibility.Text = Local.GetString("Seleccionar todos");
      buttonExToggleEventVisibility.Text = Local.GetString("Invertir selección");
      buttonExUncheckAllEventVisibility.Text = Local.GetString("Remover selección");
      flagsCheckEditEventVisibilityEnter.Text = Local.GetString("Entrada a trabajo");
      flagsCheckEditEventVisibilityIn.Text = Local.GetString("Otras entradas");
      flagsCheckEditEventVisibilityInformative.Text = Local.GetString("Registros informativos");
      flagsCheckEditEventVisibilityLeave.Text = Local.GetString("Salida de trabajo");
      flagsCheckEditEventVisibilityMealEnd.Text = Local.GetString("Regreso de comida");
      flagsCheckEditEventVisibilityMealStart.Text = Local.GetString("Salida a comer");
      flagsCheckEditEventVisibilityOut.Text = Local.GetString("Otras salidas");
      //
      labelControlEventSource.Text = Local.GetString("Tipos de origen");
      //
      flagsCheckEditEventSourceAdministrator.Text = Local.GetString("Registros creados o editados por un usuario administrador");
      //
      flagsCheckEditEventSourceCreated.Text = Local.GetString("Registros generados automáticamente");
      //
      flagsCheckEditEventSourceMobile.Text = Local.GetString("Registros realizados por el empleado en un dispositivo móvil");
      //
      flagsCheckEditEventSourceStationary.Text = Local.GetString("Registros realizados por el empleado en un equipo o software reloj checador");
      //
      labelControlEventInfo.Text = Local.GetString("Descripción");
      //
      checkEditExEventLatLng.Text = Local.GetString("Latitud y longitud");
      //
      checkEditExEventSourceIdentifierOrPlace.Text = Local.GetString("Origen");
      //
      checkEditExEventSourceType.Text = Local.GetString("Tipo de origen");
      //
      xtraTabPageDayFilters.Text = Local.GetString("Filtros");
      //
      radioGroupExDayFiltersMode[ReportDayFiltersMode.IncludeAll].Description = Local.GetString("Incluir todos los días");
      radioGroupExDayFiltersMode[ReportDayFiltersMode.IncludeSome].Description = Local.GetString("Incluir días específicos");
      //
      xtraTabPageDay.Text = Local.GetString("Información del día");
      //
      checkEditExExcludeUnattendedRestDays.Text = Local.GetString("Excluir días de descanso no asistidos");
      //
      xtraTabPageTotal.Text = Local.GetString("Total del periodo");
      //
      checkEditExMergeTotalFieldsIntoDayFields.Text = Local.GetString("Combinar campos del periodo con campos del día");
    }

    /// <summary>
    /// After the base load, re-sizes the top-docked layouts and runs RefreshEnableds, which was
    /// skipped earlier because the handle did not exist yet.
    /// </summary>
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      //
      foreach(var o in this.GetAllControls().OfType<LayoutControl>().Where(o => o.Parent is DevExpress.XtraTab.XtraTabPage && o.Dock == DockStyle.Top)) {
        // Turning AutoSize off and back on makes each of these layouts size itself again now that
        // the form has loaded.
        o.AutoSize = false;
        o.AutoSize = true;
      }
      //
      RefreshEnableds();
    }

    /// <summary>
    /// The seven visibility edits that the select-all, toggle and clear buttons act on; a new array
    /// is built on each read.
    /// </summary>
    private IEnumerable<FlagsCheckEdit> EventVisibilityFlagsCheckEdits {
      get {
        return new[] {
          flagsCheckEditEventVisibilityEnter,
          flagsCheckEditEventVisibilityIn,
          flagsCheckEditEventVisibilityInformative,
          flagsCheckEditEventVisibilityLeave,
          flagsCheckEditEventVisibilityMealEnd,
          flagsCheckEditEventVisibilityMealStart,
          flagsCheckEditEventVisibilityOut,
        };
      }
    }

    private void ButtonExCheckAllEventVisibility_Click(Object sender, EventArgs e) {
      // Checks every visibility edit; a change to Checked may in turn lead to RefreshEnableds
      // through the edits' change handler.
      EventVisibilityFlagsCheckEdits.ForEach(o => o.Checked = true);
    }

    private void ButtonExToggleEventVisibility_Click(Object sender, EventArgs e) {
      // Inverts each edit separately, so a mixed selection becomes its complement rather than all
      // on or all off.
      EventVisibilityFlagsCheckEdits.ForEach(o => o.Checked = !o.Checked);
    }

    private void ButtonExUncheckAllEventVisibility_Click(Object sender, EventArgs e) {
      EventVisibilityFlagsCheckEdits.ForEach(o => o.Checked = false);
    }

    /// <summary>
    /// Looks up the custom field check edit by name: TrimEndDigits is applied to the first edit's
    /// name and the index is appended. If that gives checkEditExCustomField, index 3 matches
    /// checkEditExCustomField3; Single throws when no control or more than one control matches.
    /// </summary>
    private CheckEditEx CheckEditExCustomField(Int32 index) {
      return this.GetAllControls<CheckEditEx>().Single(o => o.Name == checkEditExCustomField1.Name.TrimEndDigits() + index);
    }

    /// <summary>
    /// Same name-based lookup as CheckEditExCustomField, built on the first sorter edit's name;
    /// valid for indexes 1 to 5.
    /// </summary>
    private CheckEditEx CheckEditExSorter(Int32 index) {
      return this.GetAllControls<CheckEditEx>().Single(o => o.Name == checkEditExSorter1.Name.TrimEndDigits() + index);
    }

    private void ComboBoxExDateFormat_EditValueChanged(Object sender, EventArgs e) {
      // The selected value is cast to TimeFormats and converted to TimeFormatsInfo, whose
      // GetSample text fills the sample label next to the combo.
      labelControlSampleDateFormat.Text = ((TimeFormatsInfo) (TimeFormats) comboBoxExDateFormat.Value).GetSample();
    }

    private void ComboBoxExTimeFormat_EditValueChanged(Object sender, EventArgs e) {
      labelControlSampleTimeFormat.Text = ((TimeFormatsInfo) (TimeFormats) comboBoxExTimeFormat.Value).GetSample();
    }

    private void ComboBoxExTimeSpanFormat_EditValueChanged(Object sender, EventArgs e) {
      // The time span combo holds TimeFormats values too, so the same conversion gives its sample.
      labelControlSampleTimeSpanFormat.Text = ((TimeFormatsInfo) (TimeFormats) comboBoxExTimeSpanFormat.Value).GetSample();
    }

    /// <summary>
    /// Handles value changes in the field selectors; the enabled state of the rest-day and merge
    /// options depends on them.
    /// </summary>
    private void FieldSelector_ValueChanged(Object sender, EventArgs e) {
      RefreshEnableds();
    }

    /// <summary>
    /// The latitude and longitude option depends on the mobile source flag, so enabled states are
    /// recomputed.
    /// </summary>
    private void FlagsCheckEditEventSourceMobile_CheckedChanged(Object sender, EventArgs e) {
      RefreshEnableds();
    }

    private void FlagsCheckEditEventVisibility_CheckedChanged(Object sender, EventArgs e) {
      RefreshEnableds();
    }

    private void RadioGroupExDayFiltersMode_SelectedIndexChanged(Object sender, EventArgs e) {
      // The day filters selector can be edited only in IncludeSome mode. This is not part of
      // RefreshEnableds, so it changes only when this radio group's selection changes.
      dayFiltersSelectorDayFilters.Enabled = (ReportDayFiltersMode) radioGroupExDayFiltersMode.EditValue == ReportDayFiltersMode.IncludeSome;
    }

    private void RadioGroupExOrientation_EditValueChanged(Object sender, EventArgs e) {
      RefreshEnableds();
    }

    /// <summary>
    /// Recomputes enabled states from the current control values. It returns at once while the
    /// handle is not created, which covers changes raised during construction and default mapping;
    /// OnLoad runs it once the form is ready.
    /// </summary>
    private void RefreshEnableds() {
      if(!IsHandleCreated) {
        return;
      }
      // The event visibility and source options apply only to vertical orientation, which gives
      // one row per event; in horizontal orientation they are all disabled.
      var orientationIsVertical = (SpreadsheetOrientation) radioGroupExOrientation.Value == SpreadsheetOrientation.Vertical;
      buttonExCheckAllEventVisibility.Enabled = orientationIsVertical;
      buttonExToggleEventVisibility.Enabled = orientationIsVertical;
      buttonExUncheckAllEventVisibility.Enabled = orientationIsVertical;
      // Enables or disables every flags edit related to the Enter edit in this form, which covers
      // the visibility edits, along with the three buttons above.
      foreach(var i in flagsCheckEditEventVisibilityEnter.RelatedFlagsCheckEditsInForm) {
        i.Enabled = orientationIsVertical;
      }
      // GetValueInForm returns the combined flags of the related edits; None means no event kind
      // is visible, so the source filters and event columns below are disabled even in vertical
      // orientation.
      var showVisibilityWork = (SpreadsheetEventVisibilities) flagsCheckEditEventVisibilityEnter.GetValueInForm() != SpreadsheetEventVisibilities.None;
      flagsCheckEditEventSourceAdministrator.Enabled = orientationIsVertical && showVisibilityWork;
      flagsCheckEditEventSourceCreated.Enabled = orientationIsVertical && showVisibilityWork;
      flagsCheckEditEventSourceMobile.Enabled = orientationIsVertical && showVisibilityWork;
      flagsCheckEditEventSourceStationary.Enabled = orientationIsVertical && showVisibilityWork;
      // Needs all three conditions: vertical orientation, at least one visible event kind, and the
      // mobile source checked. For example, vertical with Enter visible but mobile unchecked
      // leaves it disabled.
      checkEditExEventLatLng.Enabled = orientationIsVertical && showVisibilityWork && flagsCheckEditEventSourceMobile.Checked;
      checkEditExEventSourceIdentifierOrPlace.Enabled = orientationIsVertical && showVisibilityWork;
      checkEditExEventSourceType.Enabled = orientationIsVertical && showVisibilityWork;
      // Excluding unattended rest days is enabled only when at least one day field is selected.
      checkEditExExcludeUnattendedRestDays.Enabled = dayFieldSelectorDayFields.Value.Any();
      // Merging needs both day fields and period total fields; with either selector empty the
      // option is disabled.
      checkEditExMergeTotalFieldsIntoDayFields.Enabled = dayFieldSelectorDayFields.Value.Any() && totalFieldSelectorTotalFields.Value.Any();
    }

    /// <summary>
    /// Loads default values by mapping a new record onto the controls; the constructor calls it
    /// after filling the item lists.
    /// </summary>
    private void SetDefaultValues() {
      // When Runtime.IsRunning() returns false, no record is created or mapped and the controls
      // keep their designer state.
      if(!Runtime.IsRunning()) {
        return;
      }
      //
      var o = new DbSpreadsheet(Ws.Session);
      // Copies the record's property values into the matching controls.
      DataFormMapping.ObjectToForm(this, o);
      // Reload is called on the unsaved record after mapping; the record is not kept in a field of
      // this form.
      o.Reload();
    }

    protected override void Dispose(Boolean disposing) {
      // Releases the designer components only on an explicit dispose, then lets the base class
      // finish.
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}

/*
 * Edits a time-card report definition in a tabbed form built on DataForm, covering header options,
 * per-day columns, day filters, totals, footer and printing settings. The constructor builds the
 * controls, fills the paper-size combo and the filter-mode radio group, then maps a fresh
 * DbTimeCard's defaults onto them. FromObject later maps a stored record, after clearing the
 * total-field selector. Localize sets every caption, taking the sorter and custom-field captions
 * from workspace settings and finding those check boxes by name through the two index lookups,
 * while EnforceDigitalRights hides header options whose product features are off and the change
 * handlers keep dependent controls enabled or sized to match the current choice.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Ventana del catálogo de tarjetas de asistencia.
    /// </summary>
    public class TimeCard : DataForm, IValidationErrorAware<ReportValidationErrorReason>, IDigitalRightsAware
    {

        #region Constructores

        /// <summary>
        /// Constructor.
        /// </summary>
        public TimeCard()
        {
            // Creates every control field, so it has to run before any line below touches a
            // control.
            InitializeComponent();
            
            // Items are keyed by the PaperKind integer value: Localize sets their texts by that
            // same key, and the paper-size handler casts the selection back to PaperKind.
            comboBoxExPaperKind.AddItem(PaperKind.A4);
            comboBoxExPaperKind.AddItem(PaperKind.Letter);
            comboBoxExPaperKind.AddItem(PaperKind.Legal);
            // Letter is the initial choice, and it must be one of the items added just above.
            comboBoxExPaperKind.SelectedIntegerRepresentation = (int)PaperKind.Letter;

            // Only these two modes are offered. The handler treats every mode other than
            // SpecificDays as leaving the day selector disabled.
            radioGroupExDayFiltersMode.AddValueRange(new[]
            {
                ReportDayFiltersMode.IncludeAll,
                ReportDayFiltersMode.IncludeSome, 
            });
            
            SetIcon(Bitmap16x16.TextBox);
            
            // Runs last, so the combo and the radio group already hold their items when the new
            // record's values are mapped onto them.
            SetDefaultValues();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// CheckEditDayDetails_CheckedChanged event.
        /// </summary>
        public void CheckEditDayDetails_CheckedChanged(object sender, EventArgs e)
        {
            // The per-day columns can only be chosen while day details are on. The Filters tab is
            // disabled together with them.
            checkEditDayBalanceTime.Enabled = checkEditDayDetails.Checked;
            checkEditDayDelay.Enabled = checkEditDayDetails.Checked;
            checkEditDayEarlyLeave.Enabled = checkEditDayDetails.Checked;
            checkEditDayEarlyMealStart.Enabled = checkEditDayDetails.Checked;
            checkEditDayEvents.Enabled = checkEditDayDetails.Checked;
            checkEditDayLateMealEnd.Enabled = checkEditDayDetails.Checked;
            checkEditDayOvertime.Enabled = checkEditDayDetails.Checked;
            checkEditDayWorkableTime.Enabled = checkEditDayDetails.Checked;
            checkEditDayWorkedTime.Enabled = checkEditDayDetails.Checked;
            checkEditDayPermission.Enabled = checkEditDayDetails.Checked;
            xtraTabPageDayFilters.PageEnabled = checkEditDayDetails.Checked;
        }

        /// <summary>
        /// Busca un CheckEdit de acuerdo a un índice.
        /// </summary>
        /// <param name="index">Índice (1 al 5).</param>
        public CheckEdit CheckEditHeaderSorter(int index)
        {
            // Finds the sorter check box by name. It strips the trailing digits from
            // checkEditHeaderSorter1's name and appends the index, so index 3 looks for
            // "checkEditHeaderSorter3". Renaming any of the five controls breaks the lookup.
            // Single throws when no name matches or more than one does, so an index outside 1 to 5
            // throws. InvariantCulture keeps the appended digits plain ASCII.
            return this.GetAllControls<CheckEdit>().Single(o => o.Name == checkEditHeaderSorter1.Name.TrimEndDigits() + index.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// ComboBoxExPaperKind_SelectedIndexChanged event.
        /// </summary>
        public void ComboBoxExPaperKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every paper kind keeps this 3-pixel top and bottom margin; only the side margins
            // change.
            const int m = 3;

            // panelSheet fills its table cell, so a larger side margin draws a narrower sheet.
            // Legal takes 20 pixels off the width and A4 takes 10, against 6 for Letter. Any other
            // paper kind falls to the default.
            switch ((PaperKind)comboBoxExPaperKind.SelectedIntegerRepresentation)
            {
                // The table is 598 by 290 pixels and the sheet sits in its middle cell, about 155
                // by 203 (26 and 70 percent). Letter's 3-pixel sides give the designer's 149 by
                // 197 sheet, A4 leaves about 145 pixels of width and Legal about 135; the height
                // stays about 197 in every case.
                case PaperKind.Legal:
                    panelSheet.Margin = new System.Windows.Forms.Padding(10, m, 10, m);
                    break;
                case PaperKind.A4:
                    panelSheet.Margin = new System.Windows.Forms.Padding(5, m, 5, m);
                    break;
                default:
                    panelSheet.Margin = new System.Windows.Forms.Padding(m, m, m, m);
                    break;
            }
        }

        /// <summary>
        /// Hace cumplir las reglas de uso con base en la compañía.
        /// </summary>
        public void EnforceDigitalRights()
        {
            // Company name, logo and address all depend on the Company feature, so they are shown
            // or hidden together.
            layoutControlItemHeaderCompanyName.Visibility = ProductFeature.Company.ToLayoutVisibility();
            layoutControlItemHeaderCompanyLogo.Visibility = ProductFeature.Company.ToLayoutVisibility();
            layoutControlItemHeaderCompanyAddress.Visibility = ProductFeature.Company.ToLayoutVisibility();
            // The branch option depends on the separate Branch feature.
            layoutControlItemHeaderEmployeeBranch.Visibility = ProductFeature.Branch.ToLayoutVisibility();

            // The upper bound matches the five sorter check boxes. Raising it without adding
            // controls makes the lookup throw.
            for (int i = 1; i <= 5; i++)
            {
                // GetItemByControl is called on layoutControlHeader, so the sorter check boxes
                // must stay inside that layout control for their items to be found.
                layoutControlHeader.GetItemByControl(CheckEditHeaderSorter(i)).Visibility =
                    ProductFeature.Sorter.ToLayoutVisibility();
            }
         }

        /// <summary>
        /// RadioGroupExDayFiltersMode_SelectedIndexChanged event.
        /// </summary>
        public void RadioGroupExDayFiltersMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // EditValue must hold a ReportDayFiltersMode here, because the cast unboxes it
            // directly. The day selector is usable only in SpecificDays mode.
            dayFiltersSelectorDayFilters.Enabled = (ReportDayFiltersMode)radioGroupExDayFiltersMode.EditValue == ReportDayFiltersMode.IncludeSome;
        }

        /// <summary>
        /// Muestra el mensaje correspondiente a un error de validación.
        /// </summary>
        public void ValidationErrorOccurred(ValidationError validationError)
        {
            if (validationError == null)
            {
                // A null error is rejected before any message is built.
                throw new ArgumentNullException(nameof(validationError));
            }

            string errorString = null;

            // EmptyDayList is the only reason with a message. Any other reason reaches
            // MsgBox.Alert with a null text.
            if (ReportValidationErrorReason.EmptyDayList.Equals(validationError.Reason))
            { 
                // Reached only when Equals on the constant returns true. A Reason of null would
                // just fail the match here, without an exception.
                errorString = Local.GetString("Debe incluirse al menos un tipo de día.");
            }

            // The alert is always shown, with this form as its owner, whatever the reason.
            MsgBox.Alert(this, errorString);
        }

        /// <summary>
        /// Transfiere la información del objeto al formulario.
        /// </summary>
        /// <param name="dataItem">El objeto a transferir.</param>
        protected override void FromObject(IDataItem dataItem)
        {
            // Emptied first so that fields from a previously loaded record are not kept next to
            // the ones mapped in by the base class.
            totalFieldSelectorTotalFields.RemoveAll();
            base.FromObject(dataItem);
        }

        /// <summary>
        /// Regresa el tipo de objeto a utilizar.
        /// </summary>
        protected override System.Type GetEditObjectType()
        {
            // The base form creates and edits records of this type.
            return typeof(DbTimeCard);
        }

        /// <summary>
        /// Localiza los textos de todos los controles de la ventana en el lenguaje del catálogo.
        /// </summary>
        protected override void Localize()
        {
            // The base captions are set first, so any assignment below wins for a control the base
            // class also touches.
            base.Localize();

            // Each caption is looked up by its Spanish text, so changing one of these literals
            // changes the key passed to Local.
            Text = Local.GetString("Tarjeta de asistencia");

            // The label sits above textEditName, because the designer sets its TextLocation to
            // Top.
            layoutControlItemName.Text = Local.GetString("Nombre");

            // The designer fills the captions with "#" placeholders such as "#CompanyName". Any
            // control left out of this method keeps its placeholder on screen.
            xtraTabPageHeader.Text = Local.GetString("Encabezado");
            checkEditHeaderCompanyAddress.Text = Local.GetString("Dirección de la empresa");
            checkEditHeaderCompanyLogo.Text = Local.GetString("Logotipo de la empresa");
            checkEditHeaderCompanyName.Text = Local.GetString("Nombre de la empresa");
            checkEditHeaderTimeCardName.Text = Local.GetString("Nombre del reporte");
            checkEditHeaderPeriod.Text = Local.GetString("Periodo del reporte");
            // This check box sits in layoutControlItemHeaderEmployeeBranch, which
            // EnforceDigitalRights hides when the Branch feature is off. Its caption is set either
            // way.
            checkEditHeaderBranch.Text = Local.GetString("Sucursal");

            // Each call to CheckEditHeaderSorter walks every CheckEdit on the form, so this loop
            // scans the control tree five times on each Localize.
            for (int i = 1; i <= 5; i++)
            {
                // Sorter captions come from the workspace settings by index, not from the
                // localized strings.
                CheckEditHeaderSorter(i).Text = Ws.Settings.SorterName(i);
            }

            // Goes through the private CheckEditCustomField lookup, which matches names built from
            // checkEditHeaderCustomField1's Name.
            for (int i = 1; i <= 5; i++)
            {
                // Custom field captions likewise come from the settings for indexes 1 to 5.
                CheckEditCustomField(i).Text = Ws.Settings.CustomFieldName(i);
            }

            // Label for the header message editor, placed above it because TextLocation is Top.
            layoutControlItemHeaderFreeText.Text = Local.GetString("Mensaje");

            xtraTabPagePrinting.Text = Local.GetString("Impresión");
            checkEditFooterPageInfo.Text = Local.GetString("Número de página");
            // Caption of the layout item that holds comboBoxExPaperKind, drawn beside the combo.
            layoutControlItemPaperKind.Text = Local.GetString("Tamaño de papel");
            // "A4" is the same in every language, so it is not passed through Local.
            comboBoxExPaperKind.SetItemText((int)PaperKind.A4, "A4");
            comboBoxExPaperKind.SetItemText((int)PaperKind.Letter, Local.GetString("Carta"));
            comboBoxExPaperKind.SetItemText((int)PaperKind.Legal, Local.GetString("Oficio"));
            // The group frames both the margin table and the units label below it.
            layoutControlGroupMargins.Text = Local.GetString("Márgenes");
            // The margin spin editors take whole numbers only, and this label gives their unit as
            // millimetres.
            labelControlUnits.Text = Local.GetString("Unidades expresadas en milímetros");
            
            // The tab and the master check box on it share one caption.
            xtraTabPageDayDetails.Text = Local.GetString("Asistencia por día");
            checkEditDayDetails.Text = Local.GetString("Asistencia por día");
            checkEditDayBalanceTime.Text = Local.GetString("Saldo");
            checkEditDayDelay.Text = Local.GetString("Retardo");
            checkEditDayEarlyLeave.Text = Local.GetString("Salida antes de tiempo");
            checkEditDayEarlyMealStart.Text = Local.GetString("Salida a comer antes de tiempo");
            checkEditDayEvents.Text = Local.GetString("Entradas y salidas");
            checkEditDayLateMealEnd.Text = Local.GetString("Retardo en el regreso de comida");
            checkEditDayOvertime.Text = Local.GetString("Tiempo extra");
            checkEditDayPermission.Text = Local.GetString("Permiso");
            checkEditDayWorkableTime.Text = Local.GetString("Tiempo a laborar");
            checkEditDayWorkedTime.Text = Local.GetString("Tiempo laborado"); 

            xtraTabPageTotal.Text = Local.GetString("Total");
            // Same caption as checkEditDayWorkedTime, but this check box is on the Total tab.
            checkEditTotalWorkedTime.Text = Local.GetString("Tiempo laborado");
            checkEditTotalWorkedTimePercent.Text = Local.GetString("Porcentaje de tiempo laborado");
            checkEditTotalIncludeDecimalFormat.Text = Local.GetString("Incluir formato [horas.centésimas] en los valores de tiempo");

            xtraTabPageTotal.Text = Local.GetString("Total");

            xtraTabPageFooter.Text = Local.GetString("Pie");
            checkEditSignature.Text = Local.GetString("Firma del empleado");
            // Label above the footer message editor, as TextLocation is Top for this item.
            layoutControlItemFooterFreeText.Text = Local.GetString("Mensaje");

            // This is the tab that CheckEditDayDetails_CheckedChanged disables while day details
            // are off.
            xtraTabPageDayFilters.Text = Local.GetString("Filtros");
            // The radio group is indexed by the two modes added in the constructor. A mode that
            // was not added has no item here.
            radioGroupExDayFiltersMode[ReportDayFiltersMode.IncludeAll].Description = Local.GetString("Incluir todos los días");
            // This is the choice for which RadioGroupExDayFiltersMode_SelectedIndexChanged enables
            // the day selector.
            radioGroupExDayFiltersMode[ReportDayFiltersMode.IncludeSome].Description = Local.GetString("Incluir días específicos");
            
            // Runs after all captions are set, so the header layout sizes itself to the localized
            // texts.
            layoutControlHeader.BestFit();
        }

        /// <summary>
        /// Busca un CheckEdit de acuerdo a un índice.
        /// </summary>
        /// <param name="index">Índice (1 al 5).</param>
        private CheckEdit CheckEditCustomField(int index)
        {
            // Same naming rule as the sorter lookup: index 4 looks for
            // "checkEditHeaderCustomField4", and an index with no matching control makes Single
            // throw.
            return this.GetAllControls<CheckEdit>().Single(o => o.Name == checkEditHeaderCustomField1.Name.TrimEndDigits() + index.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Carga con base en el registro por omisión.
        /// </summary>
        private void SetDefaultValues()
        {
            // The record is only a source of default values. This method never saves it.
            var timeCard = new DbTimeCard(Ws.Session);

            // Copies the new record's default values onto the form controls.
            DataFormMapping.ObjectToForm(this, timeCard);

            // Runs after ObjectToForm, so the controls already hold the defaults whatever Reload
            // does to the object.
            timeCard.Reload();
        }

        #endregion

        #region Diseñador

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The ten per-day check boxes, all of them except checkEditDayDetails, are enabled and
        /// disabled together by CheckEditDayDetails_CheckedChanged.
        /// </summary>
        private CheckEdit checkEditDayBalanceTime;
        private CheckEdit checkEditDayDelay;
        /// <summary>
        /// Master switch for the Day details tab. InitializeComponent wires its CheckedChanged to
        /// CheckEditDayDetails_CheckedChanged.
        /// </summary>
        private CheckEdit checkEditDayDetails;
        private CheckEdit checkEditDayEarlyLeave;
        private CheckEdit checkEditDayEarlyMealStart;
        private CheckEdit checkEditDayEvents;
        private CheckEdit checkEditDayLateMealEnd;
        private CheckEdit checkEditDayOvertime;
        private CheckEdit checkEditDayPermission;
        private CheckEdit checkEditDayWorkableTime;
        private CheckEdit checkEditDayWorkedTime;
        private CheckEdit checkEditFooterPageInfo;
        private CheckEdit checkEditHeaderBranch;
        private CheckEdit checkEditHeaderCompanyAddress;
        private CheckEdit checkEditHeaderCompanyLogo;
        private CheckEdit checkEditHeaderCompanyName;
        /// <summary>
        /// CheckEditCustomField compares against the Name strings that InitializeComponent assigns,
        /// not against these field names. Those five Name strings are what must keep the
        /// prefix-plus-digit pattern.
        /// </summary>
        private CheckEdit checkEditHeaderCustomField1;
        private CheckEdit checkEditHeaderCustomField2;
        private CheckEdit checkEditHeaderCustomField3;
        private CheckEdit checkEditHeaderCustomField4;
        private CheckEdit checkEditHeaderCustomField5;
        private CheckEdit checkEditHeaderPeriod;
        /// <summary>
        /// Also found through their Name strings. Localize replaces their captions with
        /// Ws.Settings.SorterName for each index.
        /// </summary>
        private CheckEdit checkEditHeaderSorter1;
        private CheckEdit checkEditHeaderSorter2;
        private CheckEdit checkEditHeaderSorter3;
        private CheckEdit checkEditHeaderSorter4;
        private CheckEdit checkEditHeaderSorter5;
        private CheckEdit checkEditHeaderTimeCardName;
        private CheckEdit checkEditSignature;
        private CheckEdit checkEditTotalIncludeDecimalFormat;
        private CheckEdit checkEditTotalWorkedTime;
        private CheckEdit checkEditTotalWorkedTimePercent;
        private LabelControl labelControlUnits;
        /// <summary>
        /// Whole numbers only (IsFloatValue off, mask "d"), starting at 0. In the margin table they
        /// surround panelSheet: top above it, left and right beside it, bottom below it.
        /// </summary>
        private SpinEdit spinEditMarginBottom;
        private SpinEdit spinEditMarginLeft;
        private SpinEdit spinEditMarginRight;
        private SpinEdit spinEditMarginTop;
        private TextEdit textEditFooterFreeText;
        private TextEdit textEditHeaderFreeText;
        private TextEdit textEditName;
        /// <summary>
        /// One LayoutControl for each tab page. Each fills its page, and its root group has its
        /// borders hidden.
        /// </summary>
        private LayoutControl layoutControlDayDetails;
        private LayoutControl layoutControlDayFilters;
        private LayoutControl layoutControlFooter;
        private LayoutControl layoutControlHeader;
        private LayoutControl layoutControlPrinting;
        private LayoutControl layoutControlTotal;
        private LayoutControlGroup layoutControlGroupDayDetails;
        private LayoutControlGroup layoutControlGroupDayFilters;
        private LayoutControlGroup layoutControlGroupFooter;
        private LayoutControlGroup layoutControlGroupHeader;
        private LayoutControlGroup layoutControlGroupMargins;
        private LayoutControlGroup layoutControlGroupPrinting;
        private LayoutControlGroup layoutControlGroupSummary;
        /// <summary>
        /// Holds tabExMain in the main layout, directly below the name item.
        /// </summary>
        private LayoutControlItem layoutControlItemTab;
        private LayoutControlItem layoutControlItemCustomField1;
        private LayoutControlItem layoutControlItemCustomField2;
        private LayoutControlItem layoutControlItemCustomField3;
        private LayoutControlItem layoutControlItemCustomField4;
        private LayoutControlItem layoutControlItemCustomField5;
        private LayoutControlItem layoutControlItemDayBalanceTime;
        private LayoutControlItem layoutControlItemDayDelay;
        private LayoutControlItem layoutControlItemDayDetails;
        private LayoutControlItem layoutControlItemDayEarlyLeave;
        private LayoutControlItem layoutControlItemDayEarlyMealStart;
        private LayoutControlItem layoutControlItemDayEvents;
        /// <summary>
        /// Holds the mode radio group. layoutControlItemDayFilters below it holds the day selector,
        /// indented 30 pixels.
        /// </summary>
        private LayoutControlItem layoutControlItemDayFilter;
        private LayoutControlItem layoutControlItemDayFilters;
        private LayoutControlItem layoutControlItemDayLateMealEnd;
        private LayoutControlItem layoutControlItemDayOvertime;
        private LayoutControlItem layoutControlItemDayPermission;
        private LayoutControlItem layoutControlItemDayWorkableTime;
        private LayoutControlItem layoutControlItemDayWorkedTime;
        private LayoutControlItem layoutControlItemFooterFreeText;
        private LayoutControlItem layoutControlItemFooterPageInfo;
        private LayoutControlItem layoutControlItemHeaderCompanyAddress;
        private LayoutControlItem layoutControlItemHeaderCompanyLogo;
        private LayoutControlItem layoutControlItemHeaderCompanyName;
        private LayoutControlItem layoutControlItemHeaderEmployeeBranch;
        private LayoutControlItem layoutControlItemHeaderFreeText;
        private LayoutControlItem layoutControlItemHeaderPeriod;
        /// <summary>
        /// EnforceDigitalRights does not use these fields. It reaches the same items through
        /// layoutControlHeader.GetItemByControl.
        /// </summary>
        private LayoutControlItem layoutControlItemHeaderSorter1;
        private LayoutControlItem layoutControlItemHeaderSorter2;
        private LayoutControlItem layoutControlItemHeaderSorter3;
        private LayoutControlItem layoutControlItemHeaderSorter4;
        private LayoutControlItem layoutControlItemHeaderSorter5;
        private LayoutControlItem layoutControlItemHeaderTimeCardName;
        private LayoutControlItem layoutControlItemMargins;
        private LayoutControlItem layoutControlItemName;
        private LayoutControlItem layoutControlItemPaperKind;
        private LayoutControlItem layoutControlItemSignature;
        private LayoutControlItem layoutControlItemSummaryFields;
        private LayoutControlItem layoutControlItemTotalIncludeDecimalFormat;
        private LayoutControlItem layoutControlItemTotalWorkedTimePercent;
        private LayoutControlItem layoutControlItemUnits;
        private LayoutControlItem layoutControlItemWorkedTime;
        private XtraTabPage xtraTabPageDayDetails;
        private XtraTabPage xtraTabPageDayFilters;
        private XtraTabPage xtraTabPageFooter;
        private XtraTabPage xtraTabPageHeader;
        private XtraTabPage xtraTabPagePrinting;
        private XtraTabPage xtraTabPageTotal;
        /// <summary>
        /// White, bordered preview of the sheet. It fills its table cell, so only its Margin
        /// changes its drawn size.
        /// </summary>
        private System.Windows.Forms.Panel panelSheet;
        /// <summary>
        /// Three columns at 37, 26 and 37 percent and three rows at 15, 70 and 15 percent, so the
        /// sheet takes the large middle cell.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMargins;
        /// <summary>
        /// Enabled only while the radio group holds IncludeSome.
        /// </summary>
        private DayFiltersSelector dayFiltersSelectorDayFilters;
        /// <summary>
        /// Starts from an empty ReportFieldSettings array, and FromObject clears it before each
        /// record is mapped.
        /// </summary>
        private TotalFieldSelector totalFieldSelectorTotalFields;
        /// <summary>
        /// The designer hides its text editor, so a size can only be picked from the list. The
        /// constructor then selects Letter.
        /// </summary>
        private ComboBoxEx comboBoxExPaperKind;
        /// <summary>
        /// Holds only the two modes added in the constructor. Its SelectedIndexChanged toggles the
        /// day selector.
        /// </summary>
        private RadioGroupEx radioGroupExDayFiltersMode;
        /// <summary>
        /// Six pages in this order: Header, Day details, Filters, Total, Footer and Printing. It
        /// opens on Header.
        /// </summary>
        private TabEx tabExMain;

        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing">Indica si deben liberarse los recursos administrados.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal comes from Dispose
            // rather than the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs after this form's own container is released, so the base class disposes its
            // part last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, then calls BeginInit or SuspendLayout on each one before setting
        /// any property, and EndInit with ResumeLayout(false) at the end, so layout waits until
        /// everything is set. It also wires the three change handlers and only moves or resizes the
        /// main layout, button bar and buttons that come from DataForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditName = new TextEdit();
            this.layoutControlItemName = new LayoutControlItem();
            this.tabExMain = new TabEx();
            this.xtraTabPageHeader = new XtraTabPage();
            this.layoutControlHeader = new LayoutControl();
            this.checkEditHeaderCustomField5 = new CheckEdit();
            this.checkEditHeaderCustomField4 = new CheckEdit();
            this.checkEditHeaderCustomField3 = new CheckEdit();
            this.checkEditHeaderCustomField2 = new CheckEdit();
            this.checkEditHeaderCustomField1 = new CheckEdit();
            this.checkEditHeaderSorter5 = new CheckEdit();
            this.checkEditHeaderSorter4 = new CheckEdit();
            this.checkEditHeaderSorter3 = new CheckEdit();
            this.checkEditHeaderSorter2 = new CheckEdit();
            this.checkEditHeaderSorter1 = new CheckEdit();
            this.checkEditHeaderBranch = new CheckEdit();
            this.textEditHeaderFreeText = new TextEdit();
            this.checkEditHeaderPeriod = new CheckEdit();
            this.checkEditHeaderTimeCardName = new CheckEdit();
            this.checkEditHeaderCompanyLogo = new CheckEdit();
            this.checkEditHeaderCompanyAddress = new CheckEdit();
            this.checkEditHeaderCompanyName = new CheckEdit();
            this.layoutControlGroupHeader = new LayoutControlGroup();
            this.layoutControlItemHeaderFreeText = new LayoutControlItem();
            this.layoutControlItemHeaderCompanyLogo = new LayoutControlItem();
            this.layoutControlItemHeaderCompanyAddress = new LayoutControlItem();
            this.layoutControlItemHeaderCompanyName = new LayoutControlItem();
            this.layoutControlItemHeaderSorter1 = new LayoutControlItem();
            this.layoutControlItemHeaderSorter2 = new LayoutControlItem();
            this.layoutControlItemHeaderSorter3 = new LayoutControlItem();
            this.layoutControlItemHeaderSorter4 = new LayoutControlItem();
            this.layoutControlItemHeaderSorter5 = new LayoutControlItem();
            this.layoutControlItemCustomField1 = new LayoutControlItem();
            this.layoutControlItemCustomField3 = new LayoutControlItem();
            this.layoutControlItemCustomField4 = new LayoutControlItem();
            this.layoutControlItemCustomField5 = new LayoutControlItem();
            this.layoutControlItemHeaderTimeCardName = new LayoutControlItem();
            this.layoutControlItemHeaderPeriod = new LayoutControlItem();
            this.layoutControlItemCustomField2 = new LayoutControlItem();
            this.layoutControlItemHeaderEmployeeBranch = new LayoutControlItem();
            this.xtraTabPageDayDetails = new XtraTabPage();
            this.layoutControlDayDetails = new LayoutControl();
            this.checkEditDayPermission = new CheckEdit();
            this.checkEditDayLateMealEnd = new CheckEdit();
            this.checkEditDayEarlyMealStart = new CheckEdit();
            this.checkEditDayEarlyLeave = new CheckEdit();
            this.checkEditDayDelay = new CheckEdit();
            this.checkEditDayOvertime = new CheckEdit();
            this.checkEditDayBalanceTime = new CheckEdit();
            this.checkEditDayWorkableTime = new CheckEdit();
            this.checkEditDayWorkedTime = new CheckEdit();
            this.checkEditDayEvents = new CheckEdit();
            this.checkEditDayDetails = new CheckEdit();
            this.layoutControlGroupDayDetails = new LayoutControlGroup();
            this.layoutControlItemDayDetails = new LayoutControlItem();
            this.layoutControlItemDayEvents = new LayoutControlItem();
            this.layoutControlItemDayWorkedTime = new LayoutControlItem();
            this.layoutControlItemDayWorkableTime = new LayoutControlItem();
            this.layoutControlItemDayBalanceTime = new LayoutControlItem();
            this.layoutControlItemDayOvertime = new LayoutControlItem();
            this.layoutControlItemDayDelay = new LayoutControlItem();
            this.layoutControlItemDayEarlyLeave = new LayoutControlItem();
            this.layoutControlItemDayEarlyMealStart = new LayoutControlItem();
            this.layoutControlItemDayLateMealEnd = new LayoutControlItem();
            this.layoutControlItemDayPermission = new LayoutControlItem();
            this.xtraTabPageDayFilters = new XtraTabPage();
            this.layoutControlDayFilters = new LayoutControl();
            this.dayFiltersSelectorDayFilters = new DayFiltersSelector();
            this.radioGroupExDayFiltersMode = new RadioGroupEx();
            this.layoutControlGroupDayFilters = new LayoutControlGroup();
            this.layoutControlItemDayFilter = new LayoutControlItem();
            this.layoutControlItemDayFilters = new LayoutControlItem();
            this.xtraTabPageTotal = new XtraTabPage();
            this.layoutControlTotal = new LayoutControl();
            this.checkEditTotalIncludeDecimalFormat = new CheckEdit();
            this.checkEditTotalWorkedTimePercent = new CheckEdit();
            this.checkEditTotalWorkedTime = new CheckEdit();
            this.totalFieldSelectorTotalFields = new TotalFieldSelector();
            this.layoutControlGroupSummary = new LayoutControlGroup();
            this.layoutControlItemSummaryFields = new LayoutControlItem();
            this.layoutControlItemWorkedTime = new LayoutControlItem();
            this.layoutControlItemTotalWorkedTimePercent = new LayoutControlItem();
            this.layoutControlItemTotalIncludeDecimalFormat = new LayoutControlItem();
            this.xtraTabPageFooter = new XtraTabPage();
            this.layoutControlFooter = new LayoutControl();
            this.checkEditFooterPageInfo = new CheckEdit();
            this.textEditFooterFreeText = new TextEdit();
            this.checkEditSignature = new CheckEdit();
            this.layoutControlGroupFooter = new LayoutControlGroup();
            this.layoutControlItemSignature = new LayoutControlItem();
            this.layoutControlItemFooterPageInfo = new LayoutControlItem();
            this.layoutControlItemFooterFreeText = new LayoutControlItem();
            this.xtraTabPagePrinting = new XtraTabPage();
            this.layoutControlPrinting = new LayoutControl();
            this.comboBoxExPaperKind = new ComboBoxEx();
            this.labelControlUnits = new LabelControl();
            this.tableLayoutPanelMargins = new System.Windows.Forms.TableLayoutPanel();
            this.spinEditMarginTop = new SpinEdit();
            this.spinEditMarginLeft = new SpinEdit();
            this.spinEditMarginBottom = new SpinEdit();
            this.spinEditMarginRight = new SpinEdit();
            this.panelSheet = new System.Windows.Forms.Panel();
            this.layoutControlGroupPrinting = new LayoutControlGroup();
            this.layoutControlGroupMargins = new LayoutControlGroup();
            this.layoutControlItemMargins = new LayoutControlItem();
            this.layoutControlItemUnits = new LayoutControlItem();
            this.layoutControlItemPaperKind = new LayoutControlItem();
            this.layoutControlItemTab = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabExMain)).BeginInit();
            this.tabExMain.SuspendLayout();
            this.xtraTabPageHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlHeader)).BeginInit();
            this.layoutControlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeaderFreeText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderTimeCardName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCompanyLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCompanyAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderFreeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderCompanyLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderCompanyAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderTimeCardName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderEmployeeBranch)).BeginInit();
            this.xtraTabPageDayDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDayDetails)).BeginInit();
            this.layoutControlDayDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayPermission.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayLateMealEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayEarlyMealStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayEarlyLeave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayOvertime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayBalanceTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayWorkableTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayWorkedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayEvents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDayDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayWorkedTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayWorkableTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayBalanceTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayOvertime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayEarlyLeave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayEarlyMealStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayLateMealEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayPermission)).BeginInit();
            this.xtraTabPageDayFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDayFilters)).BeginInit();
            this.layoutControlDayFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExDayFiltersMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDayFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFilters)).BeginInit();
            this.xtraTabPageTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTotal)).BeginInit();
            this.layoutControlTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalIncludeDecimalFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalWorkedTimePercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalWorkedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSummaryFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWorkedTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTotalWorkedTimePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTotalIncludeDecimalFormat)).BeginInit();
            this.xtraTabPageFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFooter)).BeginInit();
            this.layoutControlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFooterPageInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFooterFreeText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSignature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSignature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFooterPageInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFooterFreeText)).BeginInit();
            this.xtraTabPagePrinting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPrinting)).BeginInit();
            this.layoutControlPrinting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExPaperKind.Properties)).BeginInit();
            this.tableLayoutPanelMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPrinting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMargins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMargins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPaperKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTab)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.tabExMain);
            this.layoutControlMain.Controls.Add(this.textEditName);
            this.layoutControlMain.Size = new System.Drawing.Size(684, 504);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemName,
            this.layoutControlItemTab});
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
            this.textEditName.Location = new System.Drawing.Point(16, 32);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(652, 20);
            this.textEditName.StyleController = this.layoutControlMain;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlItemName
            // 
            this.layoutControlItemName.Control = this.textEditName;
            this.layoutControlItemName.CustomizationFormText = "#Name";
            this.layoutControlItemName.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemName.Name = "layoutControlItemName";
            this.layoutControlItemName.Size = new System.Drawing.Size(656, 50);
            this.layoutControlItemName.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemName.Text = "#Name";
            this.layoutControlItemName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemName.TextSize = new System.Drawing.Size(35, 13);
            // 
            // tabExMain
            // 
            this.tabExMain.Location = new System.Drawing.Point(16, 66);
            this.tabExMain.Name = "tabExMain";
            this.tabExMain.SelectedTabPage = this.xtraTabPageHeader;
            this.tabExMain.Size = new System.Drawing.Size(652, 436);
            this.tabExMain.TabIndex = 5;
            this.tabExMain.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPageHeader,
            this.xtraTabPageDayDetails,
            this.xtraTabPageDayFilters,
            this.xtraTabPageTotal,
            this.xtraTabPageFooter,
            this.xtraTabPagePrinting});
            // 
            // xtraTabPageHeader
            // 
            this.xtraTabPageHeader.Controls.Add(this.layoutControlHeader);
            this.xtraTabPageHeader.Name = "xtraTabPageHeader";
            this.xtraTabPageHeader.Size = new System.Drawing.Size(646, 408);
            this.xtraTabPageHeader.Text = "￼";
            // 
            // layoutControlHeader
            // 
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderCustomField5);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderCustomField4);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderCustomField3);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderCustomField2);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderCustomField1);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderSorter5);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderSorter4);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderSorter3);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderSorter2);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderSorter1);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderBranch);
            this.layoutControlHeader.Controls.Add(this.textEditHeaderFreeText);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderPeriod);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderTimeCardName);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderCompanyLogo);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderCompanyAddress);
            this.layoutControlHeader.Controls.Add(this.checkEditHeaderCompanyName);
            this.layoutControlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlHeader.Location = new System.Drawing.Point(0, 0);
            this.layoutControlHeader.Name = "layoutControlHeader";
            this.layoutControlHeader.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(734, 674, 546, 371);
            this.layoutControlHeader.Root = this.layoutControlGroupHeader;
            this.layoutControlHeader.Size = new System.Drawing.Size(646, 408);
            this.layoutControlHeader.TabIndex = 1;
            this.layoutControlHeader.Text = "LayoutControl1";
            // 
            // checkEditHeaderCustomField5
            // 
            this.checkEditHeaderCustomField5.Location = new System.Drawing.Point(325, 226);
            this.checkEditHeaderCustomField5.Name = "checkEditHeaderCustomField5";
            this.checkEditHeaderCustomField5.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderCustomField5.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderCustomField5.Properties.Caption = "#CustomField5";
            this.checkEditHeaderCustomField5.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderCustomField5.StyleController = this.layoutControlHeader;
            this.checkEditHeaderCustomField5.TabIndex = 19;
            // 
            // checkEditHeaderCustomField4
            // 
            this.checkEditHeaderCustomField4.Location = new System.Drawing.Point(325, 203);
            this.checkEditHeaderCustomField4.Name = "checkEditHeaderCustomField4";
            this.checkEditHeaderCustomField4.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderCustomField4.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderCustomField4.Properties.Caption = "#CustomField4";
            this.checkEditHeaderCustomField4.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderCustomField4.StyleController = this.layoutControlHeader;
            this.checkEditHeaderCustomField4.TabIndex = 19;
            // 
            // checkEditHeaderCustomField3
            // 
            this.checkEditHeaderCustomField3.Location = new System.Drawing.Point(325, 180);
            this.checkEditHeaderCustomField3.Name = "checkEditHeaderCustomField3";
            this.checkEditHeaderCustomField3.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderCustomField3.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderCustomField3.Properties.Caption = "#CustomField3";
            this.checkEditHeaderCustomField3.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderCustomField3.StyleController = this.layoutControlHeader;
            this.checkEditHeaderCustomField3.TabIndex = 19;
            // 
            // checkEditHeaderCustomField2
            // 
            this.checkEditHeaderCustomField2.Location = new System.Drawing.Point(325, 157);
            this.checkEditHeaderCustomField2.Name = "checkEditHeaderCustomField2";
            this.checkEditHeaderCustomField2.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderCustomField2.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderCustomField2.Properties.Caption = "#CustomField2";
            this.checkEditHeaderCustomField2.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderCustomField2.StyleController = this.layoutControlHeader;
            this.checkEditHeaderCustomField2.TabIndex = 19;
            // 
            // checkEditHeaderCustomField1
            // 
            this.checkEditHeaderCustomField1.Location = new System.Drawing.Point(325, 134);
            this.checkEditHeaderCustomField1.Name = "checkEditHeaderCustomField1";
            this.checkEditHeaderCustomField1.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderCustomField1.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderCustomField1.Properties.Caption = "#CustomField1";
            this.checkEditHeaderCustomField1.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderCustomField1.StyleController = this.layoutControlHeader;
            this.checkEditHeaderCustomField1.TabIndex = 18;
            // 
            // checkEditHeaderSorter5
            // 
            this.checkEditHeaderSorter5.Location = new System.Drawing.Point(12, 226);
            this.checkEditHeaderSorter5.Name = "checkEditHeaderSorter5";
            this.checkEditHeaderSorter5.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderSorter5.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderSorter5.Properties.Caption = "#Sorter5";
            this.checkEditHeaderSorter5.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderSorter5.StyleController = this.layoutControlHeader;
            this.checkEditHeaderSorter5.TabIndex = 13;
            // 
            // checkEditHeaderSorter4
            // 
            this.checkEditHeaderSorter4.Location = new System.Drawing.Point(12, 203);
            this.checkEditHeaderSorter4.Name = "checkEditHeaderSorter4";
            this.checkEditHeaderSorter4.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderSorter4.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderSorter4.Properties.Caption = "#Sorter4";
            this.checkEditHeaderSorter4.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderSorter4.StyleController = this.layoutControlHeader;
            this.checkEditHeaderSorter4.TabIndex = 14;
            // 
            // checkEditHeaderSorter3
            // 
            this.checkEditHeaderSorter3.Location = new System.Drawing.Point(12, 180);
            this.checkEditHeaderSorter3.Name = "checkEditHeaderSorter3";
            this.checkEditHeaderSorter3.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderSorter3.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderSorter3.Properties.Caption = "#Sorter3";
            this.checkEditHeaderSorter3.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderSorter3.StyleController = this.layoutControlHeader;
            this.checkEditHeaderSorter3.TabIndex = 15;
            // 
            // checkEditHeaderSorter2
            // 
            this.checkEditHeaderSorter2.Location = new System.Drawing.Point(12, 157);
            this.checkEditHeaderSorter2.Name = "checkEditHeaderSorter2";
            this.checkEditHeaderSorter2.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderSorter2.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderSorter2.Properties.Caption = "#Sorter2";
            this.checkEditHeaderSorter2.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderSorter2.StyleController = this.layoutControlHeader;
            this.checkEditHeaderSorter2.TabIndex = 16;
            // 
            // checkEditHeaderSorter1
            // 
            this.checkEditHeaderSorter1.Location = new System.Drawing.Point(12, 134);
            this.checkEditHeaderSorter1.Name = "checkEditHeaderSorter1";
            this.checkEditHeaderSorter1.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditHeaderSorter1.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkEditHeaderSorter1.Properties.Caption = "#Sorter1";
            this.checkEditHeaderSorter1.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderSorter1.StyleController = this.layoutControlHeader;
            this.checkEditHeaderSorter1.TabIndex = 17;
            // 
            // checkEditHeaderBranch
            // 
            this.checkEditHeaderBranch.Location = new System.Drawing.Point(12, 96);
            this.checkEditHeaderBranch.Name = "checkEditHeaderBranch";
            this.checkEditHeaderBranch.Properties.Caption = "#Branch";
            this.checkEditHeaderBranch.Size = new System.Drawing.Size(622, 19);
            this.checkEditHeaderBranch.StyleController = this.layoutControlHeader;
            this.checkEditHeaderBranch.TabIndex = 10;
            // 
            // textEditHeaderFreeText
            // 
            this.textEditHeaderFreeText.Location = new System.Drawing.Point(12, 280);
            this.textEditHeaderFreeText.Name = "textEditHeaderFreeText";
            this.textEditHeaderFreeText.Size = new System.Drawing.Size(622, 20);
            this.textEditHeaderFreeText.StyleController = this.layoutControlHeader;
            this.textEditHeaderFreeText.TabIndex = 14;
            // 
            // checkEditHeaderPeriod
            // 
            this.checkEditHeaderPeriod.Location = new System.Drawing.Point(325, 35);
            this.checkEditHeaderPeriod.Name = "checkEditHeaderPeriod";
            this.checkEditHeaderPeriod.Properties.Caption = "#TimeCardPeriod";
            this.checkEditHeaderPeriod.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderPeriod.StyleController = this.layoutControlHeader;
            this.checkEditHeaderPeriod.TabIndex = 13;
            // 
            // checkEditHeaderTimeCardName
            // 
            this.checkEditHeaderTimeCardName.Location = new System.Drawing.Point(325, 12);
            this.checkEditHeaderTimeCardName.Name = "checkEditHeaderTimeCardName";
            this.checkEditHeaderTimeCardName.Properties.Caption = "#TimeCardName";
            this.checkEditHeaderTimeCardName.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderTimeCardName.StyleController = this.layoutControlHeader;
            this.checkEditHeaderTimeCardName.TabIndex = 12;
            // 
            // checkEditHeaderCompanyLogo
            // 
            this.checkEditHeaderCompanyLogo.Location = new System.Drawing.Point(12, 35);
            this.checkEditHeaderCompanyLogo.Name = "checkEditHeaderCompanyLogo";
            this.checkEditHeaderCompanyLogo.Properties.Caption = "#CompanyLogo";
            this.checkEditHeaderCompanyLogo.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderCompanyLogo.StyleController = this.layoutControlHeader;
            this.checkEditHeaderCompanyLogo.TabIndex = 11;
            // 
            // checkEditHeaderCompanyAddress
            // 
            this.checkEditHeaderCompanyAddress.Location = new System.Drawing.Point(12, 58);
            this.checkEditHeaderCompanyAddress.Name = "checkEditHeaderCompanyAddress";
            this.checkEditHeaderCompanyAddress.Properties.Caption = "#CompanyAddress";
            this.checkEditHeaderCompanyAddress.Size = new System.Drawing.Size(622, 19);
            this.checkEditHeaderCompanyAddress.StyleController = this.layoutControlHeader;
            this.checkEditHeaderCompanyAddress.TabIndex = 10;
            // 
            // checkEditHeaderCompanyName
            // 
            this.checkEditHeaderCompanyName.Location = new System.Drawing.Point(12, 12);
            this.checkEditHeaderCompanyName.Name = "checkEditHeaderCompanyName";
            this.checkEditHeaderCompanyName.Properties.Caption = "#CompanyName";
            this.checkEditHeaderCompanyName.Size = new System.Drawing.Size(309, 19);
            this.checkEditHeaderCompanyName.StyleController = this.layoutControlHeader;
            this.checkEditHeaderCompanyName.TabIndex = 4;
            // 
            // layoutControlGroupHeader
            // 
            this.layoutControlGroupHeader.CustomizationFormText = "layoutControlGroupHeader";
            this.layoutControlGroupHeader.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupHeader.GroupBordersVisible = false;
            this.layoutControlGroupHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemHeaderFreeText,
            this.layoutControlItemHeaderCompanyLogo,
            this.layoutControlItemHeaderCompanyAddress,
            this.layoutControlItemHeaderCompanyName,
            this.layoutControlItemHeaderSorter1,
            this.layoutControlItemHeaderSorter2,
            this.layoutControlItemHeaderSorter3,
            this.layoutControlItemHeaderSorter4,
            this.layoutControlItemHeaderSorter5,
            this.layoutControlItemCustomField1,
            this.layoutControlItemCustomField3,
            this.layoutControlItemCustomField4,
            this.layoutControlItemCustomField5,
            this.layoutControlItemHeaderTimeCardName,
            this.layoutControlItemHeaderPeriod,
            this.layoutControlItemCustomField2,
            this.layoutControlItemHeaderEmployeeBranch});
            this.layoutControlGroupHeader.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupHeader.Name = "Root";
            this.layoutControlGroupHeader.Size = new System.Drawing.Size(646, 408);
            this.layoutControlGroupHeader.TextVisible = false;
            // 
            // layoutControlItemHeaderFreeText
            // 
            this.layoutControlItemHeaderFreeText.Control = this.textEditHeaderFreeText;
            this.layoutControlItemHeaderFreeText.CustomizationFormText = "#Message";
            this.layoutControlItemHeaderFreeText.Location = new System.Drawing.Point(0, 237);
            this.layoutControlItemHeaderFreeText.MinSize = new System.Drawing.Size(54, 50);
            this.layoutControlItemHeaderFreeText.Name = "layoutControlItemHeaderFreeText";
            this.layoutControlItemHeaderFreeText.Size = new System.Drawing.Size(626, 151);
            this.layoutControlItemHeaderFreeText.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemHeaderFreeText.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 0);
            this.layoutControlItemHeaderFreeText.Text = "#Message";
            this.layoutControlItemHeaderFreeText.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemHeaderFreeText.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItemHeaderCompanyLogo
            // 
            this.layoutControlItemHeaderCompanyLogo.Control = this.checkEditHeaderCompanyLogo;
            this.layoutControlItemHeaderCompanyLogo.CustomizationFormText = "layoutControlItemHeaderCompanyLogo";
            this.layoutControlItemHeaderCompanyLogo.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemHeaderCompanyLogo.Name = "layoutControlItemHeaderCompanyLogo";
            this.layoutControlItemHeaderCompanyLogo.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemHeaderCompanyLogo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderCompanyLogo.TextVisible = false;
            // 
            // layoutControlItemHeaderCompanyAddress
            // 
            this.layoutControlItemHeaderCompanyAddress.Control = this.checkEditHeaderCompanyAddress;
            this.layoutControlItemHeaderCompanyAddress.CustomizationFormText = "layoutControlItemHeaderCompanyAddress";
            this.layoutControlItemHeaderCompanyAddress.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItemHeaderCompanyAddress.Name = "layoutControlItemHeaderCompanyAddress";
            this.layoutControlItemHeaderCompanyAddress.Size = new System.Drawing.Size(626, 38);
            this.layoutControlItemHeaderCompanyAddress.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 15);
            this.layoutControlItemHeaderCompanyAddress.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderCompanyAddress.TextVisible = false;
            // 
            // layoutControlItemHeaderCompanyName
            // 
            this.layoutControlItemHeaderCompanyName.Control = this.checkEditHeaderCompanyName;
            this.layoutControlItemHeaderCompanyName.CustomizationFormText = "layoutControlItemHeaderCompanyName";
            this.layoutControlItemHeaderCompanyName.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemHeaderCompanyName.Name = "layoutControlItemHeaderCompanyName";
            this.layoutControlItemHeaderCompanyName.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemHeaderCompanyName.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderCompanyName.TextVisible = false;
            // 
            // layoutControlItemHeaderSorter1
            // 
            this.layoutControlItemHeaderSorter1.Control = this.checkEditHeaderSorter1;
            this.layoutControlItemHeaderSorter1.CustomizationFormText = "layoutControlItemHeaderSorter1";
            this.layoutControlItemHeaderSorter1.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItemHeaderSorter1.Name = "layoutControlItemHeaderSorter1";
            this.layoutControlItemHeaderSorter1.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemHeaderSorter1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderSorter1.TextVisible = false;
            // 
            // layoutControlItemHeaderSorter2
            // 
            this.layoutControlItemHeaderSorter2.Control = this.checkEditHeaderSorter2;
            this.layoutControlItemHeaderSorter2.CustomizationFormText = "layoutControlItemHeaderSorter2";
            this.layoutControlItemHeaderSorter2.Location = new System.Drawing.Point(0, 145);
            this.layoutControlItemHeaderSorter2.Name = "layoutControlItemHeaderSorter2";
            this.layoutControlItemHeaderSorter2.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemHeaderSorter2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderSorter2.TextVisible = false;
            // 
            // layoutControlItemHeaderSorter3
            // 
            this.layoutControlItemHeaderSorter3.Control = this.checkEditHeaderSorter3;
            this.layoutControlItemHeaderSorter3.CustomizationFormText = "layoutControlItemHeaderSorter3";
            this.layoutControlItemHeaderSorter3.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItemHeaderSorter3.Name = "layoutControlItemHeaderSorter3";
            this.layoutControlItemHeaderSorter3.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemHeaderSorter3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderSorter3.TextVisible = false;
            // 
            // layoutControlItemHeaderSorter4
            // 
            this.layoutControlItemHeaderSorter4.Control = this.checkEditHeaderSorter4;
            this.layoutControlItemHeaderSorter4.CustomizationFormText = "layoutControlItemHeaderSorter4";
            this.layoutControlItemHeaderSorter4.Location = new System.Drawing.Point(0, 191);
            this.layoutControlItemHeaderSorter4.Name = "layoutControlItemHeaderSorter4";
            this.layoutControlItemHeaderSorter4.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemHeaderSorter4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderSorter4.TextVisible = false;
            // 
            // layoutControlItemHeaderSorter5
            // 
            this.layoutControlItemHeaderSorter5.Control = this.checkEditHeaderSorter5;
            this.layoutControlItemHeaderSorter5.CustomizationFormText = "layoutControlItemHeaderSorter5";
            this.layoutControlItemHeaderSorter5.Location = new System.Drawing.Point(0, 214);
            this.layoutControlItemHeaderSorter5.Name = "layoutControlItemHeaderSorter5";
            this.layoutControlItemHeaderSorter5.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemHeaderSorter5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderSorter5.TextVisible = false;
            // 
            // layoutControlItemCustomField1
            // 
            this.layoutControlItemCustomField1.Control = this.checkEditHeaderCustomField1;
            this.layoutControlItemCustomField1.CustomizationFormText = "layoutControlItemCustomField1";
            this.layoutControlItemCustomField1.Location = new System.Drawing.Point(313, 122);
            this.layoutControlItemCustomField1.Name = "layoutControlItemCustomField1";
            this.layoutControlItemCustomField1.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemCustomField1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField1.TextVisible = false;
            // 
            // layoutControlItemCustomField3
            // 
            this.layoutControlItemCustomField3.Control = this.checkEditHeaderCustomField3;
            this.layoutControlItemCustomField3.CustomizationFormText = "layoutControlItemCustomField3";
            this.layoutControlItemCustomField3.Location = new System.Drawing.Point(313, 168);
            this.layoutControlItemCustomField3.Name = "layoutControlItemCustomField3";
            this.layoutControlItemCustomField3.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemCustomField3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField3.TextVisible = false;
            // 
            // layoutControlItemCustomField4
            // 
            this.layoutControlItemCustomField4.Control = this.checkEditHeaderCustomField4;
            this.layoutControlItemCustomField4.CustomizationFormText = "layoutControlItemCustomField4";
            this.layoutControlItemCustomField4.Location = new System.Drawing.Point(313, 191);
            this.layoutControlItemCustomField4.Name = "layoutControlItemCustomField4";
            this.layoutControlItemCustomField4.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemCustomField4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField4.TextVisible = false;
            // 
            // layoutControlItemCustomField5
            // 
            this.layoutControlItemCustomField5.Control = this.checkEditHeaderCustomField5;
            this.layoutControlItemCustomField5.CustomizationFormText = "layoutControlItemCustomField5";
            this.layoutControlItemCustomField5.Location = new System.Drawing.Point(313, 214);
            this.layoutControlItemCustomField5.Name = "layoutControlItemCustomField5";
            this.layoutControlItemCustomField5.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemCustomField5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField5.TextVisible = false;
            // 
            // layoutControlItemHeaderTimeCardName
            // 
            this.layoutControlItemHeaderTimeCardName.Control = this.checkEditHeaderTimeCardName;
            this.layoutControlItemHeaderTimeCardName.CustomizationFormText = "layoutControlItemHeaderTimeCardName";
            this.layoutControlItemHeaderTimeCardName.Location = new System.Drawing.Point(313, 0);
            this.layoutControlItemHeaderTimeCardName.Name = "layoutControlItemHeaderTimeCardName";
            this.layoutControlItemHeaderTimeCardName.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemHeaderTimeCardName.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderTimeCardName.TextVisible = false;
            // 
            // layoutControlItemHeaderPeriod
            // 
            this.layoutControlItemHeaderPeriod.Control = this.checkEditHeaderPeriod;
            this.layoutControlItemHeaderPeriod.CustomizationFormText = "layoutControlItemHeaderPeriod";
            this.layoutControlItemHeaderPeriod.Location = new System.Drawing.Point(313, 23);
            this.layoutControlItemHeaderPeriod.Name = "layoutControlItemHeaderPeriod";
            this.layoutControlItemHeaderPeriod.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemHeaderPeriod.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderPeriod.TextVisible = false;
            // 
            // layoutControlItemCustomField2
            // 
            this.layoutControlItemCustomField2.Control = this.checkEditHeaderCustomField2;
            this.layoutControlItemCustomField2.CustomizationFormText = "layoutControlItemCustomField2";
            this.layoutControlItemCustomField2.Location = new System.Drawing.Point(313, 145);
            this.layoutControlItemCustomField2.Name = "layoutControlItemCustomField2";
            this.layoutControlItemCustomField2.Size = new System.Drawing.Size(313, 23);
            this.layoutControlItemCustomField2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCustomField2.TextVisible = false;
            // 
            // layoutControlItemHeaderEmployeeBranch
            // 
            this.layoutControlItemHeaderEmployeeBranch.Control = this.checkEditHeaderBranch;
            this.layoutControlItemHeaderEmployeeBranch.CustomizationFormText = "layoutControlItemHeaderEmployeeBranch";
            this.layoutControlItemHeaderEmployeeBranch.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItemHeaderEmployeeBranch.Name = "layoutControlItemHeaderEmployeeBranch";
            this.layoutControlItemHeaderEmployeeBranch.Size = new System.Drawing.Size(626, 38);
            this.layoutControlItemHeaderEmployeeBranch.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 15);
            this.layoutControlItemHeaderEmployeeBranch.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHeaderEmployeeBranch.TextVisible = false;
            // 
            // xtraTabPageDayDetails
            // 
            this.xtraTabPageDayDetails.Controls.Add(this.layoutControlDayDetails);
            this.xtraTabPageDayDetails.Name = "xtraTabPageDayDetails";
            this.xtraTabPageDayDetails.Size = new System.Drawing.Size(646, 408);
            this.xtraTabPageDayDetails.Text = "￼";
            // 
            // layoutControlDayDetails
            // 
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayPermission);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayLateMealEnd);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayEarlyMealStart);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayEarlyLeave);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayDelay);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayOvertime);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayBalanceTime);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayWorkableTime);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayWorkedTime);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayEvents);
            this.layoutControlDayDetails.Controls.Add(this.checkEditDayDetails);
            this.layoutControlDayDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlDayDetails.Location = new System.Drawing.Point(0, 0);
            this.layoutControlDayDetails.Name = "layoutControlDayDetails";
            this.layoutControlDayDetails.Root = this.layoutControlGroupDayDetails;
            this.layoutControlDayDetails.Size = new System.Drawing.Size(646, 408);
            this.layoutControlDayDetails.TabIndex = 1;
            this.layoutControlDayDetails.Text = "LayoutControl1";
            // 
            // checkEditDayPermission
            // 
            this.checkEditDayPermission.Location = new System.Drawing.Point(40, 247);
            this.checkEditDayPermission.Name = "checkEditDayPermission";
            this.checkEditDayPermission.Properties.Caption = "#Permission";
            this.checkEditDayPermission.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayPermission.StyleController = this.layoutControlDayDetails;
            this.checkEditDayPermission.TabIndex = 21;
            // 
            // checkEditDayLateMealEnd
            // 
            this.checkEditDayLateMealEnd.Location = new System.Drawing.Point(40, 178);
            this.checkEditDayLateMealEnd.Name = "checkEditDayLateMealEnd";
            this.checkEditDayLateMealEnd.Properties.Caption = "#MealDelay";
            this.checkEditDayLateMealEnd.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayLateMealEnd.StyleController = this.layoutControlDayDetails;
            this.checkEditDayLateMealEnd.TabIndex = 21;
            // 
            // checkEditDayEarlyMealStart
            // 
            this.checkEditDayEarlyMealStart.Location = new System.Drawing.Point(40, 224);
            this.checkEditDayEarlyMealStart.Name = "checkEditDayEarlyMealStart";
            this.checkEditDayEarlyMealStart.Properties.Caption = "#EarlyMealStart";
            this.checkEditDayEarlyMealStart.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayEarlyMealStart.StyleController = this.layoutControlDayDetails;
            this.checkEditDayEarlyMealStart.TabIndex = 20;
            // 
            // checkEditDayEarlyLeave
            // 
            this.checkEditDayEarlyLeave.Location = new System.Drawing.Point(40, 201);
            this.checkEditDayEarlyLeave.Name = "checkEditDayEarlyLeave";
            this.checkEditDayEarlyLeave.Properties.Caption = "#EarlyLeave";
            this.checkEditDayEarlyLeave.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayEarlyLeave.StyleController = this.layoutControlDayDetails;
            this.checkEditDayEarlyLeave.TabIndex = 19;
            // 
            // checkEditDayDelay
            // 
            this.checkEditDayDelay.Location = new System.Drawing.Point(40, 155);
            this.checkEditDayDelay.Name = "checkEditDayDelay";
            this.checkEditDayDelay.Properties.Caption = "#Delay";
            this.checkEditDayDelay.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayDelay.StyleController = this.layoutControlDayDetails;
            this.checkEditDayDelay.TabIndex = 18;
            // 
            // checkEditDayOvertime
            // 
            this.checkEditDayOvertime.Location = new System.Drawing.Point(40, 132);
            this.checkEditDayOvertime.Name = "checkEditDayOvertime";
            this.checkEditDayOvertime.Properties.Caption = "#Overtime";
            this.checkEditDayOvertime.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayOvertime.StyleController = this.layoutControlDayDetails;
            this.checkEditDayOvertime.TabIndex = 17;
            // 
            // checkEditDayBalanceTime
            // 
            this.checkEditDayBalanceTime.Location = new System.Drawing.Point(40, 109);
            this.checkEditDayBalanceTime.Name = "checkEditDayBalanceTime";
            this.checkEditDayBalanceTime.Properties.Caption = "#BalanceTime";
            this.checkEditDayBalanceTime.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayBalanceTime.StyleController = this.layoutControlDayDetails;
            this.checkEditDayBalanceTime.TabIndex = 16;
            // 
            // checkEditDayWorkableTime
            // 
            this.checkEditDayWorkableTime.Location = new System.Drawing.Point(40, 86);
            this.checkEditDayWorkableTime.Name = "checkEditDayWorkableTime";
            this.checkEditDayWorkableTime.Properties.Caption = "#WorkableTime";
            this.checkEditDayWorkableTime.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayWorkableTime.StyleController = this.layoutControlDayDetails;
            this.checkEditDayWorkableTime.TabIndex = 14;
            // 
            // checkEditDayWorkedTime
            // 
            this.checkEditDayWorkedTime.Location = new System.Drawing.Point(40, 63);
            this.checkEditDayWorkedTime.Name = "checkEditDayWorkedTime";
            this.checkEditDayWorkedTime.Properties.Caption = "#WorkedTime";
            this.checkEditDayWorkedTime.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayWorkedTime.StyleController = this.layoutControlDayDetails;
            this.checkEditDayWorkedTime.TabIndex = 12;
            // 
            // checkEditDayEvents
            // 
            this.checkEditDayEvents.Location = new System.Drawing.Point(40, 40);
            this.checkEditDayEvents.Name = "checkEditDayEvents";
            this.checkEditDayEvents.Properties.Caption = "#Events";
            this.checkEditDayEvents.Size = new System.Drawing.Size(594, 19);
            this.checkEditDayEvents.StyleController = this.layoutControlDayDetails;
            this.checkEditDayEvents.TabIndex = 11;
            // 
            // checkEditDayDetails
            // 
            this.checkEditDayDetails.Location = new System.Drawing.Point(12, 12);
            this.checkEditDayDetails.Name = "checkEditDayDetails";
            this.checkEditDayDetails.Properties.Caption = "#DayDetails";
            this.checkEditDayDetails.Size = new System.Drawing.Size(622, 19);
            this.checkEditDayDetails.StyleController = this.layoutControlDayDetails;
            this.checkEditDayDetails.TabIndex = 10;
            this.checkEditDayDetails.CheckedChanged += new System.EventHandler(this.CheckEditDayDetails_CheckedChanged);
            // 
            // layoutControlGroupDayDetails
            // 
            this.layoutControlGroupDayDetails.CustomizationFormText = "layoutControlGroupDayDetails";
            this.layoutControlGroupDayDetails.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupDayDetails.GroupBordersVisible = false;
            this.layoutControlGroupDayDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDayDetails,
            this.layoutControlItemDayEvents,
            this.layoutControlItemDayWorkedTime,
            this.layoutControlItemDayWorkableTime,
            this.layoutControlItemDayBalanceTime,
            this.layoutControlItemDayOvertime,
            this.layoutControlItemDayDelay,
            this.layoutControlItemDayEarlyLeave,
            this.layoutControlItemDayEarlyMealStart,
            this.layoutControlItemDayLateMealEnd,
            this.layoutControlItemDayPermission});
            this.layoutControlGroupDayDetails.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDayDetails.Name = "Root";
            this.layoutControlGroupDayDetails.Size = new System.Drawing.Size(646, 408);
            this.layoutControlGroupDayDetails.TextVisible = false;
            // 
            // layoutControlItemDayDetails
            // 
            this.layoutControlItemDayDetails.Control = this.checkEditDayDetails;
            this.layoutControlItemDayDetails.CustomizationFormText = "layoutControlItemDayDetails";
            this.layoutControlItemDayDetails.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDayDetails.Name = "layoutControlItemDayDetails";
            this.layoutControlItemDayDetails.Size = new System.Drawing.Size(626, 28);
            this.layoutControlItemDayDetails.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this.layoutControlItemDayDetails.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayDetails.TextVisible = false;
            // 
            // layoutControlItemDayEvents
            // 
            this.layoutControlItemDayEvents.Control = this.checkEditDayEvents;
            this.layoutControlItemDayEvents.CustomizationFormText = "layoutControlItemDayEvents";
            this.layoutControlItemDayEvents.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItemDayEvents.Name = "layoutControlItemDayEvents";
            this.layoutControlItemDayEvents.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayEvents.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemDayEvents.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayEvents.TextVisible = false;
            // 
            // layoutControlItemDayWorkedTime
            // 
            this.layoutControlItemDayWorkedTime.Control = this.checkEditDayWorkedTime;
            this.layoutControlItemDayWorkedTime.CustomizationFormText = "layoutControlItemDayWorkedTime";
            this.layoutControlItemDayWorkedTime.Location = new System.Drawing.Point(0, 51);
            this.layoutControlItemDayWorkedTime.Name = "layoutControlItemDayWorkedTime";
            this.layoutControlItemDayWorkedTime.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayWorkedTime.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemDayWorkedTime.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayWorkedTime.TextVisible = false;
            // 
            // layoutControlItemDayWorkableTime
            // 
            this.layoutControlItemDayWorkableTime.Control = this.checkEditDayWorkableTime;
            this.layoutControlItemDayWorkableTime.CustomizationFormText = "layoutControlItemDayWorkableTime";
            this.layoutControlItemDayWorkableTime.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItemDayWorkableTime.Name = "layoutControlItemDayWorkableTime";
            this.layoutControlItemDayWorkableTime.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayWorkableTime.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemDayWorkableTime.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayWorkableTime.TextVisible = false;
            // 
            // layoutControlItemDayBalanceTime
            // 
            this.layoutControlItemDayBalanceTime.Control = this.checkEditDayBalanceTime;
            this.layoutControlItemDayBalanceTime.CustomizationFormText = "layoutControlItemDayBalanceTime";
            this.layoutControlItemDayBalanceTime.Location = new System.Drawing.Point(0, 97);
            this.layoutControlItemDayBalanceTime.Name = "layoutControlItemDayBalanceTime";
            this.layoutControlItemDayBalanceTime.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayBalanceTime.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemDayBalanceTime.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayBalanceTime.TextVisible = false;
            // 
            // layoutControlItemDayOvertime
            // 
            this.layoutControlItemDayOvertime.Control = this.checkEditDayOvertime;
            this.layoutControlItemDayOvertime.CustomizationFormText = "layoutControlItemDayOvertime";
            this.layoutControlItemDayOvertime.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItemDayOvertime.Name = "layoutControlItemDayOvertime";
            this.layoutControlItemDayOvertime.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayOvertime.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemDayOvertime.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayOvertime.TextVisible = false;
            // 
            // layoutControlItemDayDelay
            // 
            this.layoutControlItemDayDelay.Control = this.checkEditDayDelay;
            this.layoutControlItemDayDelay.CustomizationFormText = "layoutControlItemDayDelay";
            this.layoutControlItemDayDelay.Location = new System.Drawing.Point(0, 143);
            this.layoutControlItemDayDelay.Name = "layoutControlItemDayDelay";
            this.layoutControlItemDayDelay.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayDelay.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemDayDelay.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayDelay.TextVisible = false;
            // 
            // layoutControlItemDayEarlyLeave
            // 
            this.layoutControlItemDayEarlyLeave.Control = this.checkEditDayEarlyLeave;
            this.layoutControlItemDayEarlyLeave.CustomizationFormText = "layoutControlItemDayEarlyLeave";
            this.layoutControlItemDayEarlyLeave.Location = new System.Drawing.Point(0, 189);
            this.layoutControlItemDayEarlyLeave.Name = "layoutControlItemDayEarlyLeave";
            this.layoutControlItemDayEarlyLeave.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayEarlyLeave.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemDayEarlyLeave.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayEarlyLeave.TextVisible = false;
            // 
            // layoutControlItemDayEarlyMealStart
            // 
            this.layoutControlItemDayEarlyMealStart.Control = this.checkEditDayEarlyMealStart;
            this.layoutControlItemDayEarlyMealStart.CustomizationFormText = "layoutControlItemDayEarlyMealStart";
            this.layoutControlItemDayEarlyMealStart.Location = new System.Drawing.Point(0, 212);
            this.layoutControlItemDayEarlyMealStart.Name = "layoutControlItemDayEarlyMealStart";
            this.layoutControlItemDayEarlyMealStart.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayEarlyMealStart.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemDayEarlyMealStart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayEarlyMealStart.TextVisible = false;
            // 
            // layoutControlItemDayLateMealEnd
            // 
            this.layoutControlItemDayLateMealEnd.Control = this.checkEditDayLateMealEnd;
            this.layoutControlItemDayLateMealEnd.CustomizationFormText = "layoutControlItemDayLateMealEnd";
            this.layoutControlItemDayLateMealEnd.Location = new System.Drawing.Point(0, 166);
            this.layoutControlItemDayLateMealEnd.Name = "layoutControlItemDayLateMealEnd";
            this.layoutControlItemDayLateMealEnd.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayLateMealEnd.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemDayLateMealEnd.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayLateMealEnd.TextVisible = false;
            // 
            // layoutControlItemDayPermission
            // 
            this.layoutControlItemDayPermission.Control = this.checkEditDayPermission;
            this.layoutControlItemDayPermission.CustomizationFormText = "layoutControlItemDayPermission";
            this.layoutControlItemDayPermission.Location = new System.Drawing.Point(0, 235);
            this.layoutControlItemDayPermission.Name = "layoutControlItemDayPermission";
            this.layoutControlItemDayPermission.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDayPermission.Size = new System.Drawing.Size(626, 153);
            this.layoutControlItemDayPermission.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayPermission.TextVisible = false;
            // 
            // xtraTabPageDayFilters
            // 
            this.xtraTabPageDayFilters.Controls.Add(this.layoutControlDayFilters);
            this.xtraTabPageDayFilters.Name = "xtraTabPageDayFilters";
            this.xtraTabPageDayFilters.Size = new System.Drawing.Size(646, 408);
            this.xtraTabPageDayFilters.Text = "￼";
            // 
            // layoutControlDayFilters
            // 
            this.layoutControlDayFilters.Controls.Add(this.dayFiltersSelectorDayFilters);
            this.layoutControlDayFilters.Controls.Add(this.radioGroupExDayFiltersMode);
            this.layoutControlDayFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlDayFilters.Location = new System.Drawing.Point(0, 0);
            this.layoutControlDayFilters.Name = "layoutControlDayFilters";
            this.layoutControlDayFilters.Root = this.layoutControlGroupDayFilters;
            this.layoutControlDayFilters.Size = new System.Drawing.Size(646, 408);
            this.layoutControlDayFilters.TabIndex = 1;
            this.layoutControlDayFilters.Text = "LayoutControl1";
            // 
            // dayFiltersSelectorDayFilters
            // 
            this.dayFiltersSelectorDayFilters.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dayFiltersSelectorDayFilters.Appearance.Options.UseBackColor = true;
            this.dayFiltersSelectorDayFilters.InnerPadding = new System.Windows.Forms.Padding(0);
            this.dayFiltersSelectorDayFilters.Location = new System.Drawing.Point(40, 66);
            this.dayFiltersSelectorDayFilters.Name = "dayFiltersSelectorDayFilters";
            this.dayFiltersSelectorDayFilters.ScrollBarSmallChange = 25;
            this.dayFiltersSelectorDayFilters.Size = new System.Drawing.Size(606, 342);
            this.dayFiltersSelectorDayFilters.TabIndex = 24;
            this.dayFiltersSelectorDayFilters.TabStop = false;
            // 
            // radioGroupExDayFiltersMode
            // 
            this.radioGroupExDayFiltersMode.AutoSizeInLayoutControl = true;
            this.radioGroupExDayFiltersMode.Location = new System.Drawing.Point(12, 12);
            this.radioGroupExDayFiltersMode.MinimumSize = new System.Drawing.Size(0, 50);
            this.radioGroupExDayFiltersMode.Name = "radioGroupExDayFiltersMode";
            this.radioGroupExDayFiltersMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupExDayFiltersMode.Size = new System.Drawing.Size(632, 50);
            this.radioGroupExDayFiltersMode.StyleController = this.layoutControlDayFilters;
            this.radioGroupExDayFiltersMode.TabIndex = 23;
            this.radioGroupExDayFiltersMode.SelectedIndexChanged += new System.EventHandler(this.RadioGroupExDayFiltersMode_SelectedIndexChanged);
            // 
            // layoutControlGroupDayFilters
            // 
            this.layoutControlGroupDayFilters.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupDayFilters.GroupBordersVisible = false;
            this.layoutControlGroupDayFilters.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDayFilter,
            this.layoutControlItemDayFilters});
            this.layoutControlGroupDayFilters.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDayFilters.Name = "Root";
            this.layoutControlGroupDayFilters.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 10, 0);
            this.layoutControlGroupDayFilters.Size = new System.Drawing.Size(646, 408);
            this.layoutControlGroupDayFilters.TextVisible = false;
            // 
            // layoutControlItemDayFilter
            // 
            this.layoutControlItemDayFilter.Control = this.radioGroupExDayFiltersMode;
            this.layoutControlItemDayFilter.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDayFilter.Name = "layoutControlItemDayFilter";
            this.layoutControlItemDayFilter.Size = new System.Drawing.Size(636, 54);
            this.layoutControlItemDayFilter.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayFilter.TextVisible = false;
            // 
            // layoutControlItemDayFilters
            // 
            this.layoutControlItemDayFilters.Control = this.dayFiltersSelectorDayFilters;
            this.layoutControlItemDayFilters.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItemDayFilters.Name = "layoutControlItemDayFilters";
            this.layoutControlItemDayFilters.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 0, 2, 0);
            this.layoutControlItemDayFilters.Size = new System.Drawing.Size(636, 344);
            this.layoutControlItemDayFilters.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDayFilters.TextVisible = false;
            // 
            // xtraTabPageTotal
            // 
            this.xtraTabPageTotal.Controls.Add(this.layoutControlTotal);
            this.xtraTabPageTotal.Name = "xtraTabPageTotal";
            this.xtraTabPageTotal.Size = new System.Drawing.Size(646, 408);
            this.xtraTabPageTotal.Text = "￼";
            // 
            // layoutControlTotal
            // 
            this.layoutControlTotal.Controls.Add(this.checkEditTotalIncludeDecimalFormat);
            this.layoutControlTotal.Controls.Add(this.checkEditTotalWorkedTimePercent);
            this.layoutControlTotal.Controls.Add(this.checkEditTotalWorkedTime);
            this.layoutControlTotal.Controls.Add(this.totalFieldSelectorTotalFields);
            this.layoutControlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlTotal.Location = new System.Drawing.Point(0, 0);
            this.layoutControlTotal.Name = "layoutControlTotal";
            this.layoutControlTotal.Root = this.layoutControlGroupSummary;
            this.layoutControlTotal.Size = new System.Drawing.Size(646, 408);
            this.layoutControlTotal.TabIndex = 1;
            this.layoutControlTotal.Text = "LayoutControl1";
            // 
            // checkEditTotalIncludeDecimalFormat
            // 
            this.checkEditTotalIncludeDecimalFormat.Location = new System.Drawing.Point(12, 377);
            this.checkEditTotalIncludeDecimalFormat.Name = "checkEditTotalIncludeDecimalFormat";
            this.checkEditTotalIncludeDecimalFormat.Properties.Caption = "#IncludeDecimalFormat";
            this.checkEditTotalIncludeDecimalFormat.Size = new System.Drawing.Size(622, 19);
            this.checkEditTotalIncludeDecimalFormat.StyleController = this.layoutControlTotal;
            this.checkEditTotalIncludeDecimalFormat.TabIndex = 20;
            // 
            // checkEditTotalWorkedTimePercent
            // 
            this.checkEditTotalWorkedTimePercent.Location = new System.Drawing.Point(12, 35);
            this.checkEditTotalWorkedTimePercent.Name = "checkEditTotalWorkedTimePercent";
            this.checkEditTotalWorkedTimePercent.Properties.Caption = "#WorkedTimePercent";
            this.checkEditTotalWorkedTimePercent.Size = new System.Drawing.Size(622, 19);
            this.checkEditTotalWorkedTimePercent.StyleController = this.layoutControlTotal;
            this.checkEditTotalWorkedTimePercent.TabIndex = 19;
            // 
            // checkEditTotalWorkedTime
            // 
            this.checkEditTotalWorkedTime.Location = new System.Drawing.Point(12, 12);
            this.checkEditTotalWorkedTime.Name = "checkEditTotalWorkedTime";
            this.checkEditTotalWorkedTime.Properties.Caption = "#WorkedTime";
            this.checkEditTotalWorkedTime.Size = new System.Drawing.Size(622, 19);
            this.checkEditTotalWorkedTime.StyleController = this.layoutControlTotal;
            this.checkEditTotalWorkedTime.TabIndex = 17;
            // 
            // totalFieldSelectorTotalFields
            // 
            this.totalFieldSelectorTotalFields.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.totalFieldSelectorTotalFields.BackColor = System.Drawing.Color.Transparent;
            this.totalFieldSelectorTotalFields.Location = new System.Drawing.Point(12, 58);
            this.totalFieldSelectorTotalFields.Name = "totalFieldSelectorTotalFields";
            this.totalFieldSelectorTotalFields.Size = new System.Drawing.Size(622, 315);
            this.totalFieldSelectorTotalFields.TabIndex = 4;
            this.totalFieldSelectorTotalFields.Value = new ReportFieldSettings[0];
            // 
            // layoutControlGroupSummary
            // 
            this.layoutControlGroupSummary.CustomizationFormText = "layoutControlGroupSummary";
            this.layoutControlGroupSummary.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupSummary.GroupBordersVisible = false;
            this.layoutControlGroupSummary.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSummaryFields,
            this.layoutControlItemWorkedTime,
            this.layoutControlItemTotalWorkedTimePercent,
            this.layoutControlItemTotalIncludeDecimalFormat});
            this.layoutControlGroupSummary.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSummary.Name = "layoutControlGroupSummary";
            this.layoutControlGroupSummary.Size = new System.Drawing.Size(646, 408);
            this.layoutControlGroupSummary.TextVisible = false;
            // 
            // layoutControlItemSummaryFields
            // 
            this.layoutControlItemSummaryFields.Control = this.totalFieldSelectorTotalFields;
            this.layoutControlItemSummaryFields.CustomizationFormText = "layoutControlItemSummaryFields";
            this.layoutControlItemSummaryFields.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItemSummaryFields.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItemSummaryFields.Name = "layoutControlItemSummaryFields";
            this.layoutControlItemSummaryFields.Size = new System.Drawing.Size(626, 319);
            this.layoutControlItemSummaryFields.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemSummaryFields.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSummaryFields.TextVisible = false;
            // 
            // layoutControlItemWorkedTime
            // 
            this.layoutControlItemWorkedTime.Control = this.checkEditTotalWorkedTime;
            this.layoutControlItemWorkedTime.CustomizationFormText = "layoutControlItemWorkedTime";
            this.layoutControlItemWorkedTime.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemWorkedTime.Name = "layoutControlItemWorkedTime";
            this.layoutControlItemWorkedTime.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemWorkedTime.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemWorkedTime.TextVisible = false;
            // 
            // layoutControlItemTotalWorkedTimePercent
            // 
            this.layoutControlItemTotalWorkedTimePercent.Control = this.checkEditTotalWorkedTimePercent;
            this.layoutControlItemTotalWorkedTimePercent.CustomizationFormText = "layoutControlItemTotalWorkedTimePercent";
            this.layoutControlItemTotalWorkedTimePercent.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemTotalWorkedTimePercent.Name = "layoutControlItemTotalWorkedTimePercent";
            this.layoutControlItemTotalWorkedTimePercent.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemTotalWorkedTimePercent.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTotalWorkedTimePercent.TextVisible = false;
            // 
            // layoutControlItemTotalIncludeDecimalFormat
            // 
            this.layoutControlItemTotalIncludeDecimalFormat.Control = this.checkEditTotalIncludeDecimalFormat;
            this.layoutControlItemTotalIncludeDecimalFormat.CustomizationFormText = "layoutControlItemTotalIncludeDecimalFormat";
            this.layoutControlItemTotalIncludeDecimalFormat.Location = new System.Drawing.Point(0, 365);
            this.layoutControlItemTotalIncludeDecimalFormat.Name = "layoutControlItemTotalIncludeDecimalFormat";
            this.layoutControlItemTotalIncludeDecimalFormat.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemTotalIncludeDecimalFormat.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTotalIncludeDecimalFormat.TextVisible = false;
            // 
            // xtraTabPageFooter
            // 
            this.xtraTabPageFooter.Controls.Add(this.layoutControlFooter);
            this.xtraTabPageFooter.Name = "xtraTabPageFooter";
            this.xtraTabPageFooter.Size = new System.Drawing.Size(646, 408);
            this.xtraTabPageFooter.Text = "￼";
            // 
            // layoutControlFooter
            // 
            this.layoutControlFooter.Controls.Add(this.checkEditFooterPageInfo);
            this.layoutControlFooter.Controls.Add(this.textEditFooterFreeText);
            this.layoutControlFooter.Controls.Add(this.checkEditSignature);
            this.layoutControlFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlFooter.Location = new System.Drawing.Point(0, 0);
            this.layoutControlFooter.Name = "layoutControlFooter";
            this.layoutControlFooter.Root = this.layoutControlGroupFooter;
            this.layoutControlFooter.Size = new System.Drawing.Size(646, 408);
            this.layoutControlFooter.TabIndex = 1;
            this.layoutControlFooter.Text = "LayoutControl1";
            // 
            // checkEditFooterPageInfo
            // 
            this.checkEditFooterPageInfo.Location = new System.Drawing.Point(12, 88);
            this.checkEditFooterPageInfo.Name = "checkEditFooterPageInfo";
            this.checkEditFooterPageInfo.Properties.Caption = "#FooterPageInfo";
            this.checkEditFooterPageInfo.Size = new System.Drawing.Size(622, 19);
            this.checkEditFooterPageInfo.StyleController = this.layoutControlFooter;
            this.checkEditFooterPageInfo.TabIndex = 10;
            // 
            // textEditFooterFreeText
            // 
            this.textEditFooterFreeText.Location = new System.Drawing.Point(12, 56);
            this.textEditFooterFreeText.Name = "textEditFooterFreeText";
            this.textEditFooterFreeText.Size = new System.Drawing.Size(622, 20);
            this.textEditFooterFreeText.StyleController = this.layoutControlFooter;
            this.textEditFooterFreeText.TabIndex = 15;
            // 
            // checkEditSignature
            // 
            this.checkEditSignature.Location = new System.Drawing.Point(12, 12);
            this.checkEditSignature.Name = "checkEditSignature";
            this.checkEditSignature.Properties.Caption = "#EmployeeSignature";
            this.checkEditSignature.Size = new System.Drawing.Size(622, 19);
            this.checkEditSignature.StyleController = this.layoutControlFooter;
            this.checkEditSignature.TabIndex = 13;
            // 
            // layoutControlGroupFooter
            // 
            this.layoutControlGroupFooter.CustomizationFormText = "layoutControlGroupFooter";
            this.layoutControlGroupFooter.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupFooter.GroupBordersVisible = false;
            this.layoutControlGroupFooter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSignature,
            this.layoutControlItemFooterPageInfo,
            this.layoutControlItemFooterFreeText});
            this.layoutControlGroupFooter.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupFooter.Name = "layoutControlGroupFooter";
            this.layoutControlGroupFooter.Size = new System.Drawing.Size(646, 408);
            this.layoutControlGroupFooter.TextVisible = false;
            // 
            // layoutControlItemSignature
            // 
            this.layoutControlItemSignature.Control = this.checkEditSignature;
            this.layoutControlItemSignature.CustomizationFormText = "layoutControlItemSignature";
            this.layoutControlItemSignature.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSignature.Name = "layoutControlItemSignature";
            this.layoutControlItemSignature.Size = new System.Drawing.Size(626, 23);
            this.layoutControlItemSignature.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSignature.TextVisible = false;
            // 
            // layoutControlItemFooterPageInfo
            // 
            this.layoutControlItemFooterPageInfo.Control = this.checkEditFooterPageInfo;
            this.layoutControlItemFooterPageInfo.CustomizationFormText = "layoutControlItemFooterPageInfo";
            this.layoutControlItemFooterPageInfo.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItemFooterPageInfo.Name = "layoutControlItemFooterPageInfo";
            this.layoutControlItemFooterPageInfo.Size = new System.Drawing.Size(626, 312);
            this.layoutControlItemFooterPageInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFooterPageInfo.TextVisible = false;
            // 
            // layoutControlItemFooterFreeText
            // 
            this.layoutControlItemFooterFreeText.Control = this.textEditFooterFreeText;
            this.layoutControlItemFooterFreeText.CustomizationFormText = "#Message";
            this.layoutControlItemFooterFreeText.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemFooterFreeText.Name = "layoutControlItemFooterFreeText";
            this.layoutControlItemFooterFreeText.Size = new System.Drawing.Size(626, 53);
            this.layoutControlItemFooterFreeText.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 8);
            this.layoutControlItemFooterFreeText.Text = "#Message";
            this.layoutControlItemFooterFreeText.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemFooterFreeText.TextSize = new System.Drawing.Size(50, 13);
            // 
            // xtraTabPagePrinting
            // 
            this.xtraTabPagePrinting.Controls.Add(this.layoutControlPrinting);
            this.xtraTabPagePrinting.Name = "xtraTabPagePrinting";
            this.xtraTabPagePrinting.Size = new System.Drawing.Size(646, 408);
            this.xtraTabPagePrinting.Text = "￼";
            // 
            // layoutControlPrinting
            // 
            this.layoutControlPrinting.Controls.Add(this.comboBoxExPaperKind);
            this.layoutControlPrinting.Controls.Add(this.labelControlUnits);
            this.layoutControlPrinting.Controls.Add(this.tableLayoutPanelMargins);
            this.layoutControlPrinting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlPrinting.Location = new System.Drawing.Point(0, 0);
            this.layoutControlPrinting.Name = "layoutControlPrinting";
            this.layoutControlPrinting.Root = this.layoutControlGroupPrinting;
            this.layoutControlPrinting.Size = new System.Drawing.Size(646, 408);
            this.layoutControlPrinting.TabIndex = 1;
            this.layoutControlPrinting.Text = "LayoutControl1";
            // 
            // comboBoxExPaperKind
            // 
            this.comboBoxExPaperKind.EditValue = "";
            this.comboBoxExPaperKind.Location = new System.Drawing.Point(70, 12);
            this.comboBoxExPaperKind.MaximumSize = new System.Drawing.Size(200, 0);
            this.comboBoxExPaperKind.MinimumSize = new System.Drawing.Size(200, 0);
            this.comboBoxExPaperKind.Name = "comboBoxExPaperKind";
            this.comboBoxExPaperKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxExPaperKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxExPaperKind.Size = new System.Drawing.Size(200, 20);
            this.comboBoxExPaperKind.StyleController = this.layoutControlPrinting;
            this.comboBoxExPaperKind.TabIndex = 11;
            this.comboBoxExPaperKind.SelectedIndexChanged += new System.EventHandler(this.ComboBoxExPaperKind_SelectedIndexChanged);
            // 
            // labelControlUnits
            // 
            this.labelControlUnits.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlUnits.Enabled = false;
            this.labelControlUnits.Location = new System.Drawing.Point(24, 371);
            this.labelControlUnits.Name = "labelControlUnits";
            this.labelControlUnits.Size = new System.Drawing.Size(32, 13);
            this.labelControlUnits.StyleController = this.layoutControlPrinting;
            this.labelControlUnits.TabIndex = 10;
            this.labelControlUnits.Text = "#Units";
            // 
            // tableLayoutPanelMargins
            // 
            this.tableLayoutPanelMargins.ColumnCount = 3;
            this.tableLayoutPanelMargins.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.tableLayoutPanelMargins.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanelMargins.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.tableLayoutPanelMargins.Controls.Add(this.spinEditMarginTop, 1, 0);
            this.tableLayoutPanelMargins.Controls.Add(this.spinEditMarginLeft, 0, 1);
            this.tableLayoutPanelMargins.Controls.Add(this.spinEditMarginBottom, 1, 2);
            this.tableLayoutPanelMargins.Controls.Add(this.spinEditMarginRight, 2, 1);
            this.tableLayoutPanelMargins.Controls.Add(this.panelSheet, 1, 1);
            this.tableLayoutPanelMargins.Location = new System.Drawing.Point(24, 77);
            this.tableLayoutPanelMargins.Name = "tableLayoutPanelMargins";
            this.tableLayoutPanelMargins.RowCount = 3;
            this.tableLayoutPanelMargins.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelMargins.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelMargins.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelMargins.Size = new System.Drawing.Size(598, 290);
            this.tableLayoutPanelMargins.TabIndex = 5;
            // 
            // spinEditMarginTop
            // 
            this.spinEditMarginTop.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.spinEditMarginTop.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMarginTop.Location = new System.Drawing.Point(273, 20);
            this.spinEditMarginTop.Name = "spinEditMarginTop";
            this.spinEditMarginTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMarginTop.Properties.IsFloatValue = false;
            this.spinEditMarginTop.Properties.Mask.EditMask = "d";
            this.spinEditMarginTop.Size = new System.Drawing.Size(50, 20);
            this.spinEditMarginTop.TabIndex = 0;
            // 
            // spinEditMarginLeft
            // 
            this.spinEditMarginLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.spinEditMarginLeft.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMarginLeft.Location = new System.Drawing.Point(168, 134);
            this.spinEditMarginLeft.Name = "spinEditMarginLeft";
            this.spinEditMarginLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMarginLeft.Properties.IsFloatValue = false;
            this.spinEditMarginLeft.Properties.Mask.EditMask = "d";
            this.spinEditMarginLeft.Size = new System.Drawing.Size(50, 20);
            this.spinEditMarginLeft.TabIndex = 1;
            // 
            // spinEditMarginBottom
            // 
            this.spinEditMarginBottom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.spinEditMarginBottom.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMarginBottom.Location = new System.Drawing.Point(273, 249);
            this.spinEditMarginBottom.Name = "spinEditMarginBottom";
            this.spinEditMarginBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMarginBottom.Properties.IsFloatValue = false;
            this.spinEditMarginBottom.Properties.Mask.EditMask = "d";
            this.spinEditMarginBottom.Size = new System.Drawing.Size(50, 20);
            this.spinEditMarginBottom.TabIndex = 2;
            // 
            // spinEditMarginRight
            // 
            this.spinEditMarginRight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.spinEditMarginRight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMarginRight.Location = new System.Drawing.Point(379, 134);
            this.spinEditMarginRight.Name = "spinEditMarginRight";
            this.spinEditMarginRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMarginRight.Properties.IsFloatValue = false;
            this.spinEditMarginRight.Properties.Mask.EditMask = "d";
            this.spinEditMarginRight.Size = new System.Drawing.Size(50, 20);
            this.spinEditMarginRight.TabIndex = 3;
            // 
            // panelSheet
            // 
            this.panelSheet.BackColor = System.Drawing.Color.White;
            this.panelSheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSheet.Location = new System.Drawing.Point(224, 46);
            this.panelSheet.Name = "panelSheet";
            this.panelSheet.Size = new System.Drawing.Size(149, 197);
            this.panelSheet.TabIndex = 4;
            // 
            // layoutControlGroupPrinting
            // 
            this.layoutControlGroupPrinting.CustomizationFormText = "layoutControlGroupPrinting";
            this.layoutControlGroupPrinting.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupPrinting.GroupBordersVisible = false;
            this.layoutControlGroupPrinting.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupMargins,
            this.layoutControlItemPaperKind});
            this.layoutControlGroupPrinting.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPrinting.Name = "layoutControlGroupPrinting";
            this.layoutControlGroupPrinting.Size = new System.Drawing.Size(646, 408);
            this.layoutControlGroupPrinting.TextVisible = false;
            // 
            // layoutControlGroupMargins
            // 
            this.layoutControlGroupMargins.CustomizationFormText = "Margins";
            this.layoutControlGroupMargins.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMargins,
            this.layoutControlItemUnits});
            this.layoutControlGroupMargins.Location = new System.Drawing.Point(0, 34);
            this.layoutControlGroupMargins.Name = "layoutControlGroupMargins";
            this.layoutControlGroupMargins.Size = new System.Drawing.Size(626, 354);
            this.layoutControlGroupMargins.Text = "#Margins";
            // 
            // layoutControlItemMargins
            // 
            this.layoutControlItemMargins.Control = this.tableLayoutPanelMargins;
            this.layoutControlItemMargins.CustomizationFormText = "layoutControlItemMargins";
            this.layoutControlItemMargins.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMargins.Name = "layoutControlItemMargins";
            this.layoutControlItemMargins.Size = new System.Drawing.Size(602, 294);
            this.layoutControlItemMargins.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMargins.TextVisible = false;
            // 
            // layoutControlItemUnits
            // 
            this.layoutControlItemUnits.Control = this.labelControlUnits;
            this.layoutControlItemUnits.CustomizationFormText = "layoutControlItemUnits";
            this.layoutControlItemUnits.Location = new System.Drawing.Point(0, 294);
            this.layoutControlItemUnits.Name = "layoutControlItemUnits";
            this.layoutControlItemUnits.Size = new System.Drawing.Size(602, 17);
            this.layoutControlItemUnits.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUnits.TextVisible = false;
            // 
            // layoutControlItemPaperKind
            // 
            this.layoutControlItemPaperKind.Control = this.comboBoxExPaperKind;
            this.layoutControlItemPaperKind.CustomizationFormText = "#Size";
            this.layoutControlItemPaperKind.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPaperKind.Name = "layoutControlItemPaperKind";
            this.layoutControlItemPaperKind.Size = new System.Drawing.Size(626, 34);
            this.layoutControlItemPaperKind.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemPaperKind.Text = "#PaperSize";
            this.layoutControlItemPaperKind.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItemTab
            // 
            this.layoutControlItemTab.Control = this.tabExMain;
            this.layoutControlItemTab.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemTab.Name = "layoutControlItemTab";
            this.layoutControlItemTab.Size = new System.Drawing.Size(656, 440);
            this.layoutControlItemTab.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTab.TextVisible = false;
            // 
            // TimeCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "TimeCard";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabExMain)).EndInit();
            this.tabExMain.ResumeLayout(false);
            this.xtraTabPageHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlHeader)).EndInit();
            this.layoutControlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCustomField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderSorter1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeaderFreeText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderTimeCardName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCompanyLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCompanyAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderFreeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderCompanyLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderCompanyAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderSorter5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderTimeCardName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCustomField2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeaderEmployeeBranch)).EndInit();
            this.xtraTabPageDayDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDayDetails)).EndInit();
            this.layoutControlDayDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayPermission.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayLateMealEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayEarlyMealStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayEarlyLeave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayOvertime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayBalanceTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayWorkableTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayWorkedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayEvents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDayDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDayDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayWorkedTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayWorkableTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayBalanceTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayOvertime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayEarlyLeave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayEarlyMealStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayLateMealEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayPermission)).EndInit();
            this.xtraTabPageDayFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDayFilters)).EndInit();
            this.layoutControlDayFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExDayFiltersMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDayFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDayFilters)).EndInit();
            this.xtraTabPageTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTotal)).EndInit();
            this.layoutControlTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalIncludeDecimalFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalWorkedTimePercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTotalWorkedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSummaryFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWorkedTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTotalWorkedTimePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTotalIncludeDecimalFormat)).EndInit();
            this.xtraTabPageFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFooter)).EndInit();
            this.layoutControlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFooterPageInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFooterFreeText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSignature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSignature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFooterPageInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFooterFreeText)).EndInit();
            this.xtraTabPagePrinting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPrinting)).EndInit();
            this.layoutControlPrinting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxExPaperKind.Properties)).EndInit();
            this.tableLayoutPanelMargins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPrinting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMargins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMargins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPaperKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTab)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}

/*
 * Edits one clock record for the employee passed in EditData, inside the DataForm editing dialog.
 * OnLoad ties the record to that employee. It also takes a default date and the allowed date range
 * from the open Events form. The calendar and the time picker keep each other in step through
 * their change handlers. ValidateFields asks for confirmation before a midnight time is accepted.
 * OnOKClicking gives new or re-timed records a manual source. ReloadGeoEvent builds the
 * geolocation text and button states, and it runs again after each place dialog so they stay
 * current.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using Util;
    using IxdaTor.TimeAndAttendance.Core;
    using IxdaTor.WinForms;

    /// <summary>
    /// Editor for one clock record of the employee passed in EditData. It reads the default date
    /// and the allowed date range from the single open Events form.
    /// </summary>
    public class EventEditor : DataForm
    {
        /// <summary>
        /// Set only in OnLoad for existing records; for new records it keeps default(DateTime) and
        /// is never compared, because OnOKClicking checks IsNew first.
        /// </summary>
        private DateTime OriginalDateTime;

        /// <summary>
        /// Builds the controls and the inherited layout in InitializeComponent, then sets the
        /// window icon.
        /// </summary>
        public EventEditor()
        {
            this.InitializeComponent();
            this.SetIcon(Bitmap16x16.Time);
        }

        #region Properties

        /// <summary>
        /// The time picker is returned here, so focus starts on the time rather than on the
        /// calendar.
        /// </summary>
        protected override Control FirstFocusableControl => this.dayTimePickerDateTime;

        /// <summary>
        /// Evaluated again on every access, so each use in OnLoad re-queries Application.OpenForms
        /// and can throw at any of those points.
        /// </summary>
        private static Events EventsForm
        {
            get
            {
                // Single throws unless exactly one Events form is open. This editor cannot work
                // without it.
                return Application.OpenForms.OfType<Events>().Single();
            }
        }

        /// <summary>
        /// EditData must hold a DbEmployee; any other type makes this cast throw
        /// InvalidCastException.
        /// </summary>
        private Core.DbEmployee Employee => (Core.DbEmployee)this.EditData;

        /// <summary>
        /// Same cast as GetEditObjectType declares, so EditObject is expected to be a DbEvent.
        /// </summary>
        private DbEvent Event
        {
            get { return (DbEvent)this.EditObject; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the type that the Event property and OnOKClicking cast EditObject to.
        /// </summary>
        protected override Type GetEditObjectType()
        {
            return typeof(DbEvent);
        }

        /// <summary>
        /// Calls the base first, then replaces the "#..." placeholder captions set in
        /// InitializeComponent with translated text; the lookup keys are the Spanish phrases
        /// themselves.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();

            this.Text = Local.GetString("Registro");
            this.xtraTabPageEdit.Text = Local.GetString("Edición");
            this.layoutControlItemDate.Text = Local.GetString("Fecha");
            this.layoutControlItemDateTime.Text = Local.GetString("Hora");
            this.checkEditReal.Text = Local.GetString("Considerar como entrada o salida de trabajo");
            this.xtraTabPageGeoLocation.Text = Local.GetString("Geolocalización");
            this.buttonExOpenInWeb.Text = Local.GetString("Abrir en navegador");
            this.buttonExKnownPlaces.Text = Local.GetString("Lugares conocidos");
            this.buttonExNewKnownPlace.Text = Local.GetString("Nuevo lugar conocido");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Assigned on every load, for new and existing records, before ReloadGeoEvent reads
            // the record.
            this.Event.Employee = this.Employee;

            // Agreagamos el nombre de la persona en el título
            this.Text += " - " + this.Employee.FullName;

            if (this.Event.IsNew)
            {
                // A new record takes the date of the focused row. With no focused row, it takes
                // the first day of the selected interval.
                if (EventsForm.gridEventsEvents.FocusedDataItem == null)
                {
                    // Value.Start is the first day of the interval selected in the Events
                    // calendar.
                    this.singleDateNavigatorDatePart.DateTime = EventsForm.intervalDateNavigatorCalendar.Value.Start;
                }
                else
                {
                    // Assumes every grid item is a DbEvent; DatePart carries the day of the
                    // focused record, without its time.
                    this.singleDateNavigatorDatePart.DateTime = ((Core.DbEvent)EventsForm.gridEventsEvents.FocusedDataItem).DatePart;
                }
            }
            else
            {
                // Kept to detect on OK whether the time was changed.
                this.OriginalDateTime = this.Event.DateTime;
            }

            // The date is limited to the report period. For example, a report running from the 1st
            // to the 15th rejects the 16th.
            this.singleDateNavigatorDatePart.MinimumValue = EventsForm.Report.StartDate.Date;
            this.singleDateNavigatorDatePart.MaximumValue = EventsForm.Report.EndDate.Date;

            // Runs last, so the geolocation tab and label reflect the record as loaded; the tab
            // starts disabled in InitializeComponent.
            this.ReloadGeoEvent();
        }

        /// <summary>
        /// The base handler runs first, but e.Cancel is not read afterwards, so the source
        /// assignment below happens whatever the base decided.
        /// </summary>
        protected override void OnOKClicking(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOKClicking(e);

            // Same object as this.Event; both cast EditObject.
            var myEvent = (DbEvent)this.EditObject;

            // The source is replaced with a manual one only for new records or when the time was
            // changed. Editing only the checkbox keeps the record's existing source.
            // OriginalDateTime is only set for existing records; new ones pass on IsNew alone.
            if ((this.Event.IsNew || this.OriginalDateTime != this.dayTimePickerDateTime.Value))
            {
                var source = DbEventSource.GetSingleOrNew(Ws.Session, EventSourceTypes.Administrator, Environment.MachineName + "\\" + Ws.CurrentUser.Name);

                myEvent.Source = source;
            }
        }

        /// <summary>
        /// The editObject parameter is not read; only the time picker's value decides the result.
        /// </summary>
        protected override bool ValidateFields(IDataItem editObject)
        {
            // The result stays false unless the time is not midnight or the user confirms
            // midnight.
            bool result = false;

            // Si la hora es media noche, es muy probable que tengan que ver con que no la pusieron
            if (this.dayTimePickerDateTime.Value.TimePart() == DateTime.MinValue)
            {
                string text = Local.GetString("¿Confirma que desea establecer la hora del registro a las {0}?");
                // DateTime.MinValue.ToShortTimeString() renders midnight in the current culture's
                // short time pattern, for example "0:00" or "12:00 AM", so the question shows the
                // time as the user would type it.
                text = string.Format(CultureInfo.CurrentCulture, text, DateTime.MinValue.ToShortTimeString());

                // Only an explicit yes accepts midnight; any other answer leaves result false.
                if (MsgBox.AskNoOrYes(this, text))
                {
                    result = true;
                }
                else
                {
                    // Validation fails here, and the focus moves to the time so it can be
                    // corrected.
                    this.dayTimePickerDateTime.FocusEx();
                }
            }
            else
            {
                result = true;
            }

            return result;
        }
        /// <summary>
        /// Opens the known places list positioned on the record's resolved place; with no geo event
        /// no dialog opens, and only the reload runs.
        /// </summary>
        private void ButtonExKnownPlaces_Click(object sender, EventArgs e)
        {
            if (Event.GeoEvent != null)
            {
                KnownPlaces.ShowModal(this, Event.GetPlace());
            }

            // Reload because the dialog may have added or changed places, which alters the matched
            // place, the message and the button states.
            this.ReloadGeoEvent();
        }

        /// <summary>
        /// Prefills the new place with the coordinates the device reported, so the user does not
        /// type them.
        /// </summary>
        private void ButtonExNewKnownPlace_Click(object sender, EventArgs e)
        {
            if (Event.GeoEvent != null)
            {
                KnownPlace.ShowModal(this, Event.GeoEvent.Latitude, Event.GeoEvent.Longitude);
            }

            this.ReloadGeoEvent();
        }

        private void ButtonExOpenInWeb_Click(object sender, EventArgs e)
        {
            // Without a geo event there is nothing to open. Reloading just disables the
            // geolocation tab.
            if (Event.GeoEvent == null)
            {
                this.ReloadGeoEvent();
            }
            else
            {
                Map.OpenInWeb(Event.GeoEvent.Latitude, Event.GeoEvent.Longitude, true);
            }
        }

        /// <summary>
        /// Fires for every value change, including the one
        /// SingleDateNavigatorDatePart_EditDateModified makes, which sets the calendar to the day
        /// it already shows.
        /// </summary>
        private void DayTimePickerDateTime_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the calendar on the same day as the time picker.
            this.singleDateNavigatorDatePart.DateTime = this.dayTimePickerDateTime.DatePart;
        }

        /// <summary>
        /// Builds the label from two parts, when the device registered the record and where, and
        /// sets which place buttons are enabled.
        /// </summary>
        private void ReloadGeoEvent()
        {
            if (Event.GeoEvent != null)
            {
                // Resolves the record's location to either a matched known place, a nearest known
                // place with its distance, or neither.
                var place = Event.GetPlace();

                // This is an exact comparison. Any difference, even in seconds, makes the message
                // show the device's own date and time.
                bool isRegisteredInRealTime = Event.DateTime == Event.GeoEvent.DateTime;
                string physicalRegistrationDateTime = null;

                if (!isRegisteredInRealTime)
                {
                    // The outer format uses InvariantCulture, but the date inside is formatted by
                    // ToLongDateString and the interpolated ":t", both in the current culture, and
                    // wrapped in a colour tag for the HTML-enabled label.
                    physicalRegistrationDateTime = Local.GetString("el {0}");
                    physicalRegistrationDateTime = string.Format(
                        CultureInfo.InvariantCulture,
                        physicalRegistrationDateTime,
                        $"<color=#2E60AA>{Event.GeoEvent.DateTime.ToLongDateString()} {Event.GeoEvent.DateTime:t}</color>");
                }

                string knowPlaceMessage;

                // Three cases are chosen in order: a matched known place shows only its name;
                // otherwise the nearest known place is shown with coordinates and distance;
                // otherwise only the coordinates.
                if (place.KnownPlace != null)
                {
                    knowPlaceMessage = Local.GetString("desde <b>{0}</b>");
                    knowPlaceMessage = string.Format(CultureInfo.CurrentCulture,
                        knowPlaceMessage,
                        place.KnownPlace.Name);
                }
                else if (place.NearestKnownPlace != null)
                {
                    string distanceMessage;

                    // Distances above 1000 m are shown in kilometres. Exactly 1000 is still shown
                    // as metres.
                    if (place.NearestKnownPlaceDistanceM > 1000)
                    {
                        // The distance is divided by 1000 before formatting, and {0:N} adds the
                        // culture's group separator and default decimal digits.
                        distanceMessage = Local.GetString("{0:N} kilómetros");
                        distanceMessage = string.Format(CultureInfo.CurrentCulture,
                            distanceMessage,
                            place.NearestKnownPlaceDistanceM / 1000);
                    }
                    else
                    {
                        distanceMessage = Local.GetString("{0:N} metros");
                        distanceMessage = string.Format(CultureInfo.CurrentCulture,
                            distanceMessage,
                            place.NearestKnownPlaceDistanceM);
                    }

                    // Arguments map as {0} latitude, {1} longitude, {2} the distance text built
                    // above and {3} the nearest place's name.
                    knowPlaceMessage = Local.GetString("desde <b>[{0}, {1}]</b>, a {2} de {3}");
                    knowPlaceMessage = string.Format(CultureInfo.CurrentCulture,
                        knowPlaceMessage,
                        Event.GeoEvent.Latitude,
                        Event.GeoEvent.Longitude,
                        distanceMessage,
                        place.NearestKnownPlace.Name);
                }
                else
                {
                    // Reached when no known place matches and none is nearest, so only the raw
                    // coordinates are shown.
                    knowPlaceMessage = Local.GetString("desde <b>[{0}, {1}]</b>");
                    knowPlaceMessage = string.Format(
                        CultureInfo.CurrentCulture,
                        knowPlaceMessage,
                        Event.GeoEvent.Latitude,
                        Event.GeoEvent.Longitude);
                }

                // HasFlag with combined flags is true only when the user holds both AddPlaces and
                // ViewPlaces.
                this.buttonExKnownPlaces.Enabled = Ws.CurrentUser.KnownPlacePermissions.HasFlag(
                    UserPermissions.AddPlaces | UserPermissions.ViewPlaces);
                // A new known place is offered only when the location matched none, so the same
                // place is not added twice.
                this.buttonExNewKnownPlace.Enabled = place.KnownPlace == null &&
                                                     Ws.CurrentUser.KnownPlacePermissions.HasFlag(
                                                         UserPermissions.AddPlaces);

                // The template takes {0} as the device's date text, or nothing, and {1} as the
                // place text built above.
                this.labelControlGeoInfo.Text = Local.GetString("El registro fue realizado en un dispositivo móvil {0} {1}.");
                // When the record was made in real time, physicalRegistrationDateTime is null and
                // formats as empty. That leaves two adjacent spaces, which Replace collapses into
                // one.
                this.labelControlGeoInfo.Text = string.Format(CultureInfo.CurrentCulture,
                        this.labelControlGeoInfo.Text,
                        physicalRegistrationDateTime,
                        knowPlaceMessage).Replace("  ", " ");
            }

            // This runs even without a geo event, so the tab is disabled for records not made on a
            // device.
            this.xtraTabPageGeoLocation.PageEnabled = Event.GeoEvent != null;
        }

        private void SingleDateNavigatorDatePart_EditDateModified(object sender, EventArgs e)
        {
            // Takes the day from the calendar and keeps the time of day from the picker.
            this.dayTimePickerDateTime.Value = Time.CreateDate(this.singleDateNavigatorDatePart.DateTime, this.dayTimePickerDateTime.Value);
        }

        #endregion

        #region Code generate

        /// <summary>
        /// Disposes the designer's component container, when present, before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        internal IxdaTor.WinForms.TabEx tabExMain;
        internal DevExpress.XtraTab.XtraTabPage xtraTabPageEdit;
        internal DevExpress.XtraLayout.LayoutControl layoutControlEdit;
        internal DevExpress.XtraEditors.CheckEdit checkEditReal;
        internal IxdaTor.WinForms.DayTimePicker dayTimePickerDateTime;
        internal IxdaTor.WinForms.SingleDateNavigator singleDateNavigatorDatePart;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEdit;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemDate;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemDateTime;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemInformative;
        internal DevExpress.XtraTab.XtraTabPage xtraTabPageGeoLocation;
        internal DevExpress.XtraLayout.LayoutControl layoutControlGeoLocation;
        internal IxdaTor.WinForms.ButtonEx buttonExNewKnownPlace;
        internal IxdaTor.WinForms.ButtonEx buttonExKnownPlaces;
        internal IxdaTor.WinForms.ButtonEx buttonExOpenInWeb;
        internal DevExpress.XtraEditors.LabelControl labelControlGeoInfo;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGeoLocation;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemGeoInfo;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemOpenInWeb;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddKnownPlace;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemKnownPlaces;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMain;
        internal DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTimePart;

        /// <summary>
        /// Lays out the two tabs inside the inherited main layout and resizes the inherited button
        /// area. It wires the calendar, time picker and three place buttons to their handlers. It
        /// leaves the geolocation tab disabled until ReloadGeoEvent enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabExMain = new IxdaTor.WinForms.TabEx();
            this.xtraTabPageEdit = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlEdit = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditReal = new DevExpress.XtraEditors.CheckEdit();
            this.dayTimePickerDateTime = new IxdaTor.WinForms.DayTimePicker();
            this.singleDateNavigatorDatePart = new IxdaTor.WinForms.SingleDateNavigator();
            this.layoutControlGroupEdit = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDateTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemTimePart = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemInformative = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageGeoLocation = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlGeoLocation = new DevExpress.XtraLayout.LayoutControl();
            this.buttonExNewKnownPlace = new IxdaTor.WinForms.ButtonEx();
            this.buttonExKnownPlaces = new IxdaTor.WinForms.ButtonEx();
            this.buttonExOpenInWeb = new IxdaTor.WinForms.ButtonEx();
            this.labelControlGeoInfo = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroupGeoLocation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemGeoInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOpenInWeb = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAddKnownPlace = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemKnownPlaces = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMain = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabExMain)).BeginInit();
            this.tabExMain.SuspendLayout();
            this.xtraTabPageEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEdit)).BeginInit();
            this.layoutControlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleDateNavigatorDatePart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTimePart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInformative)).BeginInit();
            this.xtraTabPageGeoLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGeoLocation)).BeginInit();
            this.layoutControlGeoLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeoLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGeoInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOpenInWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddKnownPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKnownPlaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.tabExMain);
            this.layoutControlMain.Size = new System.Drawing.Size(364, 254);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMain});
            this.layoutControlGroupMain.Size = new System.Drawing.Size(364, 254);
            // 
            // layoutControlButtons
            // 
            this.layoutControlButtons.Location = new System.Drawing.Point(200, 254);
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Size = new System.Drawing.Size(364, 57);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            // 
            // buttonExCancel
            // 
            this.buttonExCancel.Location = new System.Drawing.Point(258, 16);
            // 
            // buttonExOK
            // 
            this.buttonExOK.Location = new System.Drawing.Point(164, 16);
            // 
            // buttonExClose
            // 
            this.buttonExClose.Location = new System.Drawing.Point(70, 16);
            // 
            // panelExtra
            // 
            this.panelExtra.Size = new System.Drawing.Size(50, 25);
            // 
            // tabExMain
            // 
            this.tabExMain.Location = new System.Drawing.Point(14, 14);
            this.tabExMain.Name = "tabExMain";
            this.tabExMain.SelectedTabPage = this.xtraTabPageEdit;
            this.tabExMain.Size = new System.Drawing.Size(336, 240);
            this.tabExMain.TabIndex = 12;
            this.tabExMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageEdit,
            this.xtraTabPageGeoLocation});
            // 
            // xtraTabPageEdit
            // 
            this.xtraTabPageEdit.Controls.Add(this.layoutControlEdit);
            this.xtraTabPageEdit.Name = "xtraTabPageEdit";
            this.xtraTabPageEdit.Size = new System.Drawing.Size(330, 212);
            this.xtraTabPageEdit.Text = "#Edit";
            // 
            // layoutControlEdit
            // 
            this.layoutControlEdit.Controls.Add(this.checkEditReal);
            this.layoutControlEdit.Controls.Add(this.dayTimePickerDateTime);
            this.layoutControlEdit.Controls.Add(this.singleDateNavigatorDatePart);
            this.layoutControlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlEdit.Location = new System.Drawing.Point(0, 0);
            this.layoutControlEdit.Name = "layoutControlEdit";
            this.layoutControlEdit.Root = this.layoutControlGroupEdit;
            this.layoutControlEdit.Size = new System.Drawing.Size(330, 212);
            this.layoutControlEdit.TabIndex = 1;
            this.layoutControlEdit.Text = "LayoutControl1";
            // 
            // checkEditReal
            // 
            this.checkEditReal.EditValue = true;
            this.checkEditReal.Location = new System.Drawing.Point(12, 181);
            this.checkEditReal.Name = "checkEditReal";
            this.checkEditReal.Properties.Caption = "#Real";
            this.checkEditReal.Size = new System.Drawing.Size(306, 19);
            this.checkEditReal.StyleController = this.layoutControlEdit;
            this.checkEditReal.TabIndex = 15;
            // 
            // dayTimePickerDateTime
            // 
            this.dayTimePickerDateTime.BackColor = System.Drawing.Color.White;
            this.dayTimePickerDateTime.DayOfWeekVisible = false;
            this.dayTimePickerDateTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dayTimePickerDateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.dayTimePickerDateTime.Location = new System.Drawing.Point(236, 28);
            this.dayTimePickerDateTime.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dayTimePickerDateTime.MinimumSize = new System.Drawing.Size(80, 0);
            this.dayTimePickerDateTime.MinValue = new System.DateTime(((long)(0)));
            this.dayTimePickerDateTime.Name = "dayTimePickerDateTime";
            this.dayTimePickerDateTime.Size = new System.Drawing.Size(82, 21);
            this.dayTimePickerDateTime.TabIndex = 14;
            this.dayTimePickerDateTime.Value = new System.DateTime(((long)(0)));
            this.dayTimePickerDateTime.ValueChanged += new System.EventHandler(this.DayTimePickerDateTime_ValueChanged);
            // 
            // singleDateNavigatorDatePart
            // 
            this.singleDateNavigatorDatePart.DateTime = new System.DateTime(((long)(0)));
            this.singleDateNavigatorDatePart.HideYearNavigator = false;
            this.singleDateNavigatorDatePart.HighlightTodayCell = DevExpress.Utils.DefaultBoolean.Default;
            this.singleDateNavigatorDatePart.HotDate = null;
            this.singleDateNavigatorDatePart.Location = new System.Drawing.Point(12, 28);
            this.singleDateNavigatorDatePart.MaximumValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.singleDateNavigatorDatePart.MinimumValue = new System.DateTime(((long)(0)));
            this.singleDateNavigatorDatePart.Multiselect = false;
            this.singleDateNavigatorDatePart.Name = "singleDateNavigatorDatePart";
            this.singleDateNavigatorDatePart.ShowTodayButton = false;
            this.singleDateNavigatorDatePart.ShowWeekNumbers = false;
            this.singleDateNavigatorDatePart.Size = new System.Drawing.Size(210, 149);
            this.singleDateNavigatorDatePart.TabIndex = 13;
            this.singleDateNavigatorDatePart.Value = new System.DateTime(((long)(0)));
            this.singleDateNavigatorDatePart.EditDateModified += new System.EventHandler(this.SingleDateNavigatorDatePart_EditDateModified);
            // 
            // layoutControlGroupEdit
            // 
            this.layoutControlGroupEdit.CustomizationFormText = "lcgMain";
            this.layoutControlGroupEdit.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupEdit.GroupBordersVisible = false;
            this.layoutControlGroupEdit.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDate,
            this.layoutControlItemDateTime,
            this.emptySpaceItemTimePart,
            this.layoutControlItemInformative});
            this.layoutControlGroupEdit.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupEdit.Name = "layoutControlGroupEdit";
            this.layoutControlGroupEdit.Size = new System.Drawing.Size(330, 212);
            this.layoutControlGroupEdit.TextVisible = false;
            // 
            // layoutControlItemDate
            // 
            this.layoutControlItemDate.Control = this.singleDateNavigatorDatePart;
            this.layoutControlItemDate.CustomizationFormText = "#Date";
            this.layoutControlItemDate.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDate.MinSize = new System.Drawing.Size(114, 40);
            this.layoutControlItemDate.Name = "layoutControlItemDate";
            this.layoutControlItemDate.Size = new System.Drawing.Size(224, 169);
            this.layoutControlItemDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDate.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
            this.layoutControlItemDate.Text = "#Date";
            this.layoutControlItemDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemDate.TextSize = new System.Drawing.Size(31, 13);
            // 
            // layoutControlItemDateTime
            // 
            this.layoutControlItemDateTime.Control = this.dayTimePickerDateTime;
            this.layoutControlItemDateTime.CustomizationFormText = "#Time";
            this.layoutControlItemDateTime.Location = new System.Drawing.Point(224, 0);
            this.layoutControlItemDateTime.Name = "layoutControlItemDateTime";
            this.layoutControlItemDateTime.Size = new System.Drawing.Size(86, 41);
            this.layoutControlItemDateTime.Text = "#Time";
            this.layoutControlItemDateTime.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemDateTime.TextSize = new System.Drawing.Size(31, 13);
            // 
            // emptySpaceItemTimePart
            // 
            this.emptySpaceItemTimePart.AllowHotTrack = false;
            this.emptySpaceItemTimePart.Location = new System.Drawing.Point(224, 41);
            this.emptySpaceItemTimePart.Name = "emptySpaceItemTimePart";
            this.emptySpaceItemTimePart.Size = new System.Drawing.Size(86, 128);
            this.emptySpaceItemTimePart.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemInformative
            // 
            this.layoutControlItemInformative.Control = this.checkEditReal;
            this.layoutControlItemInformative.Location = new System.Drawing.Point(0, 169);
            this.layoutControlItemInformative.Name = "layoutControlItemInformative";
            this.layoutControlItemInformative.Size = new System.Drawing.Size(310, 23);
            this.layoutControlItemInformative.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInformative.TextVisible = false;
            // 
            // xtraTabPageGeoLocation
            // 
            this.xtraTabPageGeoLocation.Controls.Add(this.layoutControlGeoLocation);
            this.xtraTabPageGeoLocation.Name = "xtraTabPageGeoLocation";
            this.xtraTabPageGeoLocation.PageEnabled = false;
            this.xtraTabPageGeoLocation.Size = new System.Drawing.Size(330, 212);
            this.xtraTabPageGeoLocation.Text = "#GeoLocation";
            // 
            // layoutControlGeoLocation
            // 
            this.layoutControlGeoLocation.Controls.Add(this.buttonExNewKnownPlace);
            this.layoutControlGeoLocation.Controls.Add(this.buttonExKnownPlaces);
            this.layoutControlGeoLocation.Controls.Add(this.buttonExOpenInWeb);
            this.layoutControlGeoLocation.Controls.Add(this.labelControlGeoInfo);
            this.layoutControlGeoLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlGeoLocation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGeoLocation.Name = "layoutControlGeoLocation";
            this.layoutControlGeoLocation.Root = this.layoutControlGroupGeoLocation;
            this.layoutControlGeoLocation.Size = new System.Drawing.Size(330, 212);
            this.layoutControlGeoLocation.TabIndex = 0;
            this.layoutControlGeoLocation.Text = "LayoutControl1";
            // 
            // buttonExNewKnownPlace
            // 
            this.buttonExNewKnownPlace.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Add;
            this.buttonExNewKnownPlace.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.buttonExNewKnownPlace.ImageToTextIndent = 10;
            this.buttonExNewKnownPlace.Location = new System.Drawing.Point(65, 116);
            this.buttonExNewKnownPlace.MaximumSize = new System.Drawing.Size(200, 0);
            this.buttonExNewKnownPlace.Name = "buttonExNewKnownPlace";
            this.buttonExNewKnownPlace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExNewKnownPlace.Size = new System.Drawing.Size(200, 22);
            this.buttonExNewKnownPlace.StyleController = this.layoutControlGeoLocation;
            this.buttonExNewKnownPlace.TabIndex = 7;
            this.buttonExNewKnownPlace.Text = "#NewKnownPlace";
            this.buttonExNewKnownPlace.Click += new System.EventHandler(this.ButtonExNewKnownPlace_Click);
            // 
            // buttonExKnownPlaces
            // 
            this.buttonExKnownPlaces.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Map;
            this.buttonExKnownPlaces.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.buttonExKnownPlaces.ImageToTextIndent = 10;
            this.buttonExKnownPlaces.Location = new System.Drawing.Point(65, 80);
            this.buttonExKnownPlaces.MaximumSize = new System.Drawing.Size(200, 0);
            this.buttonExKnownPlaces.Name = "buttonExKnownPlaces";
            this.buttonExKnownPlaces.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExKnownPlaces.Size = new System.Drawing.Size(200, 22);
            this.buttonExKnownPlaces.StyleController = this.layoutControlGeoLocation;
            this.buttonExKnownPlaces.TabIndex = 6;
            this.buttonExKnownPlaces.Text = "#KnownPlaces";
            this.buttonExKnownPlaces.Click += new System.EventHandler(this.ButtonExKnownPlaces_Click);
            // 
            // buttonExOpenInWeb
            // 
            this.buttonExOpenInWeb.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_World;
            this.buttonExOpenInWeb.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.buttonExOpenInWeb.ImageToTextIndent = 10;
            this.buttonExOpenInWeb.Location = new System.Drawing.Point(65, 44);
            this.buttonExOpenInWeb.MaximumSize = new System.Drawing.Size(200, 0);
            this.buttonExOpenInWeb.Name = "buttonExOpenInWeb";
            this.buttonExOpenInWeb.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonExOpenInWeb.Size = new System.Drawing.Size(200, 22);
            this.buttonExOpenInWeb.StyleController = this.layoutControlGeoLocation;
            this.buttonExOpenInWeb.TabIndex = 5;
            this.buttonExOpenInWeb.Text = "#OpenInWeb";
            this.buttonExOpenInWeb.Click += new System.EventHandler(this.ButtonExOpenInWeb_Click);
            // 
            // labelControlGeoInfo
            // 
            this.labelControlGeoInfo.AllowHtmlString = true;
            this.labelControlGeoInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGeoInfo.Location = new System.Drawing.Point(12, 12);
            this.labelControlGeoInfo.Name = "labelControlGeoInfo";
            this.labelControlGeoInfo.Size = new System.Drawing.Size(306, 13);
            this.labelControlGeoInfo.StyleController = this.layoutControlGeoLocation;
            this.labelControlGeoInfo.TabIndex = 4;
            this.labelControlGeoInfo.Text = "#GeoInfo";
            // 
            // layoutControlGroupGeoLocation
            // 
            this.layoutControlGroupGeoLocation.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupGeoLocation.GroupBordersVisible = false;
            this.layoutControlGroupGeoLocation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemGeoInfo,
            this.layoutControlItemOpenInWeb,
            this.layoutControlItemAddKnownPlace,
            this.layoutControlItemKnownPlaces});
            this.layoutControlGroupGeoLocation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupGeoLocation.Name = "layoutControlGroupGeoLocation";
            this.layoutControlGroupGeoLocation.Size = new System.Drawing.Size(330, 212);
            this.layoutControlGroupGeoLocation.TextVisible = false;
            // 
            // layoutControlItemGeoInfo
            // 
            this.layoutControlItemGeoInfo.Control = this.labelControlGeoInfo;
            this.layoutControlItemGeoInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemGeoInfo.Name = "layoutControlItemGeoInfo";
            this.layoutControlItemGeoInfo.Size = new System.Drawing.Size(310, 32);
            this.layoutControlItemGeoInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 15);
            this.layoutControlItemGeoInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGeoInfo.TextVisible = false;
            // 
            // layoutControlItemOpenInWeb
            // 
            this.layoutControlItemOpenInWeb.Control = this.buttonExOpenInWeb;
            this.layoutControlItemOpenInWeb.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutControlItemOpenInWeb.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItemOpenInWeb.Name = "layoutControlItemOpenInWeb";
            this.layoutControlItemOpenInWeb.Size = new System.Drawing.Size(310, 36);
            this.layoutControlItemOpenInWeb.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemOpenInWeb.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOpenInWeb.TextVisible = false;
            // 
            // layoutControlItemAddKnownPlace
            // 
            this.layoutControlItemAddKnownPlace.Control = this.buttonExNewKnownPlace;
            this.layoutControlItemAddKnownPlace.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutControlItemAddKnownPlace.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItemAddKnownPlace.Name = "layoutControlItemAddKnownPlace";
            this.layoutControlItemAddKnownPlace.Size = new System.Drawing.Size(310, 88);
            this.layoutControlItemAddKnownPlace.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAddKnownPlace.TextVisible = false;
            // 
            // layoutControlItemKnownPlaces
            // 
            this.layoutControlItemKnownPlaces.Control = this.buttonExKnownPlaces;
            this.layoutControlItemKnownPlaces.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutControlItemKnownPlaces.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItemKnownPlaces.Name = "layoutControlItemKnownPlaces";
            this.layoutControlItemKnownPlaces.Size = new System.Drawing.Size(310, 36);
            this.layoutControlItemKnownPlaces.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItemKnownPlaces.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemKnownPlaces.TextVisible = false;
            // 
            // layoutControlItemMain
            // 
            this.layoutControlItemMain.Control = this.tabExMain;
            this.layoutControlItemMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMain.Name = "layoutControlItemMain";
            this.layoutControlItemMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemMain.Size = new System.Drawing.Size(336, 240);
            this.layoutControlItemMain.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMain.TextVisible = false;
            // 
            // EventEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(564, 311);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "EventEditor";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabExMain)).EndInit();
            this.tabExMain.ResumeLayout(false);
            this.xtraTabPageEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEdit)).EndInit();
            this.layoutControlEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleDateNavigatorDatePart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTimePart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInformative)).EndInit();
            this.xtraTabPageGeoLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGeoLocation)).EndInit();
            this.layoutControlGeoLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeoLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGeoInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOpenInWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddKnownPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKnownPlaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

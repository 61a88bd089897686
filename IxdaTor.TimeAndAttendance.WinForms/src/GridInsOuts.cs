/*
 * Lists time-and-attendance events (ins, outs, meal starts and ends, informative entries and
 * events deleted by the unknown-places policy) for a set of employees over an interval, in a
 * DevExpress grid. Setting Employees or Interval calls Reload. If the interval exceeds
 * MaxInterval, Reload shows an alert label and binds an empty list. Otherwise LoadEvents generates
 * one Report per employee, TimeCache is reset, and the focused event is restored afterwards.
 * OnSetDataSource hands TimeAndAttendanceEvents to the grid. The icon, source, type and
 * punctuality columns are unbound and filled per row, with punctuality read from each event's
 * ReportDay through TimeCache.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Xpo.Exceptions;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Makes the control available in the designer toolbox.
    /// </summary>
    [ToolboxItem(true)]
    public class GridInsOuts : 
        GridEx
    {
        /// <summary>
        /// Docked over the grid only while the interval is too long; IntervalAlertVisible treats
        /// its presence in Controls as the visible state.
        /// </summary>
        private readonly LabelControl IntervalAlertLabel;
        /// <summary>
        /// Localized suffixes appended to the duration shown in the punctuality column, one per
        /// kind of lateness or earliness.
        /// </summary>
        private readonly string PuntualityDelayText;
        private readonly string PuntualityEarlyLeaveText;
        private readonly string PuntualityEarlyMealStartTimeText;
        private readonly string PuntualityLateMealEndTimeText;
        /// <summary>
        /// Backing value kept apart from the column, because ColumnPunctuality does not exist until
        /// OnSetColumns, which applies this value.
        /// </summary>
        private bool _ColumnPunctualityVisible;
        private IEnumerable<DbEmployee> _Employees;
        private Interval _Interval;
        private GridColumn ColumnDate;
        private GridColumn ColumnFullName;
        private GridColumn ColumnIcon;
        private GridColumn ColumnPunctuality;
        private GridColumn ColumnSource;
        private GridColumn ColumnTime;
        private GridColumn ColumnType;
        /// <summary>
        /// The sequence bound to the grid; OnCustomRowFilter indexes it by list-source row, so it
        /// must stay the same sequence the grid was given.
        /// </summary>
        private IEnumerable<ReportEvent> TimeAndAttendanceEvents;
        /// <summary>
        /// Maps each event to its ReportDay; Reload replaces it on every full load, and GetTime
        /// fills it lazily.
        /// </summary>
        private IDictionary<ReportEvent, ReportDay> TimeCache;

        public GridInsOuts()
        {
            PuntualityDelayText = Local.GetString("retardo");
            PuntualityEarlyLeaveText = Local.GetString("salida antes");
            PuntualityEarlyMealStartTimeText = Local.GetString("salida antes");
            PuntualityLateMealEndTimeText = Local.GetString("retardo");
            IntervalAlertLabel = new LabelControl()
            {
                AutoSizeMode = LabelAutoSizeMode.None,
                Dock = DockStyle.Fill,
                Enabled = false,
            };
            IntervalAlertLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Any interval longer than this is not loaded; a 401-day range shows the alert
            // instead.
            MaxInterval = TimeSpan.FromDays(400);

            this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
        }

        /// <summary>
        /// Raised at most once per LoadEvents call, after all employees are processed, if any
        /// report failed with CannotLoadObjectsException or ObjectDisposedException.
        /// </summary>
        public event EventHandler CannotLoadObjects;

        [DefaultValue(true)]
        public bool ColumnPunctualityVisible
        {
            get
            {
                return _ColumnPunctualityVisible;
            }
            set
            {
                // Before OnSetColumns the column is null, so the value is only stored and applied
                // when the column is created.
                if (ColumnPunctuality != null)
                {
                    ColumnPunctuality.Visible = value;
                }
                _ColumnPunctualityVisible = value;
            }
        }

        /// <summary>
        /// Read when columns are set up, to decide whether a name column is added, and in
        /// SetColumnDateVisibility.
        /// </summary>
        public bool EmployeeFullNameVisible { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<DbEmployee> Employees
        {
            get
            {
                return _Employees;
            }
            set
            {
                _Employees = value;
                // Reloads on every assignment, even when the same collection is assigned again.
                Reload();
            }
        }

        /// <summary>
        /// Gathers one event per row handle from 0 to RowCount - 1, so the result follows the
        /// grid's rows rather than the raw loaded list.
        /// </summary>
        public IEnumerable<ReportEvent> EventObjects
        {
            get
            {
                var list = new List<ReportEvent>();

                for (int i = 0; i < RowCount; i++)
                {
                    list.Add(GetEvent(i));
                }

                return list.AsEnumerable();
            }
        }

        public ReportEvent FocusedEvent
        {
            get
            {
                if (MainColumnView != null)
                {
                    return GetEvent(MainColumnView.FocusedRowHandle);
                }
                return null;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Interval Interval
        {
            get
            {
                return _Interval;
            }
            set
            {
                // Reloads when no interval has been set yet or the new value differs by reference
                // inequality; assigning the current instance again does nothing.
                if (Interval == null || _Interval != value)
                {
                    _Interval = value;
                    Reload();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSpan MaxInterval { get; set; }

        public bool ThereAreGeoEvents
        {
            get
            {
                // Walks every row through EventObjects on each call.
                return EventObjects.Any(o => o.GeoEvent != null);
            }
        }

        protected override GridColumn InitialSortColumn
        {
            get
            {
                // The grid starts sorted by the time-of-day column.
                return ColumnTime;
            }
        }

        private bool IntervalAlertVisible
        {
            get
            {
                // Visibility is derived from whether the label is currently a child control, so no
                // separate flag can drift out of sync.
                return Controls.Contains(IntervalAlertLabel);
            }
            set
            {
                if (value && !IntervalAlertVisible)
                {
                    Controls.Add(IntervalAlertLabel);
                }
                else if (!value && IntervalAlertVisible)
                {
                    Controls.Remove(IntervalAlertLabel);
                }
                // Disables the whole grid while the alert is shown and re-enables it when the
                // alert is removed.
                Enabled = !value;
            }
        }

        /// <summary>
        /// Returns a 16x16 image for an event, using the point-object variant for geo events where
        /// one exists. The order of the checks decides the result. Informative is tested before in
        /// and out. The unknown-places deletion flag is tested before the generic deleted state. An
        /// event that is both deleted and flagged by that policy therefore shows Prohibition.
        /// </summary>
        public static Bitmap GetIcon(ReportEvent @event)
        {
            if (@event == null)
            {
                return Bitmap16x16.Null;
            }
            bool mobile = @event.IsGeoEvent;
            if (@event.IsInformative)
            {
                if (!mobile)
                {
                    return Bitmap16x16.Information;
                }
                return Bitmap16x16.InformationPointObject;
            }
            if (@event.IsIn)
            {
                if (!mobile)
                {
                    return Bitmap16x16.ArrowRight;
                }
                return Bitmap16x16.ArrowRightPointObject;
            }
            if (@event.IsOut)
            {
                if (!mobile)
                {
                    return Bitmap16x16.ArrowLeft;
                }
                return Bitmap16x16.ArrowLeftPointObject;
            }
            if (@event.Status.HasFlag(EventStatuses.DeletedBecauseDeleteEventsFromUnknownPlacesPolicy))
            {
                return Bitmap16x16.Prohibition;
            }
            if (@event.IsDeleted)
            {
                if (!mobile)
                {
                    return Bitmap16x16.Clear;
                }
                return Bitmap16x16.ClearPointObject;
            }
            return Bitmap16x16.Null;
        }

        /// <summary>
        /// Focuses the first row, in row order, whose event is a geo event. It leaves focus
        /// unchanged if there is none.
        /// </summary>
        public void FocusFirstMobileRow()
        {
            for (var i = 0; i < RowCount; i++)
            {
                if (GetEvent(i).IsGeoEvent)
                {
                    FocusedRowHandle = i;
                    return;
                }
            }
        }

        public ReportEvent GetEvent(int rowHandle)
        {
            return (ReportEvent)MainColumnView.GetRow(rowHandle);
        }

        public IEnumerable<ReportEvent> LoadEvents(IEnumerable<DbEmployee> employees)
        {
            var cannotLoadObjects = false;
            var reportEvents = new List<ReportEvent>();
            // A single raw-data object, built with criteria covering all employees and the
            // interval, is shared by every employee's report.
            var reportsRawData = new ReportsDbRawData(SynchronizationContext.Current, new EmployeesIntervalCriteria(employees, Interval));
            if (employees != null)
            {
                foreach (var employee in employees)
                {
                    var report = Report.CreateReport(SynchronizationContext.Current, reportsRawData, employee);
                    try
                    {
                        // The false argument is passed through as given. Failures of the listed
                        // kinds are swallowed per employee, so the other employees still load.
                        report.Generate(Interval, false);
                    }
                    catch (Exception ex) when (ex is CannotLoadObjectsException || ex is ObjectDisposedException)
                    {
                        cannotLoadObjects = true;
                    }
                    // Runs even after a caught failure, so whatever days the failed report
                    // produced are still included.
                    reportEvents.AddRange(report.Days.SelectMany(d => d.Events));
                }
            }
            if (cannotLoadObjects)
            {
                CannotLoadObjects?.Invoke(this, EventArgs.Empty);
            }
            return reportEvents.AsEnumerable();
        }

        /// <summary>
        /// Does nothing to the data when Interval or Employees is null, but still recalculates the
        /// date column's visibility.
        /// </summary>
        public override void Reload()
        {
            if (Interval != null && Employees != null)
            {
                // For a range of 401 days against the 400-day default, the grid is emptied and
                // disabled behind the alert.
                if (Interval.Duration > MaxInterval)
                {
                    IntervalAlertVisible = true;
                    TimeAndAttendanceEvents = Enumerable.Empty<ReportEvent>();
                    AcquireContents();
                }
                else
                {
                    IntervalAlertVisible = false;
                    // The focused handle and event are captured before the data changes, so focus
                    // can be restored afterwards.
                    var focusedHandle = MainColumnView.FocusedRowHandle;
                    var focusedObject = GetEvent(focusedHandle);
                    TimeAndAttendanceEvents = LoadEvents(Employees);
                    // A fresh cache is needed before AcquireContents, since the punctuality column
                    // and row styling read days through GetTime.
                    TimeCache = new Dictionary<ReportEvent, ReportDay>();
                    AcquireContents();
                    var newFocusedHandle = -1;
                    if (focusedObject != null)
                    {
                        // Looks for an event equal to the previously focused one among the new
                        // rows.
                        for (int i = 0; i < RowCount; i++)
                        {
                            if (GetEvent(i).Equals(focusedObject))
                            {
                                newFocusedHandle = i;
                                break;
                            }
                        }
                    }
                    if (newFocusedHandle < 0)
                    {
                        // When the old event is gone, the old position is clamped to the last row.
                        // A previous handle of 7 with 5 rows focuses row 4. With no rows,
                        // int.MinValue is used.
                        newFocusedHandle = RowCount == 0 ? int.MinValue : Math.Min(focusedHandle, RowCount - 1);
                    }
                    MainColumnView.FocusedRowHandle = newFocusedHandle;
                }
            }
            SetColumnDateVisibility();
        }

        protected override void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            base.OnCustomColumnSort(sender, e);
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // Punctuality is sorted by a composite text key rather than by its displayed text.
            // Events group by date first, since the "s" format sorts chronologically. Ties are
            // then broken by early leave, late meal end, early meal start and delay, in that
            // order, each converted to text.
            if (e.Column == ColumnPunctuality)
            {
                var toCompare = new string[2];
                var r = new[] { (ReportEvent)e.RowObject1, (ReportEvent)e.RowObject2 };
                for (var i = 0; i < 2; i++)
                {
                    toCompare[i] = r[i].DateTime.Date.ToString("s", CultureInfo.CurrentCulture)
                        + "\t" + GetEarlyLeaveTime(r[i])
                        + "\t" + GetLateMealEndTime(r[i])
                        + "\t" + GetEarlyMealStartTime(r[i])
                        + "\t" + GetDelayTime(r[i]);
                }
                e.Result = string.Compare(toCompare[0], toCompare[1], StringComparison.OrdinalIgnoreCase);
                e.Handled = true;
            }
        }

        protected override void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            base.OnCustomDrawCell(sender, e);
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // Chooses a context image for the source cell from the source type of the matching
            // database event. Created events without a database counterpart get the add image.
            // Other types get no image.
            if (e.Column == ColumnSource)
            {
                var r = GetEvent(e.RowHandle);
                var viewInfo = (TextEditViewInfo)((GridCellInfo)e.Cell).ViewInfo;
                if (r.CorrespondingEventInDatabase != null)
                {
                    if (r.CorrespondingEventInDatabase.Source.Type == EventSourceTypes.Administrator)
                    {
                        viewInfo.ContextImage = Bitmap16x16.Key;
                    }
                    else if (r.CorrespondingEventInDatabase.Source.Type == EventSourceTypes.Standalone
                        || r.CorrespondingEventInDatabase.Source.Type == EventSourceTypes.Demo)
                    {
                        viewInfo.ContextImage = Bitmap16x16.ATM;
                    }
                    else if (r.CorrespondingEventInDatabase.Source.Type == EventSourceTypes.StandaloneFile)
                    {
                        viewInfo.ContextImage = Bitmap16x16.FlashdiskLogo;
                    }
                    else if (r.CorrespondingEventInDatabase.Source.Type == EventSourceTypes.Mobile
                        || r.CorrespondingEventInDatabase.Source.Type == EventSourceTypes.MobileDemo)
                    {
                        viewInfo.ContextImage = Bitmap16x16.PhoneAndroid;
                    }
                    else if (r.CorrespondingEventInDatabase.Source.Type == EventSourceTypes.PC)
                    {
                        viewInfo.ContextImage = Bitmap16x16.Laptop;
                    }
                    else if (r.CorrespondingEventInDatabase.Source.Type == EventSourceTypes.PCBranch)
                    {
                        viewInfo.ContextImage = Bitmap16x16.Country;
                    }
                    else if (r.CorrespondingEventInDatabase.Source.Type == EventSourceTypes.ExternalSystem)
                    {
                        viewInfo.ContextImage = Bitmap16x16.DatabaseGo;
                    }
                }
                else if (r.IsCreated)
                {
                    viewInfo.ContextImage = Bitmap16x16.Add;
                }
                // Recalculates the cell's view info after ContextImage changes, so the image is
                // laid out before drawing.
                viewInfo.CalcViewInfo(e.Graphics);
            }
        }

        protected override void OnCustomRowFilter(object sender, RowFilterEventArgs e)
        {
            base.OnCustomRowFilter(sender, e);
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // Set to hidden first, so it stays hidden if the lookup throws.
            e.Visible = false;
            // The row is looked up by its position in the bound list, so this relies on
            // TimeAndAttendanceEvents being the bound sequence.
            var reportEvent = TimeAndAttendanceEvents.ElementAt(e.ListSourceRow);
            e.Visible = reportEvent.IsRelevant || reportEvent.IsInformative
                || reportEvent.Status.HasFlag(EventStatuses.DeletedBecauseDeleteEventsFromUnknownPlacesPolicy);
            // The row is marked as handled only when it is hidden. Rows that pass are left to the
            // grid's own filter criteria.
            e.Handled = !e.Visible;
        }

        protected override void OnCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            base.OnCustomUnboundColumnData(sender, e);
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            var reportEvent = (ReportEvent)e.Row;
            if (e.Column == ColumnIcon)
            {
                e.Value = GetIcon(reportEvent);
                return;
            }
            // Only the first positive value is shown, checked in the order delay, early leave,
            // early meal start, late meal end. An event with none leaves the cell empty.
            if (e.Column == ColumnPunctuality)
            {
                if (GetDelayTime(reportEvent) > TimeSpan.Zero)
                {
                    e.Value = GetDelayTime(reportEvent).ToHoursAndMinutes() + " " + PuntualityDelayText;
                    return;
                }
                if (GetEarlyLeaveTime(reportEvent) > TimeSpan.Zero)
                {
                    e.Value = GetEarlyLeaveTime(reportEvent).ToHoursAndMinutes() + " " + PuntualityEarlyLeaveText;
                    return;
                }
                if (GetEarlyMealStartTime(reportEvent) > TimeSpan.Zero)
                {
                    e.Value = GetEarlyMealStartTime(reportEvent).ToHoursAndMinutes() + " " + PuntualityEarlyMealStartTimeText;
                    return;
                }
                if (GetLateMealEndTime(reportEvent) > TimeSpan.Zero)
                {
                    e.Value = GetLateMealEndTime(reportEvent).ToHoursAndMinutes() + " " + PuntualityLateMealEndTimeText;
                    return;
                }
            }
            else if (e.Column == ColumnType)
            {
                // Meal end is tested before in, and meal start before out, so the more specific
                // kind wins for events matching both. An event matching no case leaves the cell
                // empty.
                if (reportEvent.IsMealEnd)
                {
                    e.Value = ReportStringifier.EventDirectionToString(EventDirections.MealEnd, true);
                    return;
                }
                if (reportEvent.IsIn)
                {
                    e.Value = ReportStringifier.EventDirectionToString(EventDirections.In, true);
                    return;
                }
                if (reportEvent.IsMealStart)
                {
                    e.Value = ReportStringifier.EventDirectionToString(EventDirections.MealStart, true);
                    return;
                }
                if (reportEvent.IsOut)
                {
                    e.Value = ReportStringifier.EventDirectionToString(EventDirections.Out, true);
                    return;
                }
                if (reportEvent.IsInformative)
                {
                    e.Value = ReportStringifier.EventDirectionToString(EventDirections.Informative, true);
                    return;
                }
                if (reportEvent.Status.HasFlag(EventStatuses.DeletedBecauseDeleteEventsFromUnknownPlacesPolicy))
                {
                    e.Value = Local.GetString("Desde lugar desconocido");
                    return;
                }
            }
            else if (e.Column == ColumnSource)
            {
                // The standalone time-clock service identifier is replaced by the application's
                // name; any other identifier or place is shown as is.
                e.Value = reportEvent.SourceIdentifierOrPlace == Core.Service.StandaloneTimeClockSource.ServiceIdentifier ? Local.ServiceAppName : reportEvent.SourceIdentifierOrPlace;
            }
        }

        protected override void OnDataSourceSet(object sender, EventArgs e)
        {
            base.OnDataSourceSet(sender, e);
            // Recalculated after binding, since the date column depends on the dates in the loaded
            // events.
            SetColumnDateVisibility();
        }

        protected override void OnLocalize(EventArgs e)
        {
            base.OnLocalize(e);
            ColumnIcon.Caption = " ";
            // The name column exists only if EmployeeFullNameVisible was set when the columns were
            // created. The other columns are dereferenced directly, so OnSetColumns must already
            // have run.
            if (ColumnFullName != null)
            {
                ColumnFullName.Caption = Local.GetString("Nombre");
            }
            ColumnSource.Caption = Local.GetString("Origen");
            ColumnType.Caption = Local.GetString("Tipo");
            ColumnDate.Caption = Local.GetString("Fecha");
            ColumnTime.Caption = Local.GetString("Hora");
            ColumnPunctuality.Caption = Local.GetString("Puntualidad");
            IntervalAlertLabel.Text = Local.GetString("Por favor reduzca el rango de fechas seleccionado");
        }

        protected override void OnRowStyle(object sender, RowStyleEventArgs e)
        {
            base.OnRowStyle(sender, e);
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // Handles without a data row are skipped before GetEvent is used.
            if (!MainColumnView.IsValidRowHandle(e.RowHandle))
            {
                return;
            }
            var reportEvent = GetEvent(e.RowHandle);
            // IsBad is computed once per event object and stored as a bool in Tag. Later styling
            // passes reuse it instead of recomputing the four durations.
            if (reportEvent.Tag == null)
            {
                reportEvent.Tag = IsBad(reportEvent);
            }
            if ((bool)reportEvent.Tag)
            {
                e.Appearance.BackColor = SkinHelper.ErrorRowBackColor;
                e.Appearance.ForeColor = SkinHelper.ErrorRowForeColor;
            }
        }

        protected override void OnSetColumns(object sender, EventArgs e)
        {
            base.OnSetColumns(sender, e);
            // The order of these calls sets the left-to-right column order.
            ColumnIcon = AddUnboundColumn(UnboundColumnType.Object);
            ColumnIcon.Caption = " ";
            ColumnIcon.ColumnEdit = new RepositoryItemPictureEdit();
            ColumnIcon.MaxWidth = 25;
            ColumnIcon.MinWidth = 25;
            if (EmployeeFullNameVisible)
            {
                ColumnFullName = AddColumn("Day.Report.Employee.FullName");
            }
            ColumnSource = AddUnboundColumn();
            ColumnType = AddUnboundColumn();
            // Date and time both bind DateTime and differ only by format string.
            // SetColumnDateVisibility hides the date when it adds nothing.
            ColumnDate = AddColumn("DateTime", DevExpress.Utils.FormatType.DateTime, LocalBase.MediumSmallDateFormatString);
            ColumnTime = AddColumn("DateTime", DevExpress.Utils.FormatType.DateTime, "t");
            ColumnPunctuality = AddUnboundColumn();
            // Custom sort routes ordering of this column through OnCustomColumnSort.
            ColumnPunctuality.SortMode = ColumnSortMode.Custom;
            ColumnPunctuality.Visible = ColumnPunctualityVisible;
        }

        protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // Binds the current event list without calling the base; the list is null until the
            // first Reload assigns it.
            e.DataSource = TimeAndAttendanceEvents;
        }

        /// <summary>
        /// Each of these four getters returns zero unless the event is of the matching kind.
        /// Otherwise it reads the corresponding duration from the event's ReportDay via GetTime.
        /// </summary>
        private TimeSpan GetDelayTime(ReportEvent @event)
        {
            if (!@event.IsEnter)
            {
                return TimeSpan.Zero;
            }
            return GetTime(@event).DelayTime;
        }

        private TimeSpan GetEarlyLeaveTime(ReportEvent @event)
        {
            if (!@event.IsLeave)
            {
                return TimeSpan.Zero;
            }
            return GetTime(@event).EarlyLeaveTime;
        }

        private TimeSpan GetEarlyMealStartTime(ReportEvent @event)
        {
            if (!@event.IsMealStart)
            {
                return TimeSpan.Zero;
            }
            return GetTime(@event).EarlyMealStartTime;
        }

        private TimeSpan GetLateMealEndTime(ReportEvent @event)
        {
            if (!@event.IsMealEnd)
            {
                return TimeSpan.Zero;
            }
            return GetTime(@event).LateMealEndTime;
        }

        /// <summary>
        /// Caches each event's Day in TimeCache: the first call stores it, and later calls return
        /// the stored value. It depends on Reload having created the cache.
        /// </summary>
        private ReportDay GetTime(ReportEvent @event)
        {
            if (!TimeCache.TryGetValue(@event, out ReportDay p))
            {
                p = @event.Day;
                TimeCache.Add(@event, p);
            }
            return p;
        }

        /// <summary>
        /// An event counts as bad when any of its four punctuality durations is positive.
        /// OnRowStyle then paints its row in error colors.
        /// </summary>
        private bool IsBad(ReportEvent @event)
        {
            return GetDelayTime(@event) > TimeSpan.Zero
                || GetEarlyLeaveTime(@event) > TimeSpan.Zero
                || GetEarlyMealStartTime(@event) > TimeSpan.Zero
                || GetLateMealEndTime(@event) > TimeSpan.Zero;
        }

        /// <summary>
        /// The date column is shown when names are hidden, when the events span more than one date,
        /// or when any date lies outside the interval. With names visible and every event on one
        /// in-range day, the date is hidden.
        /// </summary>
        private void SetColumnDateVisibility()
        {
            if (ColumnDate != null && TimeAndAttendanceEvents != null)
            {
                var dates = TimeAndAttendanceEvents.Select(o => o.DateTime.Date).Distinct();
                ColumnDate.Visible = !EmployeeFullNameVisible
                    || dates.Count() > 1
                    || dates.Any(o => !o.IsBetween(Interval.Start, Interval.End));
            }
        }
    }
}

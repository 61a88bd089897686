/*
 * Shows clock-in and clock-out events in an MDI child form with two views: a one-day grid for
 * every employee returned by GetEmployees, and a per-employee grid over a date range beside a map
 * of geolocated events. The selected ribbon page decides the view. OnRibbonSelectedPageChanged
 * sets ViewMode, swaps MainGrid and loads a grid the first time it is needed, while Reload
 * refreshes only the grid behind the current page. The date and employee editors push their values
 * into the grids' Interval and Employees properties. Data changes and focus changes in the
 * per-employee grid drive the map panel and its markers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Permissions = IxdaTor.TimeAndAttendance.Core.UserPermissions;
using Idle = IxdaTor.WinForms.Idle;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The constructor picks an employee to preselect and OnLoad seeds the date editors. The first
    /// page selection performs the initial load, because Reload returns early while WasShown is
    /// false.
    /// </summary>
    public class InsOuts : MDIChildGrid
    {

        /// <summary>
        /// Fixed at construction. Zero means no employee had an event in the default interval. It
        /// is read both when preselecting an employee and in OnRibbonControlMerge.
        /// </summary>
        private readonly int BestSuitedIDEmployeeToShowOff;
        /// <summary>
        /// Holds the employee query object itself, not its results; null means GetEmployees must
        /// build it again.
        /// </summary>
        private IQueryable<DbEmployee> EmployeesCache;
        private bool RibbonControlMerged = false;

        /// <summary>
        /// Designer component container, released in Dispose only when disposing.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Its Visible flag is what the ViewMode getter reads, so it must stay hidden whenever the
        /// split container is shown.
        /// </summary>
        internal GridInsOuts gridInsOutsByDate;
        /// <summary>
        /// The single day shown by the by-date grid, and the anchor for the fallback range when
        /// switching to the per-employee view.
        /// </summary>
        internal DevExpress.XtraBars.BarEditItem barEditItemDate;
        internal GridViewEx GridViewEx1;
        internal DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageByEmployee;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemByEmployee;
        internal DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupView;
        /// <summary>
        /// Panel1 holds the per-employee grid and Panel2 holds both the map and the advert, of
        /// which RefreshMapView shows one.
        /// </summary>
        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControlSplit;
        internal GridInsOuts gridInsOutsByEmployee;
        internal GridViewEx GridViewEx2;
        internal Map mapLocations;
        internal MapAd mapAdAdvertisement;
        internal DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDataByEmployee;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemReloadByEmployee;
        internal RepositoryItemDateEdit repositoryItemDateEditDate;
        internal DevExpress.XtraBars.BarEditItem barEditItemTo;
        internal RepositoryItemDateEdit repositoryItemDateEditTo;
        /// <summary>
        /// EditValue holds the chosen DbEmployee or null; the matching repository item disables
        /// free typing, so only listed employees can be picked.
        /// </summary>
        internal DevExpress.XtraBars.BarEditItem barEditItemEmployee;
        internal RepositoryItemComboBox repositoryItemComboBoxEmployee;
        /// <summary>
        /// A BarEditItem holding the start date of the per-employee range, paired with
        /// barEditItemTo for the end.
        /// </summary>
        internal DevExpress.XtraBars.BarEditItem barButtonItemFrom;
        internal RepositoryItemDateEdit repositoryItemDateEditFrom;
        internal DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExportByEmployee;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemPlaces;
        internal DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGeolocation;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemNewKnownPlace;

        #region Constructors

        /// <summary>
        /// Builds the controls, sets the default interval and looks up the employee to preselect;
        /// no control is loaded with data here.
        /// </summary>
        public InsOuts () : base()
        {
            InitializeComponent();

            // Default window covers 14 calendar days ending today: with today the 20th, Start is
            // the 7th at midnight and End is the 20th at midnight.
            DefaultInterval = new Interval(DateTime.Now.Date.AddDays(-13), DateTime.Now.Date);
            // The end bound is midnight today and the comparison is <=, so events later today fall
            // outside this query. Ordering by the Demo flag ascending puts employees whose flag is
            // false first.
            var QueryEventWithEmployees = from e in Ws.Session.GetQuery<DbEvent>()
                                          join employee in GetEmployees()
                                              on e.Employee equals employee
                                          where employee != null && e.DateTime >= DefaultInterval.Start && e.DateTime <= DefaultInterval.End
                                          orderby employee.Demo, employee.Name + " " + employee.LastName
                                          select employee.ID;
            // The query is already ordered by Demo and then by full name, so Take(1) picks the
            // first such employee with an event in the default interval; SingleOrDefault yields 0
            // when no employee qualifies, and 0 is later read as "no employee to preselect".
            BestSuitedIDEmployeeToShowOff = QueryEventWithEmployees.Take(1).SingleOrDefault();
        }

        #endregion

        #region Events

        /// <summary>
        /// Printed subtitle: the long date of the by-date day, or in by-employee mode the From date
        /// followed by an arrow and the To date when the two differ. Only the first date goes
        /// through FirstLetterToUpper; the To date is formatted as is.
        /// </summary>
        protected override string PrintSubtitle
        {
            get
            {
                string Result;
                if (ViewMode == ModeOfView.ByDate)
                    Result = ((DateTime)barEditItemDate.EditValue).ToString("D").FirstLetterToUpper();
                else
                {
                    Result = ((DateTime)barButtonItemFrom.EditValue).ToString("D").FirstLetterToUpper();
                    if ((DateTime)barButtonItemFrom.EditValue != (DateTime)barEditItemTo.EditValue)
                        Result += string.Format(" {0} {1:D}", '→', (DateTime)barEditItemTo.EditValue);
                }
                return Result;
            }
        }

        /// <summary>
        /// Set once in the constructor and read by OnLoad to seed the three date editors.
        /// </summary>
        private Interval DefaultInterval { get; set; }

        /// <summary>
        /// Derived from control visibility rather than stored, so the getter only reflects a mode
        /// that the setter has already applied. The setter also refreshes the caption.
        /// </summary>
        private ModeOfView ViewMode
        {
            get
            {
                if (gridInsOutsByDate.Visible)
                    return ModeOfView.ByDate;
                else
                    return ModeOfView.ByEmployee;
            }
            set
            {
                if (value == ModeOfView.ByDate)   
                {
                    splitContainerControlSplit.Hide();
                    gridInsOutsByDate.Show();
                } 
                else
                {
                    gridInsOutsByDate.Hide();
                    splitContainerControlSplit.Show();
                }
                UpdateText();
            }
        }

        /// <summary>
        /// Switches to the per-employee view for the employee of the focused by-date row. It widens
        /// or replaces the range so that it contains the by-date day, then focuses the same event
        /// in the other grid. The designer also binds this button to the Return key, and a row
        /// double-click performs it.
        /// </summary>
        public void BarButtonItemByEmployee_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridInsOutsByDate.DataSource))
                return;

            // FocusedEvent is dereferenced without a null check; RefreshEnableds enables this
            // button only while a by-date row is focused.
            DbEmployee employee = gridInsOutsByDate.FocusedEvent.Day.Report.Employee;
            // The employee combo may have been filled before this employee existed, so it is
            // refilled once and checked again before giving up.
            bool InComboBoxEmployee = repositoryItemComboBoxEmployee.Items.Contains(employee);
            if (!InComboBoxEmployee)
            {
                ReloadByEmployeeGrid();
                InComboBoxEmployee = repositoryItemComboBoxEmployee.Items.Contains(employee);
            }
            if (InComboBoxEmployee)        
            {            
                // From and To are swapped into order first so that the IsBetween check and the
                // width check below see a range whose start is not after its end.
                DateTime From = Time.Min((DateTime)barButtonItemFrom.EditValue, (DateTime)barEditItemTo.EditValue);
                DateTime To = Time.Max((DateTime)barButtonItemFrom.EditValue, (DateTime)barEditItemTo.EditValue);
                // These assignments raise From_EditValueChanged and To_EditValueChanged, which
                // hand the range to gridInsOutsByEmployee.Interval.
                barButtonItemFrom.EditValue = From;
                barEditItemTo.EditValue = To;
                // Falls back to the seven days ending on the by-date day when that day lies
                // outside the current range or the range is wider than the employee grid allows;
                // for a date of the 20th this gives the 14th to the 20th.
                if (!((DateTime)barEditItemDate.EditValue).IsBetween(From, To) || To.Subtract(From).Duration() > gridInsOutsByEmployee.MaxInterval)
                {
                    barButtonItemFrom.EditValue = ((DateTime) barEditItemDate.EditValue).AddDays(-6);
                    barEditItemTo.EditValue = (DateTime) barEditItemDate.EditValue;
                }
                // Raises BarEditItemEmployee_EditValueChanged, which sets the grid's single
                // employee, the caption and the enabled states.
                barEditItemEmployee.EditValue = employee;
                // The grid is forced to load its rows here so that RowCount and GetRow below
                // reflect the employee and interval just assigned.
                gridInsOutsByEmployee.ForceInitialize();
                int FocusedRowHandle = int.MinValue;
                for (int I = 0; I < gridInsOutsByEmployee.RowCount; I++)
                {
                    // Each data row is cast to ReportEvent; a row of another type would throw
                    // here.
                    var obj = (ReportEvent)gridInsOutsByEmployee.MainColumnView.GetRow(I);
                    // Stored events are matched by their database ID; when neither side is stored,
                    // date and status are compared instead, because such rows have no ID to
                    // compare.
                    if (gridInsOutsByDate.FocusedEvent.ExistsInDatabase || obj.ExistsInDatabase)
                    {
                        // Null-conditional access lets a row without a corresponding stored event
                        // be compared without throwing; such a row matches only another row whose
                        // lookup is also null.
                        if (gridInsOutsByDate.FocusedEvent.CorrespondingEventInDatabase?.ID == obj.CorrespondingEventInDatabase?.ID)
                        {
                            FocusedRowHandle = I;
                            break;
                        }
                    }
                    else if (gridInsOutsByDate.FocusedEvent.DateTime == obj.DateTime && gridInsOutsByDate.FocusedEvent.Status == obj.Status)
                    {
                        FocusedRowHandle = I;
                        break;
                    }
                }
                // int.MinValue marks "no matching row"; in that case the by-date grid is reloaded
                // and the by-employee page is still selected.
                if (FocusedRowHandle == int.MinValue)
                    ReloadByDateGrid();
                else
                {
                    gridInsOutsByEmployee.MainColumnView.FocusedRowHandle = FocusedRowHandle;
                    gridInsOutsByEmployee.MainGridView.MakeRowVisible(FocusedRowHandle);
                }
                // ViewMode is not set directly here; the by-employee layout is applied where page
                // selection is handled in OnRibbonSelectedPageChanged.
                MainRibbonControl.SelectedPage = ribbonPageByEmployee;
                gridInsOutsByEmployee.Focus();
            }
            else
                ReloadByDateGrid();
        }

        /// <summary>
        /// Opens the new-known-place dialog at the coordinates of the focused per-employee event,
        /// but only when that event carries a geo event.
        /// </summary>
        public void BarButtonItemNewKnownPlace_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridInsOutsByEmployee.DataSource))
                return;

            // Null when no row is focused or the focused event has no geolocation.
            DbGeoEvent GeoEvent = gridInsOutsByEmployee.FocusedEvent?.GeoEvent;
            if (GeoEvent != null)
                KnownPlace.ShowModal(this, GeoEvent.Latitude, GeoEvent.Longitude);
            // Reloads even when no dialog was shown, so known-place links on the rows reflect any
            // changes.
            Reload();
        }

        /// <summary>
        /// Opens the known places dialog with the focused event's place, which is null when no row
        /// is focused, then reloads to pick up edits.
        /// </summary>
        public void BarButtonItemPlaces_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridInsOutsByEmployee.DataSource))
                return;

            KnownPlaces.ShowModal(this, gridInsOutsByEmployee.FocusedEvent?.Place);
            Reload();
        }

        public void BarButtonItemReloadByEmployee_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reload();
        }

        /// <summary>
        /// Replaces the grid's employees with a one-element array holding the chosen employee; a
        /// null choice gives an array containing null. RefreshEnableds then enables or disables the
        /// From and To editors, which depend on an employee being chosen.
        /// </summary>
        public void BarEditItemEmployee_EditValueChanged(object sender, EventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridInsOutsByEmployee.DataSource))
                return;

            gridInsOutsByEmployee.Employees = new DbEmployee[] { (DbEmployee)barEditItemEmployee.EditValue };
            UpdateText();
            RefreshEnableds();
        }

        /// <summary>
        /// Hooked to both the bar item and its repository editor, so sender is either a BarEditItem
        /// or an in-place DateEdit; GetDateTimeControlValue reads either.
        /// </summary>
        public void Date_EditValueChanged(object sender, EventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridInsOutsByDate.DataSource))
                return;

            // A single-day interval: the by-date grid always shows exactly one day.
            gridInsOutsByDate.Interval = new Interval(GetDateTimeControlValue(sender), GetDateTimeControlValue(sender));
        }

        /// <summary>
        /// sender is the From bar item or its in-place DateEdit, while the To end is always read
        /// from barEditItemTo.
        /// </summary>
        public void From_EditValueChanged(object sender, EventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridInsOutsByEmployee.DataSource))
                return;

            DateTime From = GetDateTimeControlValue(sender);
            DateTime To = GetDateTimeControlValue(barEditItemTo);
            // The interval is updated only when both ends hold a date; the range is passed as
            // entered, without reordering.
            if (From != default(DateTime) && To != default(DateTime))
                gridInsOutsByEmployee.Interval = new Interval(From, To);
        }

        /// <summary>
        /// Hooked to DataSourceChanged of both grids, so a mobile synchronization runs whenever
        /// either grid's data source changes.
        /// </summary>
        public void Grid_DataSourceChanged(object sender, EventArgs e)
        {
            Core.Mobile.MobileClientServerSynchronizer.Synchronize();
        }

        /// <summary>
        /// A double-click behaves exactly like the by-employee button, including its checks.
        /// </summary>
        public void GridInsOutsByDate_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            barButtonItemByEmployee.PerformClick();
        }

        public void GridInsOutsByEmployee_CannotLoadObjects(object sender, EventArgs e)
        {
            // Clears the chosen employee when the grid cannot load its records, then reloads so
            // the screen is not left showing that employee.
            barEditItemEmployee.EditValue = null;
            Reload();
        }

        /// <summary>
        /// The map panel layout depends on whether any loaded row has a geo event, so it is
        /// recomputed whenever this grid receives data.
        /// </summary>
        public void GridInsOutsByEmployee_DataSourceSet(object sender, EventArgs e)
        {
            RefreshMapView();
        }

        /// <summary>
        /// Markers are rebuilt on each focus change because SetMarkers receives the focused event
        /// along with all rows.
        /// </summary>
        public void GridInsOutsByEmployee_FocusedRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
            RefreshMapContents();
        }

        public void MapAdAdvertisement_MobileMangerRequested(object sender, EventArgs e)
        {
            MobileManager.TryShowModal(this);
        }

        /// <summary>
        /// Recomputes enabled states from row focus, the employee choice, the geo data and the
        /// current user's known-place permission flags.
        /// </summary>
        public override void RefreshEnableds()
        {
            base.RefreshEnableds();

            var CurrentUser = Ws.CurrentUser;
            // Checked after the base call and reading the current user, since those can run while
            // the form is closing; the controls below must not be touched once disposed.
            if (IsDisposed)
                return;
            barButtonItemByEmployee.Enabled = gridInsOutsByDate.IsSomeRowFocused;
            barButtonItemFrom.Enabled = barEditItemEmployee.EditValue != null;
            barEditItemTo.Enabled = barEditItemEmployee.EditValue != null;
            // The map is enabled only when some row of the per-employee grid has a geo event.
            mapLocations.Enabled = gridInsOutsByEmployee.EventObjects.Any(o => o.GeoEvent != null);
            // View permission alone enables only the known places list; adding a place needs the
            // manage flag below.
            barButtonItemPlaces.Enabled = CurrentUser.KnownPlacePermissions.HasFlag(Core.UserPermissions.KnownPlaceView);
            // A new known place can be added only for a focused record whose place is not yet
            // linked to a known place, and only with manage permission.
            barButtonItemNewKnownPlace.Enabled = CurrentUser.KnownPlacePermissions.HasFlag(Core.UserPermissions.KnownPlaceManage) && gridInsOutsByEmployee.IsSomeRowFocused && gridInsOutsByEmployee.FocusedEvent.Place != null && gridInsOutsByEmployee.FocusedEvent.Place.KnownPlace == null;
        }

        /// <summary>
        /// Reloads the grid of the selected page and then refreshes the map panel. It does nothing
        /// before the form has been shown or after it is disposed.
        /// </summary>
        public override void Reload()
        {
            // Reloading before the form is first shown is skipped; the first page selection
            // triggers the initial load.
            if (!WasShown)
                return;
            // Clears the cached database version so the next check queries the database again.
            Ws.ResetDatabaseVersionCache(); // To query again to database
            // The connection is checked against the per-employee grid's DataSource, whichever grid
            // is reloaded.
            if (IsDisposed || !Ws.EnsureValidConnection(gridInsOutsByEmployee.DataSource))
                return;

            // Pages are compared by Name, and only the grid behind the selected page is reloaded.
            if (MainRibbonControl.SelectedPage?.Name == ribbonPageByEmployee.Name)
                ReloadByEmployeeGrid();
            else
                ReloadByDateGrid();
            // Runs after either grid reload, though only the per-employee rows affect the map
            // panel.
            RefreshMapView();
        }

        /// <summary>
        /// Mirrors From_EditValueChanged with the roles swapped. The range is passed as entered
        /// even when To precedes From; only the by-employee button reorders it.
        /// </summary>
        public void To_EditValueChanged(object sender, EventArgs e)
        {
            if (!Ws.EnsureValidConnection(gridInsOutsByEmployee.DataSource))
                return;

            DateTime From = GetDateTimeControlValue(barButtonItemFrom);
            DateTime To = GetDateTimeControlValue(sender);
            if (From != default(DateTime) && To != default(DateTime))
                gridInsOutsByEmployee.Interval = new Interval(From, To);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets each caption by passing a literal text key to Local.GetString, after the base class
        /// has localized its own items.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Entradas y salidas");
            ribbonPageByEmployee.Text = Local.GetString("Por empleado");
            ribbonPageGroupView.Text = Local.GetString("Ver");
            barButtonItemByEmployee.Caption = Local.GetString("Por empleado");
            ribbonPageGroupDataByEmployee.Text = Local.GetString("Datos");
            barButtonItemReloadByEmployee.Caption = Local.GetString("Actualizar");
            ribbonPageGroupExportByEmployee.Text = Local.GetString("Exportar");
            ribbonPageGroupGeolocation.Text = Local.GetString("Geolocalización");
            barButtonItemPlaces.Caption = Local.GetString("Lugares conocidos");
            barButtonItemNewKnownPlace.Caption = Local.GetString("Nuevo lugar conocido");
        }

        /// <summary>
        /// Seeds the date editors and the layout after base loading. Assigning the editors raises
        /// their change handlers, which hand the dates to the grids' Interval properties.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Shows the inherited data group, which InitializeComponent gave the by-date editor,
            // and hides the clear-filters button.
            ribbonPageGroupData.Visible = true;
            barButtonItemClearFilters.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // The by-date day and the end of the range both start on today, and the range starts
            // 13 days earlier.
            barEditItemDate.EditValue = DefaultInterval.End;
            barButtonItemFrom.EditValue = DefaultInterval.Start;
            barEditItemTo.EditValue = barEditItemDate.EditValue;
            // Both views fill the client area and overlap; ViewMode keeps only one of them
            // visible.
            gridInsOutsByDate.Dock = DockStyle.Fill;
            splitContainerControlSplit.Dock = DockStyle.Fill;
            // The map and the advert overlap inside Panel2, and RefreshMapView decides which is
            // visible.
            mapLocations.Dock = DockStyle.Fill;
            mapAdAdvertisement.Dock = DockStyle.Fill;
            // The employee grid starts at 60 percent of the form width, e.g. 685 pixels for a
            // 1142-pixel client area.
            splitContainerControlSplit.SplitterPosition = (int)(ClientSize.Width * 0.6);
            RefreshMapView();
        }

        /// <summary>
        /// Adjusts the merged home page after the base merge.
        /// </summary>
        protected override void OnRibbonControlMerge(DevExpress.XtraBars.Ribbon.RibbonMergeEventArgs e)
        {
            base.OnRibbonControlMerge(e);

            string RibbonName = MainRibbonControl.SelectedPage.Name;
            // The page is hidden under the condition and then always shown on the next line, so
            // after this method the home page is always visible.
            if (Ws.SystemTable.Demo || Ws.Settings.MobileMode == SettingsMobileModes.Mobile2 &&  BestSuitedIDEmployeeToShowOff != 0)
            {
                // The condition groups as Demo || (Mobile2 && a preselected employee exists),
                // because && binds tighter than ||.
                MainRibbonControl.MergedPages.GetPageByName(ribbonPageHome.Name).Visible = false;
            }
            MainRibbonControl.MergedPages.GetPageByName(ribbonPageHome.Name).Visible = true;
        }

        /// <summary>
        /// Each page change recomputes ViewMode, swaps MainGrid and best-fits its columns. The
        /// first load of each grid is deferred to the message queue.
        /// </summary>
        protected override void OnRibbonSelectedPageChanged(EventArgs e)
        {
            base.OnRibbonSelectedPageChanged(e);
            // The export buttons are linked only once, the first time a page is selected, because
            // ItemLinks would otherwise gather duplicates on every page change.
            if (ribbonPageGroupExportByEmployee.ItemLinks.Count == 0)
            {
                ribbonPageGroupExportByEmployee.ItemLinks.Add(barButtonItemCopy);
                ribbonPageGroupExportByEmployee.ItemLinks.Add(barButtonItemPrint);
                ribbonPageGroupExportByEmployee.ItemLinks.Add(barButtonItemSave);
            }
            // Pages are compared by Name, and any page other than the home page selects the
            // by-employee view.
            ViewMode = MainRibbonControl.SelectedPage.Name == ribbonPageHome.Name ? ModeOfView.ByDate : ModeOfView.ByEmployee;
            // Deferred so that the grid swap below and the view switch take effect before loading;
            // only grids that have never been loaded are reloaded here.
            this.BeginInvokeEx(() => 
            {
                if (ViewMode == ModeOfView.ByDate && gridInsOutsByDate.DataSource == null)
                    Reload();
                else if (ViewMode == ModeOfView.ByEmployee && gridInsOutsByEmployee.DataSource == null)
                {
                    // Reload runs first so that, with the by-employee page selected,
                    // ReloadByEmployeeGrid fills the combo before the preselection below searches
                    // it.
                    Reload();
                    // Prefers the employee chosen in the constructor; when that ID is 0 the first
                    // employee in the name-sorted combo is used, and nothing is chosen if the
                    // combo is empty.
                    if (BestSuitedIDEmployeeToShowOff != 0)
                        barEditItemEmployee.EditValue = repositoryItemComboBoxEmployee.Items.Cast<DbEmployee>().SingleOrDefault(o => o.ID == BestSuitedIDEmployeeToShowOff);
                    else if (repositoryItemComboBoxEmployee.Items.Count > 0)
                        barEditItemEmployee.EditValue = (DbEmployee)repositoryItemComboBoxEmployee.Items[0];
                    // In demo databases, focus moves to the first mobile row of the per-employee
                    // grid.
                    if (Ws.SystemTable.Demo)
                        gridInsOutsByEmployee.FocusFirstMobileRow();
                }
            });
            // MainGrid is switched at once, before the deferred load above has run.
            MainGrid = ViewMode == ModeOfView.ByDate ? gridInsOutsByDate : gridInsOutsByEmployee;
            MainGrid.BestFitColumns(false);
        }

        /// <summary>
        /// Every caption change, including those made by UpdateText, resets the home page caption,
        /// which the designer leaves empty.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            ribbonPageHome.Text = Local.GetString("General");
        }

        /// <summary>
        /// Reads the date from either kind of sender the date handlers receive; any other type
        /// throws NotSupportedException.
        /// </summary>
        private DateTime GetDateTimeControlValue(object control)
        {
            switch (control)
            {
                case DevExpress.XtraEditors.DateEdit dateEdit:
                    return dateEdit.DateTime;
                case DevExpress.XtraBars.BarEditItem barEditItem:
                    // A null edit value becomes DateTime.MinValue, which equals default(DateTime),
                    // so the From and To handlers skip building an interval from it.
                    return ((DateTime?)barEditItem.EditValue) ?? DateTime.MinValue;
                default:
                    throw new NotSupportedException();
            }

        }

        private IQueryable<DbEmployee> GetEmployees()
        {
            // The employee query is cached only until the next idle moment, so calls made within
            // one UI pass share it and later calls build a new one.
            if (EmployeesCache == null)
            {
                EmployeesCache = Ws.GetTimeClockEnabledEmployees();
                // The reset is queued for the next idle moment; the cached IQueryable may still
                // reach the database each time it is enumerated.
                Idle.ExecuteOnNextIdle(() => EmployeesCache = null);
            }
            return EmployeesCache;
        }

        private bool InsOutsByEmployeeGridHasGeoEvents()
        {
            // HasRows is checked first, so an empty grid returns false without scanning
            // EventObjects.
            return gridInsOutsByEmployee.HasRows ? gridInsOutsByEmployee.EventObjects.Any(o => o.GeoEvent != null) : false;
        }

        private void RefreshMapContents()
        {
            // Deferred so the markers are set after the grid has finished changing its focused
            // row.
            this.BeginInvokeEx(() => 
            {
                if (gridInsOutsByEmployee.DataSource != null)
                    mapLocations.SetMarkers((IEnumerable<ReportEvent>)gridInsOutsByEmployee.DataSource, gridInsOutsByEmployee.FocusedEvent);
            });
        }

        private void RefreshMapView()
        {
            // The real map is shown only when mobile clocking is configured or an event source of
            // one of these two types exists; otherwise the advert takes the map panel.
            if (Ws.Settings.IsCommercialMobileConfigured || Ws.Session.Any<DbEventSource>(o => o.Type == EventSourceTypes.Mobile || o.Type == EventSourceTypes.MobileDemo))
            {
                // Hidden before the map is shown, so the two never overlap visibly in Panel2.
                mapAdAdvertisement.Hide();
                mapLocations.Show();
                // With no geolocated rows the map panel is collapsed so the grid takes the full
                // width.
                splitContainerControlSplit.PanelVisibility = InsOutsByEmployeeGridHasGeoEvents() ? DevExpress.XtraEditors.SplitPanelVisibility.Both : DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            }
            else
            {
                mapLocations.Hide();
                mapAdAdvertisement.Show();
                // Without mobile clocking, both panels stay visible so that the advert always sits
                // beside the grid.
                splitContainerControlSplit.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            }
        }

        private void ReloadByDateGrid()
        {
            // Assigning the employee query to Employees is the whole by-date reload.
            gridInsOutsByDate.Employees = GetEmployees();
        }

        private void ReloadByEmployeeGrid()
        {
            // Clears and refills the employee combo, then reloads the per-employee grid with its
            // current employee and interval.
            this.repositoryItemComboBoxEmployee.Items.Clear();
            // Employees are materialized and sorted in memory because the sort key uses
            // RemoveDiacritics, which a database query cannot apply; e.g. "Álvarez" sorts with the
            // other names starting with "A".
            var EmployeesQuery = from employee in GetEmployees().ToArray()
                                 orderby employee.FullName.RemoveDiacritics().ToUpperInvariant()
                                 select employee;
            repositoryItemComboBoxEmployee.Items.AddRange(EmployeesQuery.ToArray());

            gridInsOutsByEmployee.Reload();
        }

        private void UpdateText()
        {
            // The caption is rebuilt from scratch on each call, so repeated calls never append the
            // name twice. The name part comes from the employee object's ToString.
            Text = Local.GetString("Entradas y salidas");
            // The employee name is added to the caption only in by-employee mode with an employee
            // chosen.
            if (ViewMode == ModeOfView.ByEmployee && barEditItemEmployee.EditValue != null)
                Text += string.Format(": {0}", barEditItemEmployee.EditValue);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Disposes the designer container only when disposing; the base dispose sits in finally,
        /// so it still runs if that call throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Creates and wires the controls and configures the inherited ribbonControlMenu,
        /// ribbonPageHome and ribbonPageGroupData. BeginInit/EndInit and SuspendLayout/ResumeLayout
        /// bracket the setup so that settings apply together at the end. Each date editor raises
        /// its handler from both the bar item and its repository item. The From and To editors
        /// start disabled until an employee is chosen. Both split panels have a minimum size of
        /// 200.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            gridInsOutsByDate = new GridInsOuts();
            GridViewEx1 = new GridViewEx();
            barEditItemDate = new DevExpress.XtraBars.BarEditItem();
            repositoryItemDateEditDate = new RepositoryItemDateEdit();
            ribbonPageByEmployee = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroupDataByEmployee = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonItemReloadByEmployee = new DevExpress.XtraBars.BarButtonItem();
            barEditItemEmployee = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBoxEmployee = new RepositoryItemComboBox();
            barButtonItemFrom = new DevExpress.XtraBars.BarEditItem();
            repositoryItemDateEditFrom = new RepositoryItemDateEdit();
            barEditItemTo = new DevExpress.XtraBars.BarEditItem();
            repositoryItemDateEditTo = new RepositoryItemDateEdit();
            ribbonPageGroupExportByEmployee = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupGeolocation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonItemPlaces = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemNewKnownPlace = new DevExpress.XtraBars.BarButtonItem();
            ribbonPageGroupView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonItemByEmployee = new DevExpress.XtraBars.BarButtonItem();
            splitContainerControlSplit = new DevExpress.XtraEditors.SplitContainerControl();
            gridInsOutsByEmployee = new GridInsOuts();
            GridViewEx2 = new GridViewEx();
            mapAdAdvertisement = new MapAd();
            mapLocations = new Map();
            ((ISupportInitialize)ribbonControlMenu).BeginInit();
            ((ISupportInitialize)gridInsOutsByDate).BeginInit();
            ((ISupportInitialize)GridViewEx1).BeginInit();
            ((ISupportInitialize)repositoryItemDateEditDate).BeginInit();
            ((ISupportInitialize)repositoryItemDateEditDate.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)repositoryItemComboBoxEmployee).BeginInit();
            ((ISupportInitialize)repositoryItemDateEditFrom).BeginInit();
            ((ISupportInitialize)repositoryItemDateEditFrom.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)repositoryItemDateEditTo).BeginInit();
            ((ISupportInitialize)repositoryItemDateEditTo.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)splitContainerControlSplit).BeginInit();
            splitContainerControlSplit.SuspendLayout();
            ((ISupportInitialize)gridInsOutsByEmployee).BeginInit();
            ((ISupportInitialize)GridViewEx2).BeginInit();
            SuspendLayout();
            //
            // ribbonPageGroupData
            //
            ribbonPageGroupData.ItemLinks.Add(barEditItemDate);
            //
            // ribbonControlMenu
            //
            ribbonControlMenu.ExpandCollapseItem.Id = 0;
            ribbonControlMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barEditItemDate, barButtonItemByEmployee, barButtonItemReloadByEmployee, barEditItemTo, barEditItemEmployee, barButtonItemFrom, barButtonItemPlaces, barButtonItemNewKnownPlace });
            ribbonControlMenu.MaxItemId = 69;
            ribbonControlMenu.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPageByEmployee });
            ribbonControlMenu.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemDateEditDate, repositoryItemDateEditTo, repositoryItemComboBoxEmployee, repositoryItemDateEditFrom });
            ribbonControlMenu.Size = new Size(1022, 117);
            //
            // ribbonPageHome
            //
            ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroupView });
            ribbonPageHome.Text = "";
            //
            // gridInsOutsByDate
            //
            gridInsOutsByDate.EmployeeFullNameVisible = true;
            gridInsOutsByDate.Location = new Point(12, 123);
            gridInsOutsByDate.MainView = GridViewEx1;
            gridInsOutsByDate.MenuManager = ribbonControlMenu;
            gridInsOutsByDate.Name = "gridInsOutsByDate";
            gridInsOutsByDate.Size = new Size(400, 200);
            gridInsOutsByDate.TabIndex = 2;
            gridInsOutsByDate.UseDefaultCalcColumnBestWidth = false;
            gridInsOutsByDate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridViewEx1 });
            gridInsOutsByDate.RowDoubleClick += new EventHandler<RowDoubleClickEventArgs>(GridInsOutsByDate_RowDoubleClick);
            gridInsOutsByDate.DataSourceChanged += new EventHandler(Grid_DataSourceChanged);
            //
            // GridViewEx1
            //
            GridViewEx1.GridControl = gridInsOutsByDate;
            GridViewEx1.Name = "GridViewEx1";
            //
            // barEditItemDate
            //
            barEditItemDate.Edit = repositoryItemDateEditDate;
            barEditItemDate.Glyph = Properties.Resources.Bitmap16x16_Today;
            barEditItemDate.Id = 44;
            barEditItemDate.Name = "barEditItemDate";
            barEditItemDate.Width = 220;
            barEditItemDate.EditValueChanged += new EventHandler(Date_EditValueChanged);
            //
            // repositoryItemDateEditDate
            //
            repositoryItemDateEditDate.AllowNullInput = DefaultBoolean.False;
            repositoryItemDateEditDate.AutoHeight = false;
            repositoryItemDateEditDate.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEditDate.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEditDate.DisplayFormat.FormatString = "D";
            repositoryItemDateEditDate.DisplayFormat.FormatType = FormatType.DateTime;
            repositoryItemDateEditDate.EditValueChangedDelay = 1;
            repositoryItemDateEditDate.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            repositoryItemDateEditDate.Mask.EditMask = "D";
            repositoryItemDateEditDate.Name = "repositoryItemDateEditDate";
            repositoryItemDateEditDate.EditValueChanged += new EventHandler(Date_EditValueChanged);
            //
            // ribbonPageByEmployee
            //
            ribbonPageByEmployee.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroupDataByEmployee, ribbonPageGroupExportByEmployee, ribbonPageGroupGeolocation });
            ribbonPageByEmployee.Name = "ribbonPageByEmployee";
            ribbonPageByEmployee.Text = "#ByEmployee";
            //
            // ribbonPageGroupDataByEmployee
            //
            ribbonPageGroupDataByEmployee.ItemLinks.Add(barButtonItemReloadByEmployee);
            ribbonPageGroupDataByEmployee.ItemLinks.Add(barEditItemEmployee);
            ribbonPageGroupDataByEmployee.ItemLinks.Add(barButtonItemFrom);
            ribbonPageGroupDataByEmployee.ItemLinks.Add(barEditItemTo);
            ribbonPageGroupDataByEmployee.Name = "ribbonPageGroupDataByEmployee";
            ribbonPageGroupDataByEmployee.ShowCaptionButton = false;
            //
            // barButtonItemReloadByEmployee
            //
            barButtonItemReloadByEmployee.Glyph = Properties.Resources.Bitmap16x16_Convert;
            barButtonItemReloadByEmployee.Id = 48;
            barButtonItemReloadByEmployee.LargeGlyph = Properties.Resources.Bitmap32x32_Convert;
            barButtonItemReloadByEmployee.Name = "barButtonItemReloadByEmployee";
            barButtonItemReloadByEmployee.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItemReloadByEmployee_ItemClick);
            //
            // barEditItemEmployee
            //
            barEditItemEmployee.Edit = repositoryItemComboBoxEmployee;
            barEditItemEmployee.Glyph = Properties.Resources.Bitmap16x16_Customer;
            barEditItemEmployee.Id = 51;
            barEditItemEmployee.Name = "barEditItemEmployee";
            barEditItemEmployee.Width = 300;
            barEditItemEmployee.EditValueChanged += new EventHandler(BarEditItemEmployee_EditValueChanged);
            //
            // repositoryItemComboBoxEmployee
            //
            repositoryItemComboBoxEmployee.AutoHeight = false;
            repositoryItemComboBoxEmployee.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBoxEmployee.Name = "repositoryItemComboBoxEmployee";
            repositoryItemComboBoxEmployee.TextEditStyle = TextEditStyles.DisableTextEditor;
            //
            // barButtonItemFrom
            //
            barButtonItemFrom.Edit = repositoryItemDateEditFrom;
            barButtonItemFrom.Enabled = false;
            barButtonItemFrom.Glyph = Properties.Resources.Bitmap16x16_Today;
            barButtonItemFrom.Id = 52;
            barButtonItemFrom.Name = "barButtonItemFrom";
            barButtonItemFrom.Width = 220;
            barButtonItemFrom.EditValueChanged += new EventHandler(From_EditValueChanged);
            //
            // repositoryItemDateEditFrom
            //
            repositoryItemDateEditFrom.AllowNullInput = DefaultBoolean.False;
            repositoryItemDateEditFrom.AutoHeight = false;
            repositoryItemDateEditFrom.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEditFrom.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEditFrom.DisplayFormat.FormatString = "D";
            repositoryItemDateEditFrom.DisplayFormat.FormatType = FormatType.DateTime;
            repositoryItemDateEditFrom.EditValueChangedDelay = 1;
            repositoryItemDateEditFrom.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            repositoryItemDateEditFrom.Mask.EditMask = "D";
            repositoryItemDateEditFrom.Name = "repositoryItemDateEditFrom";
            repositoryItemDateEditFrom.EditValueChanged += new EventHandler(From_EditValueChanged);
            //
            // barEditItemTo
            //
            barEditItemTo.Edit = repositoryItemDateEditTo;
            barEditItemTo.Enabled = false;
            barEditItemTo.Glyph = Properties.Resources.Bitmap16x16_Transparent;
            barEditItemTo.Id = 50;
            barEditItemTo.Name = "barEditItemTo";
            barEditItemTo.Width = 220;
            barEditItemTo.EditValueChanged += new EventHandler(To_EditValueChanged);
            //
            // repositoryItemDateEditTo
            //
            repositoryItemDateEditTo.AllowNullInput = DefaultBoolean.False;
            repositoryItemDateEditTo.AutoHeight = false;
            repositoryItemDateEditTo.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEditTo.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEditTo.DisplayFormat.FormatString = "D";
            repositoryItemDateEditTo.DisplayFormat.FormatType = FormatType.DateTime;
            repositoryItemDateEditTo.EditValueChangedDelay = 1;
            repositoryItemDateEditTo.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            repositoryItemDateEditTo.Mask.EditMask = "D";
            repositoryItemDateEditTo.Name = "repositoryItemDateEditTo";
            repositoryItemDateEditTo.EditValueChanged += new EventHandler(To_EditValueChanged);
            //
            // ribbonPageGroupExportByEmployee
            //
            ribbonPageGroupExportByEmployee.Name = "ribbonPageGroupExportByEmployee";
            ribbonPageGroupExportByEmployee.ShowCaptionButton = false;
            //
            // ribbonPageGroupGeolocation
            //
            ribbonPageGroupGeolocation.ItemLinks.Add(barButtonItemPlaces);
            ribbonPageGroupGeolocation.ItemLinks.Add(barButtonItemNewKnownPlace);
            ribbonPageGroupGeolocation.Name = "ribbonPageGroupGeolocation";
            ribbonPageGroupGeolocation.ShowCaptionButton = false;
            //
            // barButtonItemPlaces
            //
            barButtonItemPlaces.Glyph = Properties.Resources.Bitmap16x16_Map;
            barButtonItemPlaces.Id = 56;
            barButtonItemPlaces.LargeGlyph = Properties.Resources.Bitmap32x32_Map;
            barButtonItemPlaces.Name = "barButtonItemPlaces";
            barButtonItemPlaces.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItemPlaces_ItemClick);
            //
            // barButtonItemNewKnownPlace
            //
            barButtonItemNewKnownPlace.Glyph = Properties.Resources.Bitmap16x16_MapAdd;
            barButtonItemNewKnownPlace.Id = 68;
            barButtonItemNewKnownPlace.LargeGlyph = Properties.Resources.Bitmap32x32_MapAdd;
            barButtonItemNewKnownPlace.Name = "barButtonItemNewKnownPlace";
            barButtonItemNewKnownPlace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItemNewKnownPlace_ItemClick);
            //
            // ribbonPageGroupView
            //
            ribbonPageGroupView.ItemLinks.Add(barButtonItemByEmployee);
            ribbonPageGroupView.Name = "ribbonPageGroupView";
            ribbonPageGroupView.ShowCaptionButton = false;
            //
            // barButtonItemByEmployee
            //
            barButtonItemByEmployee.Caption = "￼";
            barButtonItemByEmployee.Glyph = Properties.Resources.Bitmap16x16_Customer;
            barButtonItemByEmployee.Id = 46;
            barButtonItemByEmployee.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Return);
            barButtonItemByEmployee.LargeGlyph = Properties.Resources.Bitmap32x32_Customer;
            barButtonItemByEmployee.Name = "barButtonItemByEmployee";
            barButtonItemByEmployee.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItemByEmployee_ItemClick);
            //
            // splitContainerControlSplit
            //
            splitContainerControlSplit.Location = new Point(12, 329);
            splitContainerControlSplit.Name = "splitContainerControlSplit";
            splitContainerControlSplit.Panel1.Controls.Add(gridInsOutsByEmployee);
            splitContainerControlSplit.Panel1.MinSize = 200;
            splitContainerControlSplit.Panel1.Text = "Panel1";
            splitContainerControlSplit.Panel2.Controls.Add(mapAdAdvertisement);
            splitContainerControlSplit.Panel2.Controls.Add(mapLocations);
            splitContainerControlSplit.Panel2.MinSize = 200;
            splitContainerControlSplit.Panel2.Text = "Panel2";
            splitContainerControlSplit.Size = new Size(985, 299);
            splitContainerControlSplit.SplitterPosition = 490;
            splitContainerControlSplit.TabIndex = 3;
            splitContainerControlSplit.Text = "SplitContainerControl1";
            //
            // gridInsOutsByEmployee
            //
            gridInsOutsByEmployee.Dock = DockStyle.Fill;
            gridInsOutsByEmployee.EmployeeFullNameVisible = false;
            gridInsOutsByEmployee.Location = new Point(0, 0);
            gridInsOutsByEmployee.MainView = GridViewEx2;
            gridInsOutsByEmployee.MenuManager = ribbonControlMenu;
            gridInsOutsByEmployee.Name = "gridInsOutsByEmployee";
            gridInsOutsByEmployee.Size = new Size(490, 299);
            gridInsOutsByEmployee.TabIndex = 3;
            gridInsOutsByEmployee.UseDefaultCalcColumnBestWidth = false;
            gridInsOutsByEmployee.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridViewEx2 });
            gridInsOutsByEmployee.CannotLoadObjects += new EventHandler(GridInsOutsByEmployee_CannotLoadObjects);
            gridInsOutsByEmployee.DataSourceSet += new EventHandler(GridInsOutsByEmployee_DataSourceSet);
            gridInsOutsByEmployee.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(GridInsOutsByEmployee_FocusedRowObjectChanged);
            gridInsOutsByEmployee.DataSourceChanged += new EventHandler(Grid_DataSourceChanged);
            //
            // GridViewEx2
            //
            GridViewEx2.GridControl = gridInsOutsByEmployee;
            GridViewEx2.Name = "GridViewEx2";
            //
            // mapAdAdvertisement
            //
            mapAdAdvertisement.Location = new Point(207, 3);
            mapAdAdvertisement.Name = "mapAdAdvertisement";
            mapAdAdvertisement.Size = new Size(280, 293);
            mapAdAdvertisement.TabIndex = 1;
            mapAdAdvertisement.MobileMangerRequested += new EventHandler(MapAdAdvertisement_MobileMangerRequested);
            //
            // mapLocations
            //
            mapLocations.Location = new Point(1, 3);
            mapLocations.Name = "mapLocations";
            mapLocations.SetCircleOnMarker = false;
            mapLocations.Size = new Size(200, 293);
            mapLocations.StatusCaption = "￼";
            mapLocations.StatusGlymp = null;
            mapLocations.TabIndex = 0;
            //
            // InsOuts
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1142, 728);
            Controls.Add(splitContainerControlSplit);
            Controls.Add(gridInsOutsByDate);
            Location = new Point(0, 0);
            Name = "InsOuts";
            Controls.SetChildIndex(ribbonControlMenu, 0);
            Controls.SetChildIndex(gridInsOutsByDate, 0);
            Controls.SetChildIndex(splitContainerControlSplit, 0);
            ((ISupportInitialize)ribbonControlMenu).EndInit();
            ((ISupportInitialize)gridInsOutsByDate).EndInit();
            ((ISupportInitialize)GridViewEx1).EndInit();
            ((ISupportInitialize)repositoryItemDateEditDate.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)repositoryItemDateEditDate).EndInit();
            ((ISupportInitialize)repositoryItemComboBoxEmployee).EndInit();
            ((ISupportInitialize)repositoryItemDateEditFrom.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)repositoryItemDateEditFrom).EndInit();
            ((ISupportInitialize)repositoryItemDateEditTo.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)repositoryItemDateEditTo).EndInit();
            ((ISupportInitialize)splitContainerControlSplit).EndInit();
            splitContainerControlSplit.ResumeLayout(false);
            ((ISupportInitialize)gridInsOutsByEmployee).EndInit();
            ((ISupportInitialize)GridViewEx2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// The two views; ViewMode derives the current one from gridInsOutsByDate.Visible instead
        /// of storing it.
        /// </summary>
        private enum ModeOfView
        {
            ByDate,
            ByEmployee
        }

    }
}

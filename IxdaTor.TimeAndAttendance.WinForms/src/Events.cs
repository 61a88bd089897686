/*
 * Shows one employee's time-and-attendance data for a chosen range of days. Focusing an employee,
 * changing the calendar range, setting the data source or changing a temporary schedule or policy
 * all end in ReloadTimeAndAttendance. That method rebuilds the shared Report and hands it to the
 * events grid, both assigners and the explanation viewer. The ReloadingTimeAndAttendance flag
 * keeps the assigners' change events from starting a second reload while one is running. Deletes
 * ask the user to confirm first, edits open an EventEditor, and Shift with the keypad plus or
 * minus keys moves the range by one day.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.Mobile;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// MDI child showing one employee's records for a date range, with the computed details and
    /// temporary schedule and policy assignments.
    /// </summary>
    public class Events : MDIChildGridEdit
    {
        /// <summary>
        /// True only while ReloadTimeAndAttendance runs. The finally block resets it, so an
        /// exception during a reload does not block later reloads.
        /// </summary>
        private bool ReloadingTimeAndAttendance;

        #region Controls

#pragma warning disable IDE1006 // Estilos de nombres
        /// <summary>
        /// Disposed in Dispose only when disposing is true and the field is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected DevExpress.XtraEditors.SplitContainerControl splitContainerControlSplit;
        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControlTop;
        internal TippedContainer TippedContainerCalendar;
        internal GridEmployees gridEmployeesEmployees;
        internal GridViewEx GridViewEx1;
        internal DevExpress.XtraEditors.SplitContainerControl splitContainerControlBottom;
        internal GridEvents gridEventsEvents;
        internal GridViewEx GridViewEx2;
        internal DevExpress.XtraLayout.LayoutControl layoutControlInformation;
        internal TemporaryPolicyAssigner TemporaryPolicyAssignerPolicy;
        internal TemporaryScheduleAssigner TemporaryScheduleAssignerSchedule;
        internal ReportExplanationViewer reportExplanationViewerExplanations;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInformation;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupExplanations;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemExplanations;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemSchedule;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemPolicy;
        internal IntervalDateNavigator intervalDateNavigatorCalendar;
#pragma warning restore IDE1006 // Estilos de nombres
        #endregion

        public Events()
        {
            // Also subscribes every handler below, so none of them can run before this call.
            InitializeComponent();
        }

        /// <summary>
        /// The focused employee is exposed for editing context. Assigning this property is not
        /// supported.
        /// </summary>
        public override object EditData
        {
            // This can be null when no employee is focused; ReloadTimeAndAttendance checks for
            // that case.
            get => gridEmployeesEmployees.FocusedEmployee;
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Replaced on every reload and set to null when no employee is focused. The private setter
        /// means only ReloadTimeAndAttendance changes it.
        /// </summary>
        public Report Report { get; private set; }

        protected override string PrintSubtitle
        {
            get
            {
                // "D" is the current culture's long date pattern, and the same pattern is used for
                // the end date.
                string result = intervalDateNavigatorCalendar.Value.Start.ToString("D", CultureInfo.CurrentCulture).FirstLetterToUpper();
                // A single-day range prints one date, and a longer one prints "start → end". Only
                // the start date gets its first letter capitalized.
                if (intervalDateNavigatorCalendar.Value.Start != intervalDateNavigatorCalendar.Value.End)
                {
                    // The arrow is placed between the two dates, with a space on each side.
                    result += string.Format(" {0} {1}", '→', intervalDateNavigatorCalendar.Value.End.ToString("D", CultureInfo.CurrentCulture));
                }
                return result;
            }
        }

        /// <summary>
        /// Rebuilds the report for the focused employee and interval, then pushes it to the events
        /// grid, the assigners and the explanation viewer.
        /// </summary>
        public void ReloadTimeAndAttendance()
        {
            // The flag makes nested calls return at once. LoadData on both assigners raises
            // ValueChanged, whose handlers call back into this method, so without it every reload
            // would recurse.
            if (!ReloadingTimeAndAttendance)
            {
                // Sincronización con móvil
                MobileClientServerSynchronizer.Synchronize();

                // Set only after synchronizing, so an exception thrown by Synchronize leaves the
                // flag false.
                ReloadingTimeAndAttendance = true;
                try
                {
                    // This is read once, so the same employee is used for the report and for the
                    // policy assigner.
                    DbEmployee employee = gridEmployeesEmployees.FocusedEmployee;
                    if (employee != null)
                    {
                        // Generar el reporte
                        Report = Report.CreateReport(SynchronizationContext.Current, intervalDateNavigatorCalendar.Value, employee);
                        Report.Generate(intervalDateNavigatorCalendar.Value, false);
                    }
                    else
                    {
                        // With no employee focused, the null report is passed on to every dependent
                        // control.
                        Report = null;
                    }
                    TemporaryScheduleAssignerSchedule.LoadData(Report); // Esto generará un llamada a Events.TemporaryScheduleAssignerSchedule_ValueChanged que llama a ReloadTimeAndAttendance
                    // The policy assigner gets the employee only when a report was built. It receives
                    // only the report days inside the selected interval, and both arguments are null
                    // when no employee is focused.
                    TemporaryPolicyAssignerPolicy.LoadData(Report is null ? null : employee, Report?.Days.Where(d => d.Date.IsBetween(intervalDateNavigatorCalendar.Value.Start, intervalDateNavigatorCalendar.Value.End))); // Esto generará un llamada a Events.TemporaryPolicyAssignerPolicy_ValueChanged que llama a ReloadTimeAndAttendance
                    // The report must be assigned before AcquireContents, which fills the grid
                    // from it.
                    gridEventsEvents.Report = Report;
                    gridEventsEvents.AcquireContents();
                    reportExplanationViewerExplanations.Report = Report;
                }
                finally
                {
                    ReloadingTimeAndAttendance = false;
                }
            }
        }

        protected override Type GetEditObjectType()
        {
            // The base class edits and deletes objects of this type; OnObjectAboutToBeDeleted
            // casts its data item to it.
            return typeof(DbEvent);
        }

        protected override void Localize()
        {
            base.Localize();

            // The title and captions are rebuilt from localized strings each time localization
            // runs after the base class.
            Title = Local.GetString("Registros");
#pragma warning disable CS0618 // El tipo o el miembro están obsoletos
            TippedContainerCalendar.Text = Local.GetString("Haga clic sobre el día que desea consultar o arrastre el puntero del ratón sobre un conjunto de fechas.");
#pragma warning restore CS0618 // El tipo o el miembro están obsoletos
            ribbonPageGroupEdit.Text = Local.GetString("Registro");
            layoutControlGroupExplanations.Text = Local.GetString("Detalles");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The employee grid filters the view and must have a selection before editing. Edits
            // and deletes act on the events grid.
            FilterGrid = gridEmployeesEmployees;
            RequiredGridForEdit = gridEmployeesEmployees;
            MainGrid = gridEventsEvents;

            // Opens on a seven-day range ending today. For example, on the 10th it covers the 4th
            // through the 10th.
            intervalDateNavigatorCalendar.Value = new Util.Interval(DateTime.Today.AddDays(-6), DateTime.Today);
        }

        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            base.OnObjectAboutToBeDeleted(e);

            if (e == null)
            {
                throw new ArgumentNullException(nameof(e));
            }

            // A data item that is not a DbEvent makes this cast throw InvalidCastException.
            DbEvent myevent = (DbEvent)e.DataItem;
            // {0:D} and {0:t} print the long date and the short time of the same event timestamp,
            // and {1} prints the employee's full name.
            string message = Local.GetString("¿Confirma que desea borrar el registro {0:D} {0:t} del empleado \"{1}\"?");
            message = string.Format(CultureInfo.CurrentCulture, message, myevent.DateTime, myevent.Employee.FullName);
            // The delete goes ahead only when the user answers yes.
            e.Cancel = !MsgBox.AskNoOrYes(this, message);
        }

        protected override void OnTypeOfFormUsedForEditingRequired(TypeEventArgs e)
        {
            base.OnTypeOfFormUsedForEditingRequired(e);

            if (e == null)
            {
                throw new ArgumentNullException(nameof(e));
            }

            // Opening or creating a record uses an EventEditor form.
            e.Type = typeof(EventEditor);
        }

        private void GridEmployeesEmployees_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // Without a valid connection the current report and grids stay as they are.
            if (!Ws.EnsureValidConnection(gridEmployeesEmployees.DataSource))
            {
                return;
            }

            // The new focused employee may be null, and then the reload clears every dependent
            // control.
            ReloadTimeAndAttendance();
        }

        protected override void OnDataSourceSet(EventArgs e)
        {
            base.OnDataSourceSet(e);

            // Each new data source rebuilds the report, so the grids never show data from the
            // previous source.
            ReloadTimeAndAttendance();
        }

        private void IntervalDateNavigatorCalendar_ValueModified(object sender, EventArgs e)
        {
            // A change made before the window handle exists does not reload.
            if (IsHandleCreated)
            {
                // Once the handle exists, each range change rebuilds the report for the new range.
                ReloadTimeAndAttendance();
            }
        }

        private void TemporaryPolicyAssignerPolicy_CannotLoadObjectsExceptionHappened(object sender, EventArgs e)
        {
            // If an assigner cannot load its objects, the whole form is reloaded.
            Reload();
        }

        private void TemporaryPolicyAssignerPolicy_ValueChanged(object sender, EventArgs e)
        {
            // During a reload this call returns at once because the flag is set. A change the user
            // makes while no reload is running starts a full one.
            ReloadTimeAndAttendance();
        }

        private void TemporaryScheduleAssignerSchedule_CannotLoadObjectsExceptionHappened(object sender, EventArgs e)
        {
            // Reload refreshes the whole form, which is more than ReloadTimeAndAttendance does.
            Reload();
        }

        private void TemporaryScheduleAssignerSchedule_ValueChanged(object sender, EventArgs e)
        {
            // Like the policy handler, this only has an effect when the change does not come from
            // LoadData inside a reload.
            ReloadTimeAndAttendance();
        }

        private void Events_KeyDown(object sender, KeyEventArgs e)
        {
            // Both bits must be present, so a plain Add or Subtract without Shift is ignored. Each
            // press moves the selected range by one day.
            if (e.KeyData.HasFlag(Keys.Add | Keys.Shift))
            {
                // HasFlag also accepts extra modifier bits, so Control+Shift+Add moves the range
                // forward as well.
                intervalDateNavigatorCalendar.ShiftDays(1);
                e.Handled = true;
            }
            else if (e.KeyData.HasFlag(Keys.Subtract | Keys.Shift))
            {
                // The Subtract branch is checked only after the Add test has failed.
                intervalDateNavigatorCalendar.ShiftDays(-1);
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before letting the base form release the ribbon and
            // its controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Builds the layout. A vertical split puts the calendar and the employee grid on top, and
        /// the events grid beside the stacked schedule assigner, policy assigner and details viewer
        /// below. The calendar allows at most 31 selected days between its minimum and maximum
        /// values. All the event handlers above are subscribed here, which is why no handler can
        /// run before the constructor finishes.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainerControlSplit = new SplitContainerControl();
            splitContainerControlTop = new SplitContainerControl();
            TippedContainerCalendar = new TippedContainer();
            intervalDateNavigatorCalendar = new IntervalDateNavigator();
            gridEmployeesEmployees = new GridEmployees();
            GridViewEx1 = new GridViewEx();
            splitContainerControlBottom = new SplitContainerControl();
            gridEventsEvents = new GridEvents();
            GridViewEx2 = new GridViewEx();
            layoutControlInformation = new DevExpress.XtraLayout.LayoutControl();
            TemporaryPolicyAssignerPolicy = new TemporaryPolicyAssigner();
            TemporaryScheduleAssignerSchedule = new TemporaryScheduleAssigner();
            reportExplanationViewerExplanations = new ReportExplanationViewer();
            layoutControlGroupInformation = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupExplanations = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemExplanations = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemSchedule = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemPolicy = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)ribbonControlMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControlSplit).BeginInit();
            splitContainerControlSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControlTop).BeginInit();
            splitContainerControlTop.SuspendLayout();
            TippedContainerCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)intervalDateNavigatorCalendar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridEmployeesEmployees).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridViewEx1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControlBottom).BeginInit();
            splitContainerControlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridEventsEvents).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridViewEx2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlInformation).BeginInit();
            layoutControlInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupInformation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupExplanations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemExplanations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemSchedule).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPolicy).BeginInit();
            SuspendLayout();
            // 
            // ribbonControlMenu
            // 
            ribbonControlMenu.ExpandCollapseItem.Id = 0;
            ribbonControlMenu.Size = new Size(888, 117);
            // 
            // splitContainerControlSplit
            // 
            splitContainerControlSplit.Dock = DockStyle.Fill;
            splitContainerControlSplit.Horizontal = false;
            splitContainerControlSplit.Location = new Point(0, 117);
            splitContainerControlSplit.Name = "splitContainerControlSplit";
            splitContainerControlSplit.Panel1.Controls.Add(splitContainerControlTop);
            splitContainerControlSplit.Panel1.MinSize = 170;
            splitContainerControlSplit.Panel1.Text = "Panel1";
            splitContainerControlSplit.Panel2.Controls.Add(splitContainerControlBottom);
            splitContainerControlSplit.Panel2.MinSize = 100;
            splitContainerControlSplit.Panel2.Text = "Panel2";
            splitContainerControlSplit.Size = new Size(888, 612);
            splitContainerControlSplit.SplitterPosition = 213;
            splitContainerControlSplit.TabIndex = 3;
            splitContainerControlSplit.Text = "SplitContainerControl1";
            // 
            // splitContainerControlTop
            // 
            splitContainerControlTop.Dock = DockStyle.Fill;
            splitContainerControlTop.Location = new Point(0, 0);
            splitContainerControlTop.Name = "splitContainerControlTop";
            splitContainerControlTop.Panel1.Controls.Add(TippedContainerCalendar);
            splitContainerControlTop.Panel1.MinSize = 200;
            splitContainerControlTop.Panel1.Text = "Panel1";
            splitContainerControlTop.Panel2.Controls.Add(gridEmployeesEmployees);
            splitContainerControlTop.Panel2.MinSize = 200;
            splitContainerControlTop.Panel2.Text = "Panel2";
            splitContainerControlTop.Size = new Size(888, 213);
            splitContainerControlTop.SplitterPosition = 335;
            splitContainerControlTop.TabIndex = 12;
            splitContainerControlTop.Text = "SplitContainerControl1";
            // 
            // TippedContainerCalendar
            // 
            TippedContainerCalendar.Controls.Add(intervalDateNavigatorCalendar);
            TippedContainerCalendar.Dock = DockStyle.Fill;
            TippedContainerCalendar.Location = new Point(0, 0);
            TippedContainerCalendar.Name = "TippedContainerCalendar";
            TippedContainerCalendar.Size = new Size(335, 213);
            TippedContainerCalendar.TabIndex = 1;
            // 
            // intervalDateNavigatorCalendar
            // 
            intervalDateNavigatorCalendar.AutoAdjustVisibleMonth = IntervalDateNavigatorAutoAdjustVisibleMonth.OneThirdMargin;
            intervalDateNavigatorCalendar.BorderStyle = BorderStyles.NoBorder;
            intervalDateNavigatorCalendar.DateTime = new DateTime(2018, 8, 12, 0, 0, 0, 0);
            intervalDateNavigatorCalendar.Dock = DockStyle.Fill;
            intervalDateNavigatorCalendar.HideYearNavigator = true;
            intervalDateNavigatorCalendar.HighlightTodayCell = DefaultBoolean.Default;
            intervalDateNavigatorCalendar.HotDate = null;
            intervalDateNavigatorCalendar.Location = new Point(0, 30);
            intervalDateNavigatorCalendar.MaximumValue = new DateTime(2099, 12, 31, 0, 0, 0, 0);
            intervalDateNavigatorCalendar.MaxSelectionLength = 31;
            intervalDateNavigatorCalendar.MinimumValue = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            intervalDateNavigatorCalendar.Name = "intervalDateNavigatorCalendar";
            intervalDateNavigatorCalendar.ShowWeekNumbers = false;
            intervalDateNavigatorCalendar.Size = new Size(335, 183);
            intervalDateNavigatorCalendar.TabIndex = 17;
            intervalDateNavigatorCalendar.ValueModified += IntervalDateNavigatorCalendar_ValueModified;
            // 
            // gridEmployeesEmployees
            // 
            gridEmployeesEmployees.AllowReview = true;
            gridEmployeesEmployees.Dock = DockStyle.Fill;
            gridEmployeesEmployees.Location = new Point(0, 0);
            gridEmployeesEmployees.MainView = GridViewEx1;
            gridEmployeesEmployees.MenuManager = ribbonControlMenu;
            gridEmployeesEmployees.Name = "gridEmployeesEmployees";
            gridEmployeesEmployees.Size = new Size(548, 213);
            gridEmployeesEmployees.TabIndex = 1;
            gridEmployeesEmployees.UseDefaultCalcColumnBestWidth = false;
            gridEmployeesEmployees.ViewCollection.AddRange(new BaseView[] { GridViewEx1 });
            gridEmployeesEmployees.FocusedRowObjectChanged += GridEmployeesEmployees_FocusedRowObjectChanged;
            // 
            // GridViewEx1
            // 
            GridViewEx1.GridControl = gridEmployeesEmployees;
            GridViewEx1.Name = "GridViewEx1";
            // 
            // splitContainerControlBottom
            // 
            splitContainerControlBottom.Dock = DockStyle.Fill;
            splitContainerControlBottom.Location = new Point(0, 0);
            splitContainerControlBottom.Name = "splitContainerControlBottom";
            // 
            // splitContainerControlBottom.Panel1
            // 
            splitContainerControlBottom.Panel1.Controls.Add(gridEventsEvents);
            splitContainerControlBottom.Panel1.MinSize = 285;
            // 
            // splitContainerControlBottom.Panel2
            // 
            splitContainerControlBottom.Panel2.Controls.Add(layoutControlInformation);
            splitContainerControlBottom.Size = new Size(888, 394);
            splitContainerControlBottom.SplitterPosition = 335;
            splitContainerControlBottom.TabIndex = 3;
            // 
            // gridEventsEvents
            // 
            gridEventsEvents.AllowReview = false;
            gridEventsEvents.Dock = DockStyle.Fill;
            gridEventsEvents.Location = new Point(0, 0);
            gridEventsEvents.MainView = GridViewEx2;
            gridEventsEvents.MenuManager = ribbonControlMenu;
            gridEventsEvents.Name = "gridEventsEvents";
            gridEventsEvents.Report = null;
            gridEventsEvents.Size = new Size(335, 394);
            gridEventsEvents.TabIndex = 0;
            gridEventsEvents.UseDefaultCalcColumnBestWidth = false;
            gridEventsEvents.ViewCollection.AddRange(new BaseView[] { GridViewEx2 });
            // 
            // GridViewEx2
            // 
            GridViewEx2.GridControl = gridEventsEvents;
            GridViewEx2.Name = "GridViewEx2";
            // 
            // layoutControlInformation
            // 
            layoutControlInformation.BackColor = Color.White;
            layoutControlInformation.Controls.Add(TemporaryPolicyAssignerPolicy);
            layoutControlInformation.Controls.Add(TemporaryScheduleAssignerSchedule);
            layoutControlInformation.Controls.Add(reportExplanationViewerExplanations);
            layoutControlInformation.Dock = DockStyle.Fill;
            layoutControlInformation.Location = new Point(0, 0);
            layoutControlInformation.Name = "layoutControlInformation";
            layoutControlInformation.Root = layoutControlGroupInformation;
            layoutControlInformation.Size = new Size(548, 394);
            layoutControlInformation.TabIndex = 0;
            layoutControlInformation.Text = "LayoutControl1";
            // 
            // TemporaryPolicyAssignerPolicy
            // 
            TemporaryPolicyAssignerPolicy.Location = new Point(1, 61);
            TemporaryPolicyAssignerPolicy.MaximumSize = new Size(0, 60);
            TemporaryPolicyAssignerPolicy.MinimumSize = new Size(0, 60);
            TemporaryPolicyAssignerPolicy.Name = "TemporaryPolicyAssignerPolicy";
            TemporaryPolicyAssignerPolicy.Size = new Size(546, 60);
            TemporaryPolicyAssignerPolicy.TabIndex = 13;
            TemporaryPolicyAssignerPolicy.CannotLoadObjectsExceptionHappened += TemporaryPolicyAssignerPolicy_CannotLoadObjectsExceptionHappened;
            TemporaryPolicyAssignerPolicy.ValueChanged += TemporaryPolicyAssignerPolicy_ValueChanged;
            // 
            // TemporaryScheduleAssignerSchedule
            // 
            TemporaryScheduleAssignerSchedule.Location = new Point(1, 1);
            TemporaryScheduleAssignerSchedule.MaximumSize = new Size(0, 60);
            TemporaryScheduleAssignerSchedule.MinimumSize = new Size(0, 60);
            TemporaryScheduleAssignerSchedule.Name = "TemporaryScheduleAssignerSchedule";
            TemporaryScheduleAssignerSchedule.Size = new Size(546, 60);
            TemporaryScheduleAssignerSchedule.TabIndex = 12;
            TemporaryScheduleAssignerSchedule.CannotLoadObjectsExceptionHappened += TemporaryScheduleAssignerSchedule_CannotLoadObjectsExceptionHappened;
            TemporaryScheduleAssignerSchedule.ValueChanged += TemporaryScheduleAssignerSchedule_ValueChanged;
            // 
            // reportExplanationViewerExplanations
            // 
            reportExplanationViewerExplanations.ActiveViewPadding = new Padding(15, 4, 4, 0);
            reportExplanationViewerExplanations.ActiveViewType = RichEditViewType.Simple;
            reportExplanationViewerExplanations.BorderStyle = BorderStyles.NoBorder;
            reportExplanationViewerExplanations.EnableToolTips = true;
            reportExplanationViewerExplanations.Location = new Point(2, 141);
            reportExplanationViewerExplanations.MenuManager = ribbonControlMenu;
            reportExplanationViewerExplanations.Name = "reportExplanationViewerExplanations";
            reportExplanationViewerExplanations.Options.VerticalScrollbar.Visibility = RichEditScrollbarVisibility.Hidden;
            reportExplanationViewerExplanations.ReadOnly = true;
            reportExplanationViewerExplanations.ShowCaretInReadOnly = false;
            reportExplanationViewerExplanations.Size = new Size(544, 251);
            reportExplanationViewerExplanations.TabIndex = 9;
            reportExplanationViewerExplanations.TabStop = false;
            // 
            // layoutControlGroupInformation
            // 
            layoutControlGroupInformation.CustomizationFormText = "lcgInformation";
            layoutControlGroupInformation.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroupInformation.GroupBordersVisible = false;
            layoutControlGroupInformation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupExplanations, layoutControlItemSchedule, layoutControlItemPolicy });
            layoutControlGroupInformation.Location = new Point(0, 0);
            layoutControlGroupInformation.Name = "layoutControlGroupInformation";
            layoutControlGroupInformation.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroupInformation.Size = new Size(548, 394);
            layoutControlGroupInformation.TextVisible = false;
            // 
            // layoutControlGroupExplanations
            // 
            layoutControlGroupExplanations.CustomizationFormText = "#Details";
            layoutControlGroupExplanations.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemExplanations });
            layoutControlGroupExplanations.Location = new Point(0, 120);
            layoutControlGroupExplanations.Name = "layoutControlGroupExplanations";
            layoutControlGroupExplanations.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupExplanations.Size = new Size(546, 272);
            layoutControlGroupExplanations.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupExplanations.Text = "#Details";
            // 
            // layoutControlItemExplanations
            // 
            layoutControlItemExplanations.Control = reportExplanationViewerExplanations;
            layoutControlItemExplanations.CustomizationFormText = "lciExplanations";
            layoutControlItemExplanations.Location = new Point(0, 0);
            layoutControlItemExplanations.Name = "layoutControlItemExplanations";
            layoutControlItemExplanations.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemExplanations.Size = new Size(544, 251);
            layoutControlItemExplanations.TextSize = new Size(0, 0);
            layoutControlItemExplanations.TextVisible = false;
            // 
            // layoutControlItemSchedule
            // 
            layoutControlItemSchedule.Control = TemporaryScheduleAssignerSchedule;
            layoutControlItemSchedule.Location = new Point(0, 0);
            layoutControlItemSchedule.Name = "layoutControlItemSchedule";
            layoutControlItemSchedule.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemSchedule.Size = new Size(546, 60);
            layoutControlItemSchedule.TextSize = new Size(0, 0);
            layoutControlItemSchedule.TextVisible = false;
            // 
            // layoutControlItemPolicy
            // 
            layoutControlItemPolicy.Control = TemporaryPolicyAssignerPolicy;
            layoutControlItemPolicy.Location = new Point(0, 60);
            layoutControlItemPolicy.Name = "layoutControlItemPolicy";
            layoutControlItemPolicy.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemPolicy.Size = new Size(546, 60);
            layoutControlItemPolicy.TextSize = new Size(0, 0);
            layoutControlItemPolicy.TextVisible = false;
            // 
            // Events
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(1008, 729);
            Controls.Add(splitContainerControlSplit);
            Location = new Point(0, 0);
            Name = "Events";
            KeyDown += Events_KeyDown;
            Controls.SetChildIndex(ribbonControlMenu, 0);
            Controls.SetChildIndex(splitContainerControlSplit, 0);
            ((System.ComponentModel.ISupportInitialize)ribbonControlMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControlSplit).EndInit();
            splitContainerControlSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControlTop).EndInit();
            splitContainerControlTop.ResumeLayout(false);
            TippedContainerCalendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)intervalDateNavigatorCalendar).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridEmployeesEmployees).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridViewEx1).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControlBottom).EndInit();
            splitContainerControlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridEventsEvents).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridViewEx2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlInformation).EndInit();
            layoutControlInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupInformation).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupExplanations).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemExplanations).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemSchedule).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPolicy).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

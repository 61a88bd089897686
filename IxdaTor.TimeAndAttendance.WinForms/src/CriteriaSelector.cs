/*
 * Shows a modal dialog for picking employees in one of four modes, adding a date interval in
 * report mode and a time zone in mobile mode. The static helpers create, show and dispose a fresh
 * form. The instance methods set the mode and show the same form again, and their caller disposes
 * it. The mode must be set before showing, because the setter switches multi-select, shows the
 * date or time-zone layout items and resizes the form. AttemptToShowDialog then loads employees
 * and may stop with an alert. OK checks the connection, swaps reversed dates and validates the
 * selection before setting DialogResult, and callers read the controls only after OK.
 */
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms;
using IxdaTor.WinForms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public class CriteriaSelector : ModalFormWithLayoutControl
	{

		#region [ Constructors ]

		public CriteriaSelector()
		{
			InitializeComponent();
			Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
			// Demo systems get a 14-day default range, others 7, and the range always ends
			// yesterday. For today 2024-05-20 in a non-demo system, that is 05-13 to 05-19.
			int days = Ws.SystemTable.Demo ? 14 : 7;
			singleDateNavigatorStartDate.DateTime = DateTime.Today.AddDays(-1 * days);
			singleDateNavigatorEndDate.DateTime = DateTime.Today.AddDays(-1);
		}

		/// <summary>
		/// Null is the initial value of _TypeOfSelection, so the first assignment of any real mode
		/// always gets past the unchanged-value check in the setter.
		/// </summary>
		enum SelectionType
		{
			Null = 0,
			EmployeeForCopy = 1,
			Employees = 2,
			EmployeesIntervalForReport = 3,
			EmployeeTimeZoneForMobile = 4
		}

		#endregion

		#region [ Properties ]

		protected override Control FirstFocusableControl
		{
			get
			{
				// The start date gets first focus only when the report dates are shown.
				if (layoutControlItemStartDate.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
					return singleDateNavigatorStartDate;
				else
					return employeeSelectorEmployees;
			}
		}

		/// <summary>
		/// Null until the selector has been initialized, which is why AttemptToShowDialog tests it
		/// before choosing between ForceInitialize and Reload.
		/// </summary>
		private ViewEx Employees
		{
			get { return (ViewEx)employeeSelectorEmployees.DataSource; }
		}

		/// <summary>
		/// Set only by GetEmployeeForCopy and compared by ID, both in the row filter and in
		/// IsSingleEmployeeTheOneToHide.
		/// </summary>
		private DbEmployee EmployeeToHide { get; set; }

		private bool IsSingleEmployeeTheOneToHide
		{
			get
			{
				// True when the only loaded row is the employee being copied from. The row filter
				// would hide it and leave nothing to choose.
				return EmployeeToHide != null && Employees.Count == 1 && GetEmployeeId(0) == EmployeeToHide.ID;
			}
		}

		private SelectionType _TypeOfSelection;
		private SelectionType TypeOfSelection
		{
			get
			{
				return _TypeOfSelection;
			}
			set
			{
				// Returning early on an unchanged value keeps InitializeSizeAndPosition from
				// running twice, which would add another 150 pixels of height.
				if (TypeOfSelection == value)
				{
					return;
				}
				// Copy and mobile modes allow one employee only, because their callers read the
				// selection with SingleOrDefault or Single.
				employeeSelectorEmployees.MultiSelect = !new[] { SelectionType.EmployeeForCopy, SelectionType.EmployeeTimeZoneForMobile }.Contains(value);
				// The time zone item shows only in mobile mode, and the six date items only in
				// report mode. Every other mode hides them.
				layoutControlItemTimeZone.Visibility = (value == SelectionType.EmployeeTimeZoneForMobile).ToLayoutVisibility();
				layoutControlItemStartDateText.Visibility = (value == SelectionType.EmployeesIntervalForReport).ToLayoutVisibility();
				layoutControlItemStartDateToday.Visibility = (value == SelectionType.EmployeesIntervalForReport).ToLayoutVisibility();
				layoutControlItemStartDate.Visibility = (value == SelectionType.EmployeesIntervalForReport).ToLayoutVisibility();
				layoutControlItemEndDateText.Visibility = (value == SelectionType.EmployeesIntervalForReport).ToLayoutVisibility();
				layoutControlItemEndDateToday.Visibility = (value == SelectionType.EmployeesIntervalForReport).ToLayoutVisibility();
				layoutControlItemEndDate.Visibility = (value == SelectionType.EmployeesIntervalForReport).ToLayoutVisibility();
				// The field is stored before resizing because InitializeSizeAndPosition reads
				// TypeOfSelection to decide how to grow the form.
				_TypeOfSelection = value;
				InitializeSizeAndPosition();
			}
		}

		#endregion

		#region [ Public Methods ]

		/// <summary>
		/// Returns the one employee chosen to copy from, or null when the dialog is cancelled or
		/// not shown. The using block disposes the form on every path, including the throw below.
		/// </summary>
		public static DbEmployee GetEmployeeForCopy(Form owner, DbEmployee employeeToHide)
		{
			DbEmployee employeeCopy = null;
			using (var frmEx = new CriteriaSelector { TypeOfSelection = SelectionType.EmployeeForCopy, EmployeeToHide = employeeToHide })
			{
				frmEx.AttemptToShowDialog(owner);
				if (frmEx.DialogResult == DialogResult.OK)
				{
					employeeCopy = frmEx.employeeSelectorEmployees.SelectedEmployees.SingleOrDefault();
					if (employeeCopy == null)
					{
						// OK with no single selected employee is reported as an exception rather
						// than returning null. Null is returned only when the dialog is cancelled
						// or never shown.
						throw new DevExpress.Xpo.Exceptions.CannotLoadObjectsException(null);
					}
				}
				return employeeCopy;
			}
		}

		/// <summary>
		/// Single throws unless exactly one employee is selected. Multi-select is off in this mode,
		/// so after OK that means one row. Returns null when the dialog is not confirmed.
		/// </summary>
		public static EmployeeTimeZoneCriteria GetEmployeeTimeZoneForMobile(Form owner)
		{
			EmployeeTimeZoneCriteria employeeTimeZone = null;
			using (var frmEx = new CriteriaSelector { TypeOfSelection = SelectionType.EmployeeTimeZoneForMobile })
			{
				frmEx.AttemptToShowDialog(owner);
				if (frmEx.DialogResult == DialogResult.OK)
				{
					employeeTimeZone = new EmployeeTimeZoneCriteria(frmEx.employeeSelectorEmployees.SelectedEmployees.Single(), frmEx.timeZoneListTimeZone.Value);
				}
			}
			return employeeTimeZone;
		}

		/// <summary>
		/// Instance methods let one form be shown repeatedly. The caller owns its disposal.
		/// </summary>
		public EmployeesCriteria GetEmployees(Form owner)
		{
			TypeOfSelection = SelectionType.Employees;
			this.AttemptToShowDialog(owner);
			// This covers Cancel, a lost connection and the alert that stops AttemptToShowDialog
			// before the dialog opens.
			if (DialogResult != DialogResult.OK)
			{
				return null;
			}
			return new EmployeesCriteria(employeeSelectorEmployees.SelectedEmployees);
		}

		public EmployeesIntervalCriteria GetEmployeesIntervalForReport(Form owner)
		{
			TypeOfSelection = SelectionType.EmployeesIntervalForReport;
			AttemptToShowDialog(owner);
			if (DialogResult != DialogResult.OK)
			{
				return null;
			}
			// Reads DateTime after OnOKClick has run, so the two navigator values come back in
			// order.
			return new EmployeesIntervalCriteria(employeeSelectorEmployees.SelectedEmployees, singleDateNavigatorStartDate.DateTime, singleDateNavigatorEndDate.DateTime);
		}

		public override string GetHelpIdentifier()
		{
			// Example identifier: "CriteriaSelectorEmployees".
			return "CriteriaSelector" + TypeOfSelection;
		}

		#endregion

		#region [ Protected Methods ]

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The handler is removed even when disposing is false, so the connection event source
			// keeps no reference to this form.
			Ws.ConnectionStatusChanged -= Ws_ConnectionStatusChanged;
			base.Dispose(disposing);
		}

		/// <summary>
		/// The icon is set after the base images load, so it is applied on top of whatever the base
		/// sets.
		/// </summary>
		protected override void LoadImages()
		{
			base.LoadImages();
			SetIcon(Bitmap16x16.Select);
		}

		/// <summary>
		/// The title depends on the mode, and the Null mode keeps the base title. The date labels
		/// and buttons are localized in every mode, even when hidden.
		/// </summary>
		protected override void Localize()
		{
			base.Localize();
			if (TypeOfSelection == SelectionType.Employees)
			{
				Text = Local.GetString("Selección de empleados");
			}
			else if (TypeOfSelection == SelectionType.EmployeeForCopy)
			{
				Text = Local.GetString("Selección de empleado");
			}
			else if (TypeOfSelection == SelectionType.EmployeeTimeZoneForMobile)
			{
				Text = Local.GetString("Agregar empleado móvil");
			}
			else if (TypeOfSelection == SelectionType.EmployeesIntervalForReport)
			{
				Text = Local.GetString("Parámetros del reporte");
			}
			labelControlStartDate.Text = Local.GetString("Desde");
			labelControlEndDate.Text = Local.GetString("Hasta");
			buttonExStartDateToday.Text = Local.GetString("Hoy");
			// The end button copies the start button's already-translated text, so this line must
			// follow the one above it.
			buttonExEndDateToday.Text = buttonExStartDateToday.Text;
		}

		protected override void OnOKClick(EventArgs e)
		{
			base.OnOKClick(e);
			// The connection is checked before anything else. If it fails, the form closes without
			// OK, so callers get null instead of a stale selection.
			if (!Ws.EnsureValidConnection(this.employeeSelectorEmployees.DataSource))
			{
				Close();
				return;
			}
			// The dates are swapped before validation so every returned interval has start no
			// later than end.
			if (singleDateNavigatorStartDate.DateTime > singleDateNavigatorEndDate.DateTime)
			{
				//Swap
				DateTime datetemp = singleDateNavigatorStartDate.DateTime;
				singleDateNavigatorStartDate.DateTime = singleDateNavigatorEndDate.DateTime;
				singleDateNavigatorEndDate.DateTime = datetemp;
			}
			// When validation fails, DialogResult stays unset and the dialog remains open for
			// correction.
			if (ValidateFields())
			{
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// On the first show WasShown is false, so the reload is skipped. AttemptToShowDialog has
		/// already loaded the list just before.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			// Later shows of a reused instance reload the list so it reflects current data.
			if (base.WasShown)
			{
				employeeSelectorEmployees.Reload();
			}
			base.OnShown(e);
		}

		/// <summary>
		/// Focus is reapplied each time a reused form becomes visible again, not only on the first
		/// show.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (base.WasShown && Visible)
			{
				this.FocusFirstFocusableControl();
			}
		}

		#endregion

		#region [ Private Methods ]

		/// <summary>
		/// Loads or reloads the employee list before deciding whether the dialog can open at all.
		/// </summary>
		private void AttemptToShowDialog(Form owner)
		{
			if (Employees == null)
			{
				employeeSelectorEmployees.ForceInitialize();
			}
			else
			{
				employeeSelectorEmployees.Reload();
			}
			// When no employee can be picked, an alert appears and the dialog never opens.
			// DialogResult then stays not OK, so every caller returns null.
			if (this.Employees.Count == 0 || IsSingleEmployeeTheOneToHide)
			{
				IxdaTor.WinForms.MsgBox.Alert(this, Local.NoEmployeesFoundString);
				return;
			}
			// Blocks until the form closes. DialogResult is OK only if OnOKClick validated the
			// selection.
			base.ShowDialog(owner);
		}

		/// <summary>
		/// Both navigators raise this event, so OK is re-evaluated whenever either date changes.
		/// </summary>
		private void Date_ValueModified(object sender, EventArgs e)
		{
			var startDate = singleDateNavigatorStartDate.Value;
			// The end date must fall before the same calendar day twenty years after the start.
			// For a start of 2024-03-10 the limit is 2044-03-09, and any later end date disables
			// OK.
			var limitDate = new DateTime(startDate.Year + 20, startDate.Month, startDate.Day).AddDays(-1);
			buttonExOK.Enabled = singleDateNavigatorEndDate.Value <= limitDate;
		}

		/// <summary>
		/// e.ListSourceRow indexes the data source, not the visible rows. That lets GetEmployeeId
		/// read the row even when it is filtered out. Both checks may apply to the same row, and
		/// either one hides it.
		/// </summary>
		private void EmployeeSelectorEmployees_CustomRowFilter(object sender, RowFilterEventArgs e)
		{
			// The employee being copied from never appears in the list.
			if (EmployeeToHide != null && GetEmployeeId(e.ListSourceRow) == EmployeeToHide.ID)
			{
				e.Visible = false;
				e.Handled = true;
			}
			if (TypeOfSelection == SelectionType.EmployeeTimeZoneForMobile)
			{
				var employeeId = GetEmployeeId(e.ListSourceRow);
				// In mobile mode this runs one query per row and hides demo employees.
				var employee = Ws.Session.GetQuery<DbEmployee>().SingleOrDefault(o => o.ID == employeeId && o.Demo);
				if (employee != null) // DEMO: Los empleados de la  opción DEMO No pueden ser móviles
				{
					e.Visible = false;
					e.Handled = true;
				}
			}
		}

		private void EmployeeSelectorEmployees_RowDoubleClick(object sender, IxdaTor.WinForms.RowDoubleClickEventArgs e)
		{
			// A double-click confirms only in single-row selection outside mobile mode, because
			// mobile mode also needs a time zone.
			if (employeeSelectorEmployees.SelectedRowsCount == 1 &&
				TypeOfSelection != SelectionType.EmployeeTimeZoneForMobile)
			{
				buttonExOK.PerformClick();
			}
		}

		/// <summary>
		/// Reads the "ID" column of the data-source row at that index and unboxes it to int. It
		/// expects the list-source index used by the row filter.
		/// </summary>
		private int GetEmployeeId(int row)
		{
			return (int)Employees[row]["ID"];
		}

		/// <summary>
		/// Called from the TypeOfSelection setter, so it runs once per mode change. For example, a
		/// 600-pixel form on a 1080-pixel screen becomes 750 and is re-centred, because 1080 is
		/// greater than 750.
		/// </summary>
		private void InitializeSizeAndPosition()
		{
			if (new[] { SelectionType.EmployeesIntervalForReport, SelectionType.EmployeeTimeZoneForMobile }.Contains(TypeOfSelection))
			{
				// Report and mobile modes grow 150 pixels taller, but only when the screen has
				// room for it.
				if (Screen.FromControl(this).Bounds.Height > this.Height + 150)
				{
					Height += 150;
					this.CenterToScreen();
				}
			}
			if (TypeOfSelection == SelectionType.EmployeeTimeZoneForMobile)
			{
				// The time zone list keeps at least a quarter of the main group's height.
				timeZoneListTimeZone.MinimumSize = new Size(layoutControlItemTimeZone.MinSize.Width, layoutControlGroupMain.Height / 4);
			}
		}

		/// <summary>
		/// Wired to the end Today button. It moves the end date to today and returns focus to its
		/// navigator.
		/// </summary>
		private void SingleDateNavigatorEndDate_Click(object sender, EventArgs e)
		{
			singleDateNavigatorEndDate.DateTime = DateTime.Today;
			singleDateNavigatorEndDate.Focus();
		}

		/// <summary>
		/// Wired to the start Today button, like the end handler above.
		/// </summary>
		private void SingleDateNavigatorStartDate_Click(object sender, EventArgs e)
		{
			singleDateNavigatorStartDate.DateTime = DateTime.Today;
			singleDateNavigatorStartDate.Focus();
		}

		/// <summary>
		/// The only rule checked is that at least one employee is selected. On failure it focuses
		/// the list and alerts before returning false.
		/// </summary>
		private bool ValidateFields()
		{
			// The check applies only when the selector is visible.
			if (employeeSelectorEmployees.Visible && employeeSelectorEmployees.SelectedEmployees.Length < 1)
			{
				employeeSelectorEmployees.FocusEx();
				string message = Local.GetString("Debe seleccionarse al menos un empleado.");
				IxdaTor.WinForms.MsgBox.Alert(this, message);
				return false;
			}
			return true;
		}

		private void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
		{
			// HasFlag closes the form for any status that includes Disconnected, even when other
			// flags are set with it.
			if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected))
			{
				Close();
			}
		}

		/// <summary>
		/// Handles Load. The design-time guard swallows every exception, so a layout failure leaves
		/// the designer size unchanged.
		/// </summary>
		private void Me_Load(object sender, EventArgs e)
		{
			try //NO deseamos que en tiempo de diseñador falle el Me_Load
			{
				// Wide grids get more width, 100 pixels per visible column beyond four, capped by
				// the working-area table. For a 1700-pixel area the cap is 1440, so 7 columns add
				// 300 pixels if that stays under the cap.
				if (employeeSelectorEmployees.VisibleColumnCount > 4)
				{
					var workArea = Screen.FromControl(this).WorkingArea;
					int maximumOptimalWidth;
					if (workArea.Width >= 1920)
					{
						maximumOptimalWidth = 1600;
					}
					else if (workArea.Width > 1600)
					{
						maximumOptimalWidth = 1440;
					}
					else if (workArea.Width > 1440)
					{
						maximumOptimalWidth = 1366;
					}
					else if (workArea.Width > 1366)
					{
						maximumOptimalWidth = 1280;
					}
					else if (workArea.Width > 1280)
					{
						maximumOptimalWidth = 1152;
					}
					else if (workArea.Width > 1152)
					{
						maximumOptimalWidth = 1024;
					}
					else
					{
						// Below 1153 pixels the cap equals the current width. The width test
						// further down then fails, and only the height is clamped.
						maximumOptimalWidth = Width;
					}
					// The height never exceeds the working area minus 50 pixels.
					Height = Math.Min(workArea.Height - 50, Height);
					// The width only grows, never shrinks. The added columns are capped, so on a
					// 1920 screen ten visible columns ask for 600 more pixels but stop at 1600.
					if (maximumOptimalWidth - Width > 0)
					{
						Width = Math.Min(maximumOptimalWidth, Width + ((employeeSelectorEmployees.VisibleColumnCount - 4) * 100));
						this.CenterToScreen();
					}
				}
			}
			catch { }
		}

		#endregion

		#region [ Designer ]

		/// <summary>
		/// Disposed in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Supplies the Employees data source and the selection, and raises the row filter and
		/// double-click events handled above.
		/// </summary>
		private EmployeeSelector employeeSelectorEmployees;
		private SingleDateNavigator singleDateNavigatorEndDate;
		private SingleDateNavigator singleDateNavigatorStartDate;
		private DevExpress.XtraEditors.LabelControl labelControlStartDate;
		private DevExpress.XtraEditors.LabelControl labelControlEndDate;
		private ButtonEx buttonExStartDateToday;
		private ButtonEx buttonExEndDateToday;
		/// <summary>
		/// Its Value is read only by GetEmployeeTimeZoneForMobile.
		/// </summary>
		private TimeZoneList timeZoneListTimeZone;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEmployees;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndDate;
		/// <summary>
		/// Its visibility decides whether the start date or the employee list gets first focus.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartDate;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartDateText;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndDateText;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartDateToday;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndDateToday;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeZone;

		/// <summary>
		/// Builds the controls and layout items and wires the Today buttons, both ValueModified
		/// events and Load. The date items start hidden until the mode setter shows them. The
		/// constructor calls this before overwriting the navigator dates with the default range.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CriteriaSelector));
			this.labelControlStartDate = new DevExpress.XtraEditors.LabelControl();
			this.employeeSelectorEmployees = new IxdaTor.TimeAndAttendance.WinForms.EmployeeSelector();
			this.buttonExStartDateToday = new IxdaTor.WinForms.ButtonEx();
			this.timeZoneListTimeZone = new IxdaTor.TimeAndAttendance.WinForms.TimeZoneList();
			this.singleDateNavigatorStartDate = new IxdaTor.WinForms.SingleDateNavigator();
			this.buttonExEndDateToday = new IxdaTor.WinForms.ButtonEx();
			this.singleDateNavigatorEndDate = new IxdaTor.WinForms.SingleDateNavigator();
			this.labelControlEndDate = new DevExpress.XtraEditors.LabelControl();
			this.layoutControlItemEmployees = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemEndDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStartDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStartDateText = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemEndDateText = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStartDateToday = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemEndDateToday = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemTimeZone = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
			this.layoutControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
			this.layoutControlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.singleDateNavigatorStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.singleDateNavigatorEndDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployees)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartDateText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndDateText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartDateToday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndDateToday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeZone)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlMain
			// 
			this.layoutControlMain.AllowCustomization = false;
			this.layoutControlMain.Controls.Add(this.employeeSelectorEmployees);
			this.layoutControlMain.Controls.Add(this.singleDateNavigatorEndDate);
			this.layoutControlMain.Controls.Add(this.singleDateNavigatorStartDate);
			this.layoutControlMain.Controls.Add(this.labelControlStartDate);
			this.layoutControlMain.Controls.Add(this.labelControlEndDate);
			this.layoutControlMain.Controls.Add(this.buttonExStartDateToday);
			this.layoutControlMain.Controls.Add(this.buttonExEndDateToday);
			this.layoutControlMain.Controls.Add(this.timeZoneListTimeZone);
			this.layoutControlMain.Size = new System.Drawing.Size(744, 514);
			//
			// layoutControlGroupMain
			//
			this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemEmployees,
			this.layoutControlItemEndDate,
			this.layoutControlItemStartDate,
			this.layoutControlItemStartDateText,
			this.layoutControlItemEndDateText,
			this.layoutControlItemStartDateToday,
			this.layoutControlItemEndDateToday,
			this.layoutControlItemTimeZone});
			this.layoutControlGroupMain.Size = new System.Drawing.Size(744, 514);
			//
			// layoutControlButtons
			//
			this.layoutControlButtons.AllowCustomization = false;
			this.layoutControlButtons.Location = new System.Drawing.Point(200, 514);
			this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
			this.layoutControlButtons.Size = new System.Drawing.Size(744, 57);
			this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
			this.buttonExCancel.Location = new System.Drawing.Point(638, 16);
			this.buttonExOK.Location = new System.Drawing.Point(544, 16);
			this.buttonExClose.Location = new System.Drawing.Point(450, 16);
			this.panelExtra.Size = new System.Drawing.Size(430, 25);
			//
			// labelStartDate
			//
			this.labelControlStartDate.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlStartDate.Location = new System.Drawing.Point(16, 16);
			this.labelControlStartDate.MinimumSize = new System.Drawing.Size(70, 0);
			this.labelControlStartDate.Name = "labelControlStartDate";
			this.labelControlStartDate.Size = new System.Drawing.Size(81, 13);
			this.labelControlStartDate.StyleController = this.layoutControlMain;
			this.labelControlStartDate.TabIndex = 12;
			this.labelControlStartDate.Text = "#StartDate";
			//
			// employeeSelectorEmployees
			//
			this.employeeSelectorEmployees.BackColor = System.Drawing.Color.FromArgb(211, 212, 215);
			this.employeeSelectorEmployees.Border = true;
			this.employeeSelectorEmployees.Location = new System.Drawing.Point(16, 166);
			this.employeeSelectorEmployees.MultiSelect = false;
			this.employeeSelectorEmployees.Name = "employeeSelectorEmployees";
			this.employeeSelectorEmployees.Padding = new System.Windows.Forms.Padding(1);
			this.employeeSelectorEmployees.SelectedEmployees = new IxdaTor.TimeAndAttendance.Core.DbEmployee[0];
			this.employeeSelectorEmployees.Size = new System.Drawing.Size(712, 181);
			this.employeeSelectorEmployees.StatusCaption = "￼";
			this.employeeSelectorEmployees.StatusGlymp = ((System.Drawing.Image)(resources.GetObject("employeeSelectorEmployees.StatusGlymp")));
			this.employeeSelectorEmployees.TabIndex = 4;
			this.employeeSelectorEmployees.CustomRowFilter += new System.EventHandler<DevExpress.XtraGrid.Views.Base.RowFilterEventArgs>(this.EmployeeSelectorEmployees_CustomRowFilter);
			this.employeeSelectorEmployees.RowDoubleClick += new System.EventHandler<IxdaTor.WinForms.RowDoubleClickEventArgs>(this.EmployeeSelectorEmployees_RowDoubleClick);
			//
			// buttonExStartDateToday
			//
			this.buttonExStartDateToday.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.buttonExStartDateToday.ImageToTextIndent = 10;
			this.buttonExStartDateToday.Location = new System.Drawing.Point(16, 53);
			this.buttonExStartDateToday.Name = "buttonExStartDateToday";
			this.buttonExStartDateToday.ShowFocusRectangle = DefaultBoolean.False;
			this.buttonExStartDateToday.Size = new System.Drawing.Size(73, 22);
			this.buttonExStartDateToday.StyleController = this.layoutControlMain;
			this.buttonExStartDateToday.TabIndex = 14;
			this.buttonExStartDateToday.Text = "#Today";
			this.buttonExStartDateToday.Click += new System.EventHandler(this.SingleDateNavigatorStartDate_Click);
			//
			// timeZoneListTimeZone
			//
			this.timeZoneListTimeZone.Location = new System.Drawing.Point(16, 361);
			this.timeZoneListTimeZone.Name = "timeZoneListTimeZone";
			this.timeZoneListTimeZone.Size = new System.Drawing.Size(712, 151);
			this.timeZoneListTimeZone.TabIndex = 18;
			//
			// singleDateNavigatorStartDate
			//
			this.singleDateNavigatorStartDate.DateTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.singleDateNavigatorStartDate.HideYearNavigator = false;
			this.singleDateNavigatorStartDate.HighlightTodayCell = DefaultBoolean.Default;
			this.singleDateNavigatorStartDate.HotDate = null;
			this.singleDateNavigatorStartDate.Location = new System.Drawing.Point(101, 16);
			this.singleDateNavigatorStartDate.MaximumValue = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
			this.singleDateNavigatorStartDate.MinimumValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.singleDateNavigatorStartDate.Multiselect = false;
			this.singleDateNavigatorStartDate.Name = "singleDateNavigatorStartDate";
			this.singleDateNavigatorStartDate.ShowTodayButton = false;
			this.singleDateNavigatorStartDate.ShowWeekNumbers = false;
			this.singleDateNavigatorStartDate.Size = new System.Drawing.Size(254, 136);
			this.singleDateNavigatorStartDate.TabIndex = 10;
			this.singleDateNavigatorStartDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.singleDateNavigatorStartDate.ValueModified += new System.EventHandler(this.Date_ValueModified);
			//
			// buttonExEndDateToday
			//
			this.buttonExEndDateToday.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.buttonExEndDateToday.ImageToTextIndent = 10;
			this.buttonExEndDateToday.Location = new System.Drawing.Point(389, 53);
			this.buttonExEndDateToday.Name = "buttonExEndDateToday";
			this.buttonExEndDateToday.ShowFocusRectangle = DefaultBoolean.False;
			this.buttonExEndDateToday.Size = new System.Drawing.Size(73, 22);
			this.buttonExEndDateToday.StyleController = this.layoutControlMain;
			this.buttonExEndDateToday.TabIndex = 15;
			this.buttonExEndDateToday.Text = "#Today";
			this.buttonExEndDateToday.Click += new System.EventHandler(this.SingleDateNavigatorEndDate_Click);
			//
			// singleDateNavigatorEndDate
			//
			this.singleDateNavigatorEndDate.DateTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.singleDateNavigatorEndDate.HideYearNavigator = false;
			this.singleDateNavigatorEndDate.HighlightTodayCell = DefaultBoolean.Default;
			this.singleDateNavigatorEndDate.HotDate = null;
			this.singleDateNavigatorEndDate.Location = new System.Drawing.Point(474, 16);
			this.singleDateNavigatorEndDate.MaximumValue = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
			this.singleDateNavigatorEndDate.MinimumValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.singleDateNavigatorEndDate.Multiselect = false;
			this.singleDateNavigatorEndDate.Name = "singleDateNavigatorEndDate";
			this.singleDateNavigatorEndDate.ShowTodayButton = false;
			this.singleDateNavigatorEndDate.ShowWeekNumbers = false;
			this.singleDateNavigatorEndDate.Size = new System.Drawing.Size(254, 136);
			this.singleDateNavigatorEndDate.TabIndex = 11;
			this.singleDateNavigatorEndDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.singleDateNavigatorEndDate.ValueModified += new System.EventHandler(this.Date_ValueModified);
			//
			// labelEndDate
			//
			this.labelControlEndDate.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlEndDate.Location = new System.Drawing.Point(389, 16);
			this.labelControlEndDate.MinimumSize = new System.Drawing.Size(70, 0);
			this.labelControlEndDate.Name = "labelControlEndDate";
			this.labelControlEndDate.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
			this.labelControlEndDate.Size = new System.Drawing.Size(81, 33);
			this.labelControlEndDate.StyleController = this.layoutControlMain;
			this.labelControlEndDate.TabIndex = 13;
			this.labelControlEndDate.Text = "#EndDate";
			//
			// layoutControlItemEmployees
			//
			this.layoutControlItemEmployees.Control = this.employeeSelectorEmployees;
			this.layoutControlItemEmployees.CustomizationFormText = "lciEmployees";
			this.layoutControlItemEmployees.Location = new System.Drawing.Point(0, 150);
			this.layoutControlItemEmployees.Name = "layoutControlItemEmployees";
			this.layoutControlItemEmployees.Size = new System.Drawing.Size(716, 185);
			this.layoutControlItemEmployees.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemEmployees.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemEmployees.TextVisible = false;
			//
			// layoutControlItemEndDate
			//
			this.layoutControlItemEndDate.Control = this.singleDateNavigatorEndDate;
			this.layoutControlItemEndDate.CustomizationFormText = "#EndDate";
			this.layoutControlItemEndDate.Location = new System.Drawing.Point(458, 0);
			this.layoutControlItemEndDate.MaxSize = new System.Drawing.Size(0, 150);
			this.layoutControlItemEndDate.MinSize = new System.Drawing.Size(162, 150);
			this.layoutControlItemEndDate.Name = "layoutControlItemEndDate";
			this.layoutControlItemEndDate.Size = new System.Drawing.Size(258, 150);
			this.layoutControlItemEndDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemEndDate.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
			this.layoutControlItemEndDate.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemEndDate.TextVisible = false;
			this.layoutControlItemEndDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			//
			// layoutControlItemStartDate
			//
			this.layoutControlItemStartDate.Control = this.singleDateNavigatorStartDate;
			this.layoutControlItemStartDate.CustomizationFormText = "#StartDate";
			this.layoutControlItemStartDate.Location = new System.Drawing.Point(85, 0);
			this.layoutControlItemStartDate.Name = "layoutControlItemStartDate";
			this.layoutControlItemStartDate.Size = new System.Drawing.Size(288, 150);
			this.layoutControlItemStartDate.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 30, 0, 10);
			this.layoutControlItemStartDate.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemStartDate.TextVisible = false;
			this.layoutControlItemStartDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			//
			// layoutControlItemStartDateText
			//
			this.layoutControlItemStartDateText.Control = this.labelControlStartDate;
			this.layoutControlItemStartDateText.CustomizationFormText = "lciStartDateText";
			this.layoutControlItemStartDateText.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemStartDateText.Name = "layoutControlItemStartDateText";
			this.layoutControlItemStartDateText.Size = new System.Drawing.Size(85, 37);
			this.layoutControlItemStartDateText.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
			this.layoutControlItemStartDateText.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemStartDateText.TextVisible = false;
			//
			// layoutControlItemEndDateText
			//
			this.layoutControlItemEndDateText.Control = this.labelControlEndDate;
			this.layoutControlItemEndDateText.CustomizationFormText = "lciEndDateText";
			this.layoutControlItemEndDateText.Location = new System.Drawing.Point(373, 0);
			this.layoutControlItemEndDateText.Name = "layoutControlItemEndDateText";
			this.layoutControlItemEndDateText.Size = new System.Drawing.Size(85, 37);
			this.layoutControlItemEndDateText.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemEndDateText.TextVisible = false;
			//
			// layoutControlItemStartDateToday
			//
			this.layoutControlItemStartDateToday.Control = this.buttonExStartDateToday;
			this.layoutControlItemStartDateToday.CustomizationFormText = "lciStartDateToday";
			this.layoutControlItemStartDateToday.Location = new System.Drawing.Point(0, 37);
			this.layoutControlItemStartDateToday.Name = "layoutControlItemStartDateToday";
			this.layoutControlItemStartDateToday.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
			this.layoutControlItemStartDateToday.Size = new System.Drawing.Size(85, 113);
			this.layoutControlItemStartDateToday.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemStartDateToday.TextVisible = false;
			//
			// layoutControlItemEndDateToday
			//
			this.layoutControlItemEndDateToday.Control = this.buttonExEndDateToday;
			this.layoutControlItemEndDateToday.CustomizationFormText = "lciEndDateToday";
			this.layoutControlItemEndDateToday.Location = new System.Drawing.Point(373, 37);
			this.layoutControlItemEndDateToday.Name = "layoutControlItemEndDateToday";
			this.layoutControlItemEndDateToday.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
			this.layoutControlItemEndDateToday.Size = new System.Drawing.Size(85, 113);
			this.layoutControlItemEndDateToday.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemEndDateToday.TextVisible = false;
			//
			// layoutControlItemTimeZone
			//
			this.layoutControlItemTimeZone.Control = this.timeZoneListTimeZone;
			this.layoutControlItemTimeZone.CustomizationFormText = "lciTimeZone";
			this.layoutControlItemTimeZone.Location = new System.Drawing.Point(0, 335);
			this.layoutControlItemTimeZone.Name = "layoutControlItemTimeZone";
			this.layoutControlItemTimeZone.Size = new System.Drawing.Size(716, 165);
			this.layoutControlItemTimeZone.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemTimeZone.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemTimeZone.TextVisible = false;
			// 
			// CriteriaSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(944, 571);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "CriteriaSelector";
			this.Load += new System.EventHandler(this.Me_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
			this.layoutControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
			this.layoutControlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.singleDateNavigatorStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.singleDateNavigatorEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmployees)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartDateText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndDateText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartDateToday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndDateToday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeZone)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

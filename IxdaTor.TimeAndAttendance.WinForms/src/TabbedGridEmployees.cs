/*
 * Shows employees in three tabs: all, active and inactive. Each tab holds a GridEmployees filtered
 * by that time clock status. The constructor builds the pages and may preselect the active tab. A
 * page change forces the incoming grid to initialize, and Reload refreshes only the visible grid.
 */
using System;
using System.Linq;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

using IxdaTor.Util;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;
using System.Windows.Forms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class TabbedGridEmployees : TabbedDataGrids
	{
		public TabbedGridEmployees()
		{ 
			if (!IxdaTor.Util.Runtime.IsRunning()) return;

			AddPage(EmployeeTimeClockStatuses.All, Local.GetString("Todos"));
			var tabPageActive = AddPage(EmployeeTimeClockStatuses.Active, Local.GetString("Activos"));
			AddPage(EmployeeTimeClockStatuses.Inactive, Local.GetString("Inactivos"));

			// The Active tab is preselected only when some employees are enabled and inactive ones
			// outnumber them: 3 enabled and 10 inactive selects it, while 0 enabled keeps the
			// first tab.
			int enabledEmployees = Ws.GetTimeClockEnabledEmployees().Count();
			int disabledEmployees = Ws.Session.Count<DbEmployee>(o => o.TimeClockStatus == EmployeeTimeClockStatuses.Inactive);

			if (enabledEmployees > 0 && disabledEmployees > enabledEmployees)
				this.SelectedTabPageIndex = TabPages.IndexOf(tabPageActive);
		}

		public override void Reload()
		{
			SelectedGrid.Reload();
		}

		protected override void OnSelectedPageChanging(object sender, ViewInfoTabPageChangingEventArgs e)
		{
			base.OnSelectedPageChanging(sender, e);

			if (e == null) throw new ArgumentNullException(nameof(e));

			// Skipped until the control's handle is created; Controls[0] is the grid AddPage put
			// on each page.
			if (!this.IsHandleCreated) return;

			var grid = (GridEmployees)e.Page.Controls[0];

			grid.ForceInitialize();
		}

		private XtraTabPage AddPage(EmployeeTimeClockStatuses employeeTimeClockStatus, string text)
		{
			var tabPage = new XtraTabPage()
			{
				Text = text,
			};

			var grid = new GridEmployees()
			{
				Dock = DockStyle.Fill,
				TimeClockStatusFilter = employeeTimeClockStatus,
			};

			tabPage.Controls.Add(grid);

			TabPages.Add(tabPage);

			return tabPage;
		}
	}
}

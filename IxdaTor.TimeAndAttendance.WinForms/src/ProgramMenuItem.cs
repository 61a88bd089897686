/*
 * Identifies program menu entries; Null is the zero default, and the others number from 1 in
 * declared order.
 */
namespace IxdaTor.TimeAndAttendance.WinForms {
	public enum ProgramMenuItem {
		Null = 0,
		Branches,
		Companies,
		DocumentReports,
		Employees,
		Events,
		InsOuts,
		Messages,
		MobileManager,
		NonWorkingDays,
		Permissions,
		Policies,
		Schedules,
		Settings,
		Sorters,
		Spreadsheets,
		StandaloneTimeClocks,
		TimeCards,
		Users,
	}
}

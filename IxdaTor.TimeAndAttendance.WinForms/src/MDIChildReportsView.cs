/*
 * Two views of a reports MDI child: Instructions (0) or Report (1).
 */
namespace IxdaTor.TimeAndAttendance.WinForms {
	public enum MDIChildReportsView {
		Instructions = 0,
		Report = 1,
	}
}

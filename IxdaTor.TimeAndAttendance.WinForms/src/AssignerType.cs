/*
 * Names what an assignment targets: nothing, a schedule, or a policy.
 */
namespace IxdaTor.TimeAndAttendance.WinForms {
	public enum AssignerType {
		Null = 0,
		Schedule,
		Policy,
	}
}

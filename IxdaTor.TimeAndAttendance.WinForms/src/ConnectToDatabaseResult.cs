/*
 * Database connection outcomes, with a missing branch kept apart from other failures and from
 * cancellation.
 */
namespace IxdaTor.TimeAndAttendance.WinForms {
	public enum ConnectToDatabaseResult {
		Fail,
		FailBecauseBranchDoesNotExists,
		Canceled,
		Success,
	}
}

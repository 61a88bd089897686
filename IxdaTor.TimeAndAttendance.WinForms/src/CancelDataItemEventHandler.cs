/*
 * Declares the handler signature that takes a sender and CancelDataItemEventArgs.
 */
namespace IxdaTor.TimeAndAttendance.WinForms {
	public delegate void CancelDataItemEventHandler(object sender, CancelDataItemEventArgs e);
}

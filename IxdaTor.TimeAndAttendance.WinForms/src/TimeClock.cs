using System.Diagnostics;
using System.Windows.Forms;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Opens TimeClock.exe
	/// </summary>
	public static class TimeClock
	{
		/// <summary>
		/// Opens TimeClock.exe
		/// </summary>
		/// <param name="owner">Owner to be used when displaying error message</param>
		public static void Open(IWin32Window owner)
		{
			// The path is resolved against the application folder rather than the current working
			// directory.
			string timeClockPath = Dir.GetFullPathInAppFolder("TimeClock.exe");
			// A launch failure is shown to the user instead of being thrown to the caller.
			Tryer.Try(() =>
			{
				Process.Start(timeClockPath);
			}, ex =>
			{
				MsgBox.Alert(owner, ex.Message);
			});
		}
	}
}

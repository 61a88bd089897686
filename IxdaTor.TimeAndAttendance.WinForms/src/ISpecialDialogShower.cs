/*
 * Contract for showing a dialog over an owner window and returning a DialogResult.
 */
using System.Windows.Forms;
namespace IxdaTor.TimeAndAttendance.WinForms {
	public interface ISpecialDialogShower {

		DialogResult ShowDialogEx(IWin32Window owner);

	}
}

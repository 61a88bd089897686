/*
 * Five named options for adjusting a visible month, from None through OneThirdMargin.
 */
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.Skins;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
	public enum IntervalDateNavigatorAutoAdjustVisibleMonth
	{
		None = 0,
		ValueAtTheBegining = 1,
		ValueAtTheEnd = 2,
		Auto = 3,
		OneThirdMargin = 4
	}
}

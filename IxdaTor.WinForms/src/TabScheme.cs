/*
 * Three tab-order schemes: none, across first, or down first.
 */
namespace IxdaTor.WinForms
{
	public enum TabScheme
	{
		None = 0,
		AcrossFirst = 1,
		DownFirst = 2
	}
}

/*
 * Contract for a control that returns a help identifier string on request.
 */
namespace IxdaTor.WinForms
{
	public interface IHelpableControl
	{
		#region Methods

		string GetHelpId();

		#endregion Methods
	}
}

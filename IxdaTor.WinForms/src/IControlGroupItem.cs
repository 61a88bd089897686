/*
 * Contract for an item with a nullable group identifier and a selected state.
 */
namespace IxdaTor.WinForms
{
	public interface IControlGroupItem
	{
		#region Properties

		string? GroupIdentifier { get; set; }
		bool Selected { get; set; }

		#endregion Properties
	}
}

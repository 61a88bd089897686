using System.Windows.Forms;

namespace IxdaTor.WinForms
{
	/// <summary>
	/// Ensures controls that abide by this contract display a HelpViewer when the F1 key is pressed.
	/// </summary>
	public interface IHelpableForm
	{
		#region Properties

		/// <summary>
		/// Read-only, so callers use the form's viewer but cannot replace it.
		/// </summary>
		HelpViewer HelpViewer { get; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Retrieves the Help identifier as described via the IHelpableForm interface methods.
		/// </summary>
		/// <returns></returns>
		string GetHelpIdentifier();

		/// <summary>
		/// Retrieves the Help identifier associated with a particular control as retrieved via the IHelpableForm interface methods.
		/// </summary>
		/// <param name="control"></param>
		/// <returns></returns>
		string GetHelpIdentifier(Control control);

		/// <summary>
		/// Reloads the Help topic for the currently selected Tree or ToolStrip item.
		/// </summary>
		void ReloadHelp();

		#endregion Methods
	}
}

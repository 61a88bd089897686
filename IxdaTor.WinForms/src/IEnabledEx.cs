/*
 * Contract exposing one readable and writable boolean property named EnabledEx.
 */
namespace IxdaTor.WinForms
{
	public interface IEnabledEx
	{
		#region Properties

		bool EnabledEx { get; set; }

		#endregion Properties
	}
}

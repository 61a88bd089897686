/*
 * Contract exposing one parameterless EnforceDigitalRights method for implementing types.
 */
using System.Diagnostics.CodeAnalysis;

namespace IxdaTor.WinForms
{
	public interface IDigitalRightsAware
	{
		#region Methods

		void EnforceDigitalRights();

		#endregion Methods
	}
}

/*
 * Contract for types that raise a Localize event using standard EventHandler arguments.
 */
using System;

namespace IxdaTor.WinForms
{
	public interface ILocalizable
	{
		#region Events

		event EventHandler Localize;

		#endregion Events
	}
}

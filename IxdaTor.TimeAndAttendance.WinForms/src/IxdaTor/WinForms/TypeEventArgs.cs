using System;

namespace IxdaTor.WinForms
{
	/// <summary>
	/// Carries a type, e.g. the form type a grid asks for to edit its rows. Declared beside
	/// TypeEventHandler, in IxdaTor.WinForms.
	/// </summary>
	public class TypeEventArgs : EventArgs
	{
		public Type Type { get; set; }
	}
}

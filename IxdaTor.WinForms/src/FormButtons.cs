/*
 * Flag set of dialog buttons; Ok aliases OK, and OKCancel combines both.
 */
using System;

namespace IxdaTor.WinForms
{
	[Flags]
	public enum FormButtons
	{
		None = 0,
		OK = 1,
		Cancel = 2,
		Close = 4,
		OKCancel = OK | Cancel,
		Ok = OK
	}
}

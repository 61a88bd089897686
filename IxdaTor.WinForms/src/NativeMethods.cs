/*
 * Declares two internal user32 imports, HideCaret and LockWindowUpdate, plus a public check of
 * whether the current Windows identity belongs to the built-in Administrators role.
 */
using System;
using System.Runtime.InteropServices;

namespace IxdaTor.WinForms
{
	public static class NativeMethods
	{
		#region Import

		[DllImport("user32.dll")]
		internal static extern bool HideCaret(IntPtr hWnd);

		[DllImport("user32.dll")]
		internal static extern bool LockWindowUpdate(IntPtr hWndLock);

		#endregion Import

		/// <summary>
		/// True when the current user runs with administrator rights.
		/// </summary>
		public static bool IsUserAnAdmin()
		{
			return new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent()).IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
		}
	}
}

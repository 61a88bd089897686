using System.Security.Principal;

namespace IxdaTor.Util
{
	public static class Windows
	{
		/// <summary>
		/// Indica si el usuario actual pertenece al grupo de administradores de Windows.
		/// </summary>
		public static bool IsCurrentUserWindowsAdministrator()
		{
			// Stays false if the identity query throws, so failure counts as not an administrator.
			bool isAdministrator = false;
			try
			{
				using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
				{
					isAdministrator = new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
				}
			}
			catch { }
			return isAdministrator;
		}
	}
}

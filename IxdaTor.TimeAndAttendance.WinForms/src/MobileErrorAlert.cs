using System.Drawing;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Menu alert shown while the last synchronization of the mobile attendance failed.
	/// </summary>
	public class MobileErrorAlert : ProgramMenuAlert
	{
		public MobileErrorAlert()
		{
			// Red title bar with white text marks this alert as an error.
			TitleBackColor = Color.FromArgb(192, 0, 0);
			TitleForeColor = Color.White;
		}

		protected override void LoadImages()
		{
			Icon = Bitmap16x16.PhoneAndroid;
		}

		protected override void Localize()
		{
			base.Localize();

			Title = Local.GetString("Asistencia móvil");
			Text = Local.GetString("No se pudieron sincronizar los registros de asistencia móvil. Revise la conexión a Internet y la configuración de asistencia móvil.");
		}
	}
}

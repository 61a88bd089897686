/*
 * Defines an alert with an orange title bar, white title text and a 16x16 error icon, telling the
 * user to register at least one schedule and one employee.
 */
using System.Drawing;
using ConceptCave.WaitCursor;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public class CompletenessAlert : ProgramMenuAlert
	{
		public CompletenessAlert()
		{
			TitleBackColor = Color.FromArgb(255, 114, 0);
			TitleForeColor = Color.White;
		}

		protected override void LoadImages()
		{
			Icon = Bitmap16x16.Error;
		}

		protected override void Localize()
		{
			// The base call comes first, so the title and text set below are the ones left in
			// place.
			base.Localize();

			Title = LocalBase.GetString("Información incompleta");
			Text = LocalBase.GetString(
				"Para habilitar más opciones, registre al menos un horario y un empleado.");
		}
	}
}

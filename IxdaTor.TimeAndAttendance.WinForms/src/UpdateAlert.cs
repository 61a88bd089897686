using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Menu alert that appears when the website offers a newer version; its link opens the
	/// download page.
	/// </summary>
	public class UpdateAlert : ProgramMenuAlert
	{
		private UpdateInfo UpdateInfo;

		public UpdateAlert()
		{
			HyperlinkClick += (sender, e) => Tryer.Try(() => Process.Start(e.Link));
		}

		/// <summary>
		/// Downloads the update information in the background; the alert shows only if an update
		/// is required, and stays hidden when the site cannot be reached.
		/// </summary>
		public async void InformAboutUpdatesAsync()
		{
			UpdateInfo = await Task.Run(() => UpdateInfo.GetUpdateInfo());
			var requirement = UpdateInfo?.GetUpdateRequirements() ?? UpdateRequirement.None;

			if (requirement != UpdateRequirement.None && !IsDisposed)
			{
				// A high priority update gets the warning colours of CompletenessAlert.
				if (requirement == UpdateRequirement.HighPriority)
				{
					TitleBackColor = Color.FromArgb(255, 114, 0);
					TitleForeColor = Color.White;
				}
				Localize();
				Visible = true;
			}
		}

		protected override void LoadImages()
		{
			Icon = Bitmap16x16.Download;
		}

		protected override void Localize()
		{
			base.Localize();

			Title = Local.GetString("Actualización");
			if (UpdateInfo != null)
			{
				Text = Local.GetString("Está disponible la versión {0} de este programa. <href=\"{1}\">Descárguela aquí</href>.", UpdateInfo.Version, UpdateInfo.URL);
			}
		}
	}
}

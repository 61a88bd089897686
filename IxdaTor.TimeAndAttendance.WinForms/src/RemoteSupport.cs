/*
 * Starts the bundled remote support executable from the application folder after ending any
 * running copies, with progress shown through BackgroundProcessor. OpenRemoteSupport loops,
 * offering Retry whenever the start reports failure. The loop ends after a success, after an
 * exception or when the user cancels.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public static class RemoteSupport
	{
		public static FilePath RemoteSupportApplicationPath
		{
			get
			{
				return Dir.GetFullPathInAppFolder((FilePath)"TeamViewer.exe");
			}
		}

		public static void OpenRemoteSupport(IWin32Window owner)
		{
			var retry = true;

			do
			{
				var startFailed = false;

				try
				{
					startFailed = !BackgroundProcessor.Start(owner, StartRemoteSupport);
				}
				catch (Exception x)
				{
					MsgBox.Alert(owner, x);
				}

				// An exception leaves startFailed false, so the error is reported once with no
				// Retry prompt.
				retry = startFailed && MsgBox.RetryCancel(owner, Local.GetString("Error al iniciar la aplicación de soporte remoto.\n\nPor favor cierre todas las instancias del programa TeamViewer e intente de nuevo."));
			} while (retry);
		}

		private static bool StartRemoteSupport(BackgroundProcessor backgroundProcessor)
		{
			var remoteAppExeName = RemoteSupportApplicationPath.FileNameWithoutExtension;

			backgroundProcessor.Caption = Local.GetString("Iniciando soporte remoto...");

			// Running instances are ended first, waiting up to 5 seconds. If they cannot be ended,
			// the start is reported as failed and no new instance is launched.
			if (!ProcessEx.TaskKill(remoteAppExeName, TimeSpan.FromSeconds(5), true))
			{
				return false;
			}

			Process.Start(RemoteSupportApplicationPath);
			Win.ActivateWindow(remoteAppExeName, TimeSpan.FromSeconds(5));

			return true;
		}
	}
}

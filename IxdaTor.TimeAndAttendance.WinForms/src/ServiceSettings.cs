/*
 * Builds a settings dialog with four tabs: control of the Windows service named
 * TimeAndAttendanceService, collection hours, receiving-server ports, and activation of the mobile
 * admin app. The constructor starts the app tab in the Disabled mode. OnLoad calls Reload, which
 * re-reads the service state, enables the matching buttons and shows the newest service log entry.
 * OnShown then starts RefreshAppCodeAsync, whose server reply picks the app tab's mode through
 * CurrentAppMode. The install, uninstall, start and stop handlers each open a fresh
 * ServiceController or run the service executable, then call Reload so the buttons match the new
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// A modal DataForm opened through ShowModal. Most of its state lives in the controls, plus the
	/// IsUserAnAdmin flag read when the window is created.
	/// </summary>
	public class ServiceSettings : DataForm
	{
		private IContainer components;

		private IxdaTor.WinForms.TabEx tabExMain;

		private DevExpress.XtraTab.XtraTabPage xtraTabPageManagement;

		private DevExpress.XtraLayout.LayoutControl layoutControlManagement;

		private IxdaTor.WinForms.ButtonEx buttonExLog;

		private IxdaTor.WinForms.ButtonEx buttonExStop;

		private DevExpress.XtraEditors.LabelControl labelControlUninstallInfo;

		private DevExpress.XtraEditors.LabelControl labelControlInstallInfo;

		private DevExpress.XtraEditors.LabelControl labelControlStartStopInfo;

		private DevExpress.XtraEditors.LabelControl labelControlLog;

		private IxdaTor.WinForms.ButtonEx buttonExInstall;

		private IxdaTor.WinForms.ButtonEx buttonExStart;

		private IxdaTor.WinForms.ButtonEx buttonExUninstall;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupManagement;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLastStart;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLastStart;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLog;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStart;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInstall;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartItopInfo;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInstallInfo;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUninstall;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUninstallInfo;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStop;

		private DevExpress.XtraTab.XtraTabPage xtraTabPageImport;

		private DevExpress.XtraLayout.LayoutControl layoutControlStandaloneTimeClock;

		/// <summary>
		/// While this list has focus, OnKeyDown keeps Return and Escape from reaching the form's
		/// base handling.
		/// </summary>
		private IxdaTor.TimeAndAttendance.Administrator.TimeList timeListStandaloneTimeClockImportHours;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupStandaloneTimeClock;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStandaloneTimeClockImportHours;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMain;

		private DevExpress.XtraEditors.LabelControl labelControlAdministratorInfo;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAdministratorInfo;

		private DevExpress.XtraTab.XtraTabPage xtraTabPageStandaloneTimeClockServer;

		private DevExpress.XtraLayout.LayoutControl layoutControlStandaloneTimeClockServer;

		/// <summary>
		/// Its CheckedChanged handler calls RefreshEnableds, which enables both port items only
		/// while this box is checked.
		/// </summary>
		private IxdaTor.WinForms.CheckEditEx checkEditExStandaloneTimeClockServer;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupStandaloneTimeClockServer;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStandaloneTimeClockServer;

		private DevExpress.XtraEditors.SpinEdit spinEditFKAttendServerPort;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFKAttendServerPort;

		private DevExpress.XtraTab.XtraTabPage xtraTabPageApp;

		private DevExpress.XtraLayout.LayoutControl layoutControlApp;

		/// <summary>
		/// Its CheckedChanged handler calls RefreshEnableds, which enables the two report-hour
		/// items only while this box is checked.
		/// </summary>
		private IxdaTor.WinForms.CheckEditEx checkEditExUploadAutomaticReports;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupApp;

		private IxdaTor.WinForms.DayTimePicker dayTimePickerAutomaticReportsUploadHour1;

		private IxdaTor.WinForms.DayTimePicker dayTimePickerAutomaticReportsUploadHour0;

		/// <summary>
		/// Shows the code with spaces between characters. Clicking it copies the code with every
		/// space removed.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl labelControlAppCode;

		private DevExpress.XtraEditors.LabelControl labelControlAppInfo;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAppInfo;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAppCode;

		private IxdaTor.WinForms.ButtonEx buttonExGenerateAppCode;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGenerateAppCode;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemAutomaticReports;

		/// <summary>
		/// Draws nothing by itself; its Paint handler draws the separator line.
		/// </summary>
		private Panel panelSeparator;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSeparator;

		/// <summary>
		/// Its only hyperlink leads to a confirmation, then to GenerateAppCode.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl labelControlRegerateAppCode;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRegerateAppCode;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUploadAutomaticReports;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAutomaticReportsUploadHour0;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAutomaticReportsUploadHour1;

		private PictureBox pictureBoxGooglePlayBadge;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGooglePlayBadge;

		private PictureBox pictureBoxCrAppStoreBadge;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCrAppStoreBadge;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupStores;

		private DevExpress.XtraEditors.SpinEdit spinEditSmackbioServerPort;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSmackbioServerPort;

		/// <summary>
		/// Evaluated once per window; elevation changes need a new window.
		/// </summary>
		private bool IsUserAnAdmin { get; } = IxdaTor.WinForms.NativeMethods.IsUserAnAdmin();

		/// <summary>
		/// InitializeComponent must run first, because the CurrentAppMode setter and the height cap
		/// both touch controls it creates.
		/// </summary>
		public ServiceSettings()
		{
			InitializeComponent();
			// The app tab starts disabled until the server reply sets the real mode.
			CurrentAppMode = ServiceSettings.AppMode.Disabled;
			// Both report-hour pickers get the same height cap, so they line up with the standard
			// text edits.
			DayTimePicker[] array = new DayTimePicker[] { dayTimePickerAutomaticReportsUploadHour0, dayTimePickerAutomaticReportsUploadHour1 };
			DayTimePicker[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				IxdaTor.WinForms.DayTimePicker dayTimePicker = array2[i];
				Control control = dayTimePicker;
				// Caps each picker's height at the standard text edit height.
				control.MaximumSize = control.MaximumSize.SetHeight(IxdaTor.WinForms.SkinHelper.StandardTextEdit.Height);
			}
			// Sets the window icon once the layout exists.
			SetIcon(Bitmap16x16.GearIn);
		}

		/// <summary>
		/// Resolves the service executable in the application folder. Install and uninstall both
		/// pass this path to ProcessEx.Run with different arguments.
		/// </summary>
		private static string ServicePath
		{
			get
			{
				return (string)Dir.GetFullPathInAppFolder("TimeAndAttendanceService.exe");
			}
		}

		private string AppCodeText
		{
			set
			{
				// Spreads the code out for reading, e.g. "AB12" becomes "A B 1 2" plus three
				// trailing spaces. The copy handler strips every space to get "AB12" back, so a
				// code containing spaces would not survive the copy.
				labelControlAppCode.Text = string.Join(" ", value.ToCharArray()) + new string(' ', 3);
			}
		}

		/// <summary>
		/// Write-only. Every assignment first hides all items, then shows only the ones for the new
		/// mode, so the previous mode leaves nothing visible behind.
		/// </summary>
		private ServiceSettings.AppMode CurrentAppMode
		{
			set
			{
				// All items of the app group are hidden first. Each mode then shows only its own:
				// Activated shows everything but the generate button, Unactivated shows the info
				// text and the generate button, and the error modes show only the info text.
				// Disabled shows nothing and disables the tab, which is also hidden in demo mode.
				void setVisibility(bool visible, IEnumerable<LayoutControlItem> layoutControlItems)
				{
					layoutControlItems.ForEach(delegate(LayoutControlItem o)
					{
						o.Visibility = visible.ToLayoutVisibility();
					});
				}

				// Drawing is suspended so the many visibility changes are painted once.
				layoutControlApp.SuspendDrawing();

				// Copied to an array so the same snapshot serves the hide pass and the Activated
				// show pass.
				IEnumerable<LayoutControlItem> enumerable = layoutControlGroupApp.Items.OfType<LayoutControlItem>().ToArray();
				setVisibility(false, enumerable);
				// Only Disabled turns the page off. Every other mode, including the error modes,
				// leaves it selectable.
				xtraTabPageApp.PageEnabled = value != ServiceSettings.AppMode.Disabled;
				// RefreshAppCodeAsync returns early in demo mode, so the constructor's Disabled
				// assignment stands and the tab stays hidden for the whole session.
				if (!xtraTabPageApp.PageEnabled && IxdaTor.TimeAndAttendance.Core.Ws.SystemTable.Demo)
				{
					xtraTabPageApp.PageVisible = false;
				}
				string text = null;
				switch (value)
				{
					case ServiceSettings.AppMode.Activated:
						// {0} names the image key registered in LoadImages, and {1} is filled with
						// the mobile app name.
						text = LocalBase.GetString("Descargue la aplicación <image={0}>&nbsp;<b>{1}</b> en su dispositivo móvil e ingrese en ella el <b>Código de activación</b> que se muestra a continuación:", "MobileAdminAppIcon", IxdaTor.TimeAndAttendance.Core.Local.MobileAdminAppName);
						setVisibility(true, enumerable);
						// Must come after the show-all pass above, which had made the generate
						// button visible.
						layoutControlItemGenerateAppCode.Visibility = LayoutVisibility.Never;
						break;
					case ServiceSettings.AppMode.Disabled:
						text = null;
						break;
					case ServiceSettings.AppMode.Error:
						text = LocalBase.GetString("Ocurrió un error al intentar obtener información del servidor.");
						layoutControlItemAppInfo.Visibility = LayoutVisibility.Always;
						break;
					case ServiceSettings.AppMode.InvalidProductKey:
						text = LocalBase.GetString("No se detectó una licencia de uso válida para este producto. Por favor contacte al fabricante de este software para adquirir una licencia válida y hacer uso de la aplicación <b>{0}</b>.", IxdaTor.TimeAndAttendance.Core.Local.MobileAdminAppName);
						break;
					case ServiceSettings.AppMode.ConnectionError:
						text = LocalBase.GetString("Ocurrió un error al intentar obtener información del servidor. Cierre esta ventana, asegúrese de que este programa tenga acceso a internet e intente de nuevo.");
						break;
					case ServiceSettings.AppMode.Unactivated:
						text = LocalBase.GetString("Para comenzar, haga clic en el botón inferior para obtener el código de activación de la aplicación <b>{0}</b>.", IxdaTor.TimeAndAttendance.Core.Local.MobileAdminAppName);
						// Only the info text and the generate button are shown. The code label,
						// stores group items and report options stay hidden until a code exists.
						setVisibility(true, new LayoutControlItem[] { layoutControlItemAppInfo, layoutControlItemGenerateAppCode });
						break;
				}

				// Disabled leaves text null, so the label keeps its old text but its item stays
				// hidden from the first pass.
				if (text != null)
				{
					labelControlAppInfo.Text = text;
					layoutControlItemAppInfo.Visibility = LayoutVisibility.Always;
				}
				// Pairs with SuspendDrawing above, so all the visibility changes are painted in
				// one pass.
				layoutControlApp.ResumeDrawing();
			}
		}

		/// <summary>
		/// Loads the single DbService record by its fixed key from the session and passes it with
		/// this form's type to the DataForm base.
		/// </summary>
		public static void ShowModal(Form owner)
		{
			DataForm.ShowModal(owner, typeof(ServiceSettings), Ws.Session.GetByKey<DbService>(DatabaseFormat.IDSingle), null);
		}

		/// <summary>
		/// The images are loaded in code rather than in the designer, and BestFit runs after them
		/// so the stores group is sized to the loaded badges.
		/// </summary>
		protected override void LoadImages()
		{
			base.LoadImages();
			pictureBoxGooglePlayBadge.Image = BitmapMisc.GooglePlayBadge;
			pictureBoxCrAppStoreBadge.Image = BitmapMisc.CrAppStoreBadge;
			layoutControlGroupStores.BestFit();

			// A fresh collection gives the label its own image set for the HTML <image=...> tag.
			labelControlAppInfo.HtmlImages = new DevExpress.Utils.ImageCollection();
			// The key "MobileAdminAppIcon" must match the <image=...> name used in the Activated
			// text, or the icon will not render.
			labelControlAppInfo.HtmlImages.AddImage(Bitmap16x16.MobileAdminAppIcon, "MobileAdminAppIcon");
		}

		/// <summary>
		/// Every visible caption is set here through LocalBase.GetString, after the base class
		/// localizes its own controls.
		/// </summary>
		protected override void Localize()
		{
			base.Localize();
			Text = IxdaTor.TimeAndAttendance.Core.Local.ServiceAppName;
			xtraTabPageManagement.Text = LocalBase.GetString("Servicio");
			layoutControlGroupLastStart.Text = LocalBase.GetString("Última actividad del servicio");
			buttonExLog.Text = LocalBase.GetString("Bitácora");
			buttonExStart.Text = LocalBase.GetString("Iniciar");
			buttonExStop.Text = LocalBase.GetString("Detener");
			labelControlStartStopInfo.Text = LocalBase.GetString("Inicia o detiene el servicio.");
			buttonExInstall.Text = LocalBase.GetString("Instalar servicio");
			labelControlInstallInfo.Text = LocalBase.GetString("Instala el servicio en este equipo.\n<b>Considere que debe instalar el servicio en un único equipo en toda la empresa</b>. Si previamente instaló el servicio en otro equipo, entonces primero desinstálelo de ese otro dispositivo.");
			buttonExUninstall.Text = LocalBase.GetString("Desinstalar servicio");
			labelControlUninstallInfo.Text = LocalBase.GetString("Desinstala el servicio de este equipo.");
			labelControlAdministratorInfo.Text = LocalBase.GetString("Las tareas de administración del servicio solo están disponibles si este programa se ejecuta como Administrador.");
			xtraTabPageImport.Text = LocalBase.GetString("Recolección automática");
			layoutControlItemStandaloneTimeClockImportHours.Text = LocalBase.GetString("Horas del día para recolección automática de registros");
			xtraTabPageStandaloneTimeClockServer.Text = LocalBase.GetString("Servidor de recepción");
			checkEditExStandaloneTimeClockServer.Text = LocalBase.GetString("Recibir registros en tiempo real");
			// The caption lists the model names found by GetModelNames, e.g. two concrete device
			// types named "B" and "A" give "Puerto ... equipos A, B".
			layoutControlItemFKAttendServerPort.Text = LocalBase.GetString("Puerto de comunicación para equipos {0}", new object[] { GetModelNames(typeof(IxdaTor.TimeAndAttendance.Core.SATC.FKAttendFullFeaturedDevice)) });
			layoutControlItemSmackbioServerPort.Text = LocalBase.GetString("Puerto de comunicación para equipos {0}", new object[] { GetModelNames(typeof(IxdaTor.TimeAndAttendance.Core.SATC.SBX)) });
			xtraTabPageApp.Text = IxdaTor.TimeAndAttendance.Core.Local.MobileAdminAppName;
			labelControlAppCode.ToolTip = LocalBase.GetString("Copiar");
			labelControlRegerateAppCode.Text = LocalBase.GetString("Si desea cambiar el código de activación para todos los dispositivos entonces haga clic <b><href=reactivate>aquí</href></b>.");
			buttonExGenerateAppCode.Text = LocalBase.GetString("Generar código de activación");
			checkEditExUploadAutomaticReports.Text = LocalBase.GetString("Generar informes y enviarlos a la aplicación <b>{0}</b>.", IxdaTor.TimeAndAttendance.Core.Local.MobileAdminAppName);
			layoutControlItemAutomaticReportsUploadHour0.Text = LocalBase.GetString("Hora de generación del primer informe");
			layoutControlItemAutomaticReportsUploadHour1.Text = LocalBase.GetString("Hora de generación del segundo informe");
		}

		/// <summary>
		/// The null-conditional checks let a null argument fall through to the base call.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Return and Escape stay with the time list while it (or one of its editors) has focus
			// instead of reaching the form's base key handling.
			if (timeListStandaloneTimeClockImportHours.ContainsFocus && (e?.KeyCode == Keys.Return || e?.KeyCode == Keys.Escape))
			{
				return;
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			// The base handler runs first, so F5 refreshes after any base handling of the same
			// key.
			base.OnKeyUp(e);
			// F5 re-reads the service state and the last log entry.
			if (e?.KeyCode == Keys.F5)
			{
				Reload();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The administrator notice shows only when the process is not elevated.
			layoutControlItemAdministratorInfo.Visibility = (!IsUserAnAdmin).ToLayoutVisibility();
			// Reload needs the layout to exist, so it runs here rather than in the constructor.
			Reload();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Not awaited, so the window is already visible while the server call runs. Until it
			// finishes, the app tab keeps the Disabled mode set in the constructor.
			RefreshAppCodeAsync();
		}

		/// <summary>
		/// Checks whether another process holds the service lock file in the app folder. Returns
		/// null when the file is missing or can be opened for read-write. A non-null result means
		/// the lock is held, and it then carries up to the first 50 bytes of the file as UTF-8
		/// text, used as the machine name.
		/// </summary>
		private static string GetMachineRunningService()
		{
			// Stays null unless the read-write probe below fails with an IOException.
			string text = null;
			FilePath filePath = Dir.GetFullPathInAppFolder("TimeAndAttendanceService.lock");
			// The probe allows others to read, write and delete. A competing open then fails only
			// when the current holder refuses sharing.
			FileShare fileShare = FileShare.Read | FileShare.Write | FileShare.Delete;
			if (Dir.FileExistsSafe((string)filePath))
			{
				try
				{
					// Opening for read-write is the test itself; the stream is closed at once and
					// nothing is written.
					using (FileStream fileStream = System.IO.File.Open((string)filePath, System.IO.FileMode.Open, FileAccess.ReadWrite, fileShare))
					{
						fileStream.Close();
					}
				}
				catch (IOException)
				{
					// Only an IOException counts as "held"; any other failure leaves the result
					// null, so install is not blocked.
					text = string.Empty;
				}
				catch
				{
				}
			}
			// The second open asks only for read access, so it can succeed while the read-write
			// probe failed, as long as the holder shares reading.
			if (text != null)
			{
				try
				{
					using (FileStream fileStream2 = System.IO.File.Open((string)filePath, System.IO.FileMode.Open, FileAccess.Read, fileShare))
					{
						// An empty lock file leaves text as string.Empty. That is still non-null,
						// so the install handler blocks the install and shows an empty machine
						// name.
						if (fileStream2.Length > 0)
						{
							// Caps the read at 50 bytes: a 120-byte file yields 50 bytes, a
							// 12-byte file yields 12.
							byte[] array = new byte[Math.Min(fileStream2.Length, 50L)];
							fileStream2.Read(array, 0, array.Length);
							text = Encoding.UTF8.GetString(array);
						}
						fileStream2.Close();
					}
				}
				catch
				{
				}
			}
			return text;
		}

		/// <summary>
		/// Polls every 100 ms until the status matches or the timeout passes. Refresh is needed
		/// because ServiceController caches Status between reads. It returns silently on timeout
		/// and swallows errors, so callers must check the status themselves.
		/// </summary>
		private static void WaitForServiceStatus(ServiceController service, ServiceControllerStatus status, TimeSpan timeout)
		{
			// The timeout is measured from here, so one call never polls much longer than the
			// timeout, e.g. about 150 polls for 15 s.
			Stopwatch stopwatch = Stopwatch.StartNew();
			try
			{
				// The loop reads the status before refreshing it, so the first read may be a
				// cached value from before the call.
				while (service.Status != status && stopwatch.Elapsed < timeout)
				{
					service.Refresh();
					Thread.Sleep(100);
				}
			}
			catch
			{
			}
		}

		private void ButtonExGenerateAppCode_Click(object sender, EventArgs e)
		{
			GenerateAppCode();
		}

		private void ButtonExInstall_Click(object sender, EventArgs e)
		{
			try
			{
				// A null result means no other holder was detected, so the user only has to
				// confirm. Otherwise the install is refused.
				string machineRunningService = ServiceSettings.GetMachineRunningService();
				string text;
				if (machineRunningService == null)
				{
					text = LocalBase.GetString("El servicio de gestión automática solo debe instalarse en un único equipo en toda la empresa.\n\n¿Confirma que este es el equipo donde desea instalarlo?");
					// Returning here or after the alert below leaves the try block early, which
					// also skips the Reload at the end of the handler.
					if (!MsgBox.AskNoOrYes(this, text))
					{
						return;
					}
				}
				else
				{
					// The {0} placeholder is filled by MsgBox.Alert with the machine name read
					// from the lock file.
					text = LocalBase.GetString("El servicio de gestión automática se encuentra en ejecucion en equipo \"{0}\". Desinstale el servicio de ese equipo e intente nuevamente.");
					MsgBox.Alert(this, text, machineRunningService);
					return;
				}
				string text5 = default(string);
				string text2;
				// A non-zero exit code becomes an exception carrying stderr if it has text, else
				// stdout, else the bare exit code. The catch below shows it and the tab is still
				// reloaded.
				int num = ProcessEx.Run(ServicePath, "install --sudo", out text5, out text2);
				if (num != 0)
				{
					if (!text2.IsNullOrWhiteSpace())
					{
						throw new Exception(text2);
					}
					if (!text5.IsNullOrWhiteSpace())
					{
						throw new Exception(text5);
					}
					throw new Exception($"Install failed with exit code {num}");
				}
				// The stopwatch measures how long the success box stays open. The second sleep
				// only tops that up to 5 s: closing it after 2 s sleeps 3 s more, closing it after
				// 7 s sleeps 0. Start is therefore never attempted sooner than about 6 s after the
				// installer returns.
				Thread.Sleep(TimeSpan.FromSeconds(1.0));
				Stopwatch stopwatch = Stopwatch.StartNew();
				text = LocalBase.GetString("El servicio se instaló correctamente en este equipo.");
				MsgBox.Inform(this, text);
				Thread.Sleep(TimeSpan.FromSeconds(Math.Max(0.0, 5.0 - stopwatch.Elapsed.TotalSeconds)));
				// After a successful install the service is started at once. Start reports its own
				// failures, and the Reload below then reflects the result.
				Start();
			}
			catch (Exception ex)
			{
				MsgBox.Alert(this, ex);
			}
			// Runs after success and after a caught failure, so the buttons always match the
			// service state that results.
			Reload();
		}

		private void ButtonExLog_Click(object sender, EventArgs e)
		{
			LogViewer.ShowModal(this, LogApplications.TimeAndAttendanceService);
		}

		/// <summary>
		/// Start shows its own errors, so Reload always runs and re-enables the buttons for the
		/// resulting state.
		/// </summary>
		private void ButtonExStart_Click(object sender, EventArgs e)
		{
			Start();
			Reload();
		}

		/// <summary>
		/// Reload runs after Stop so Start and Stop swap their enabled states once the service has
		/// stopped.
		/// </summary>
		private void ButtonExStop_Click(object sender, EventArgs e)
		{
			Stop();
			Reload();
		}

		private void ButtonExUninstall_Click(object sender, EventArgs e)
		{
			try
			{
				// The service is stopped before the uninstaller runs.
				Stop();
				string text;
				string text2;
				// The same exit-code rule as install applies: a non-zero code throws with the
				// second output if it has text, else the first, else the code itself.
				int num = ProcessEx.Run(ServicePath, "uninstall", out text, out text2);
				if (num == 0)
				{
					string text3 = LocalBase.GetString("El servicio se desinstaló correctamente de este equipo.");
					MsgBox.Inform(this, text3);
				}
				else
				{
					if (!text2.IsNullOrWhiteSpace())
					{
						throw new Exception(text2);
					}
					if (!text.IsNullOrWhiteSpace())
					{
						throw new Exception(text);
					}
					throw new Exception($"Uninstall failed with exit code {num}");
				}
			}
			catch (Exception ex)
			{
				MsgBox.Alert(this, ex);
			}
			Reload();
		}

		/// <summary>
		/// Re-runs the whole enable pass, which also queries the service again.
		/// </summary>
		private void CheckEditExStandaloneTimeClockServer_CheckedChanged(object sender, EventArgs e)
		{
			RefreshEnableds();
		}

		/// <summary>
		/// Re-runs the whole enable pass, including the service query, to toggle the two
		/// report-hour items.
		/// </summary>
		private void CheckEditExUploadAutomaticReports_CheckedChanged(object sender, EventArgs e)
		{
			RefreshEnableds();
		}

		/// <summary>
		/// Blocks the UI thread on the server call under a wait cursor. The reply is mapped in
		/// order: success, invalid product key, connection failure, any other error.
		/// </summary>
		private void GenerateAppCode()
		{
			Cursor = Cursors.WaitCursor;
			// Waits on the task's Result, so the window does not respond until the reply arrives.
			var serverResponse = IxdaTor.TimeAndAttendance.Core.MobileApp.AppCode.CreateAppCodeAsync().Result;

			GC.Collect();
			// Restores the cursor before the mode change so the new layout is shown with the
			// normal cursor.
			Cursor = Cursors.Default;
			// Unlike RefreshAppCodeAsync, any success here is treated as Activated and its data is
			// shown as the code.
			if (serverResponse.IsSuccess)
			{
				AppCodeText = serverResponse.Data;
				CurrentAppMode = ServiceSettings.AppMode.Activated;
			}
			else if (serverResponse.Code == IxdaTor.TimeAndAttendance.Core.MobileApp.ServerResponseCode.InvalidProductKey)
			{
				CurrentAppMode = ServiceSettings.AppMode.InvalidProductKey;
			}
			else if (serverResponse.IsWebException)
			{
				CurrentAppMode = ServiceSettings.AppMode.ConnectionError;
			}
			else
			{
				CurrentAppMode = ServiceSettings.AppMode.Error;
			}
		}

		/// <summary>
		/// Lists the model names of every concrete type in baseType's assembly that derives from
		/// it, including baseType itself if it is concrete. Single() throws if any such type lacks
		/// exactly one ModelAttribute. Names are sorted case-insensitively, so "b" and "A" give "A,
		/// b".
		/// </summary>
		private string GetModelNames(Type baseType)
		{
			// Scans only the assembly that defines baseType, so subclasses in other assemblies are
			// not listed.
			IEnumerable<IxdaTor.TimeAndAttendance.Core.SATC.ModelAttribute> source = baseType.Assembly.GetTypes()
				.Where(o => baseType.IsAssignableFrom(o) && !o.IsAbstract)
				.Select(o => (IxdaTor.TimeAndAttendance.Core.SATC.ModelAttribute)o.GetCustomAttributes(typeof(IxdaTor.TimeAndAttendance.Core.SATC.ModelAttribute), inherit: false).Single());
			// Sorting upper-cases only the sort key; each name keeps its own case in the output.
			return string.Join(", ", from o in source.Select((IxdaTor.TimeAndAttendance.Core.SATC.ModelAttribute o) => o.Name)
				orderby o.ToUpperInvariant()
				select o);
		}

		private void LabelControlAppCode_Click(object sender, EventArgs e)
		{
			// Removing every space also drops the three-space padding that AppCodeText adds.
			SafeClipboard.SetText(this, labelControlAppCode.Text.Replace(" ", string.Empty));
		}

		private void LabelControlRegerateAppCode_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
		{
			// Any hyperlink click in this label leads here; the label text has one link.
			string text = LocalBase.GetString("Si cambia el código de activación, entonces todos los dispositivos que usan el código actual serán desactivados y deberán ingresar el nuevo código para continuar operando.\n\n¿Está seguro de que desea realizar esta acción?", IxdaTor.TimeAndAttendance.Core.Local.MobileAdminAppName);
			// Regenerating deactivates every device using the current code, so it needs explicit
			// confirmation.
			if (MsgBox.AskNoOrYes(this, text))
			{
				GenerateAppCode();
			}
		}

		private void PanelSeparator_Paint(object sender, PaintEventArgs e)
		{
			// Draws a horizontal line through the vertical middle, e.g. y = 10 for a 20-pixel
			// panel.
			e.Graphics.DrawLine(DrawingCache.GetPen(IxdaTor.WinForms.SkinHelper.ControlDarkerColor), 0, panelSeparator.Height / 2, panelSeparator.Width, panelSeparator.Height / 2);
		}

		/// <summary>
		/// Opens the store link through the shell's default handler for the address.
		/// </summary>
		private void PictureBoxCrAppStoreBadge_Click(object sender, EventArgs e)
		{
			Process.Start("https://downloads.example/redirect.php?id=appsistenciaadmin-appstore");
		}

		/// <summary>
		/// Opens the store link the same way as the other badge.
		/// </summary>
		private void PictureBoxGooglePlayBadge_Click(object sender, EventArgs e)
		{
			Process.Start("https://downloads.example/redirect.php?id=appsistenciaadmin-googleplay");
		}

		/// <summary>
		/// Runs from OnShown without being awaited. The continuation is kept on the UI context
		/// because it touches controls, and IsDisposed is checked because the window may close
		/// while the server call is pending. A successful reply with null data means no code exists
		/// yet.
		/// </summary>
		private async void RefreshAppCodeAsync()
		{
			// In demo mode no server call is made, and the tab keeps its Disabled mode.
			if (IxdaTor.TimeAndAttendance.Core.Ws.SystemTable.Demo)
			{
				return;
			}
			// The continuation is resumed on the captured UI context, so the control updates below
			// run on the UI thread.
			var serverResponse = await IxdaTor.TimeAndAttendance.Core.MobileApp.AppCode.GetCurrentAppCode().ConfigureAwait(continueOnCapturedContext: true);
			GC.Collect();
			// If the window closed during the call, the reply is dropped.
			if (!IsDisposed)
			{
				// This check must come before the plain success branch, or a reply without a code
				// would be shown as an empty Activated code.
				if (serverResponse.IsSuccess && serverResponse.Data == null)
				{
					CurrentAppMode = ServiceSettings.AppMode.Unactivated;
				}
				else if (serverResponse.IsSuccess)
				{
					AppCodeText = serverResponse.Data;
					CurrentAppMode = ServiceSettings.AppMode.Activated;
				}
				else if (serverResponse.Code == IxdaTor.TimeAndAttendance.Core.MobileApp.ServerResponseCode.InvalidProductKey)
				{
					CurrentAppMode = ServiceSettings.AppMode.InvalidProductKey;
				}
				else if (serverResponse.IsWebException)
				{
					CurrentAppMode = ServiceSettings.AppMode.ConnectionError;
				}
				else
				{
					CurrentAppMode = ServiceSettings.AppMode.Error;
				}
			}
		}

		/// <summary>
		/// The enabled states follow this table: not installed enables only Install; installed but
		/// not Running (e.g. StartPending) enables Start and Uninstall; Running enables Stop and
		/// Uninstall.
		/// </summary>
		private void RefreshEnableds()
		{
			// A status read throws when the service is not installed, so flag means "installed"
			// and flag2 means "installed and running". Every management button also requires an
			// elevated process, so a non-admin sees them all disabled.
			using (ServiceController serviceController = new ServiceController("TimeAndAttendanceService"))
			{
				// This Tryer.Try overload returns true when the action does not throw, so the read
				// itself is the installed test.
				bool flag = Tryer.Try(delegate
				{
					ServiceControllerStatus status = serviceController.Status;
				});
				// Reached only when installed. A status read that throws yields the fallback
				// false.
				bool flag2 = flag && Tryer.Try(delegate
				{
					return serviceController.Status == ServiceControllerStatus.Running;
				}, false);
				buttonExInstall.Enabled = (IsUserAnAdmin && !flag);
				buttonExStart.Enabled = (IsUserAnAdmin && (flag && !flag2));
				buttonExStop.Enabled = (IsUserAnAdmin && (flag && flag2));
				buttonExUninstall.Enabled = (IsUserAnAdmin && flag);
				labelControlInstallInfo.Enabled = buttonExInstall.Enabled;
				// The shared start/stop text stays enabled while either button is.
				labelControlStartStopInfo.Enabled = (buttonExStart.Enabled || buttonExStop.Enabled);
				labelControlUninstallInfo.Enabled = buttonExUninstall.Enabled;
				// The port items follow the check box whatever the service state or the user's
				// rights.
				layoutControlItemFKAttendServerPort.Enabled = checkEditExStandaloneTimeClockServer.Checked;
				layoutControlItemSmackbioServerPort.Enabled = checkEditExStandaloneTimeClockServer.Checked;
				// Both report-hour items follow the upload check box together.
				LayoutControlItem[] array = new LayoutControlItem[] { layoutControlItemAutomaticReportsUploadHour0, layoutControlItemAutomaticReportsUploadHour1 };
				for (int num = 0; num < array.Length; num++)
				{
					array[num].Enabled = checkEditExUploadAutomaticReports.Checked;
				}
			}
		}

		/// <summary>
		/// Called on load, on F5 and after every service action. It rebuilds both the button states
		/// and the log text.
		/// </summary>
		private void Reload()
		{
			RefreshEnableds();
			// Shows the newest Service log entry by ID. Its text is HTML-encoded because the label
			// renders HTML.
			DbLog dbLog = (from o in Ws.Session.GetQuery<DbLog>()
				orderby o.ID
				select o).LastOrDefault((DbLog o) => o.Application == LogApplications.TimeAndAttendanceService);
			if (dbLog != null)
			{
				// The header shows the long date, then the long time, then the gray computer name,
				// with five spaces between them; the entry text goes on the next line.
				labelControlLog.Text = $"<b>{dbLog.DateTime:D}{new string(' ', 5)}{dbLog.DateTime:T}{new string(' ', 5)}<color=gray>{dbLog.ComputerName}</color></b>\n{dbLog.ToString().HtmlEncode()}";
				return;
			}
			// With no service log entries, the localized "no information" text is shown wrapped in
			// a gray color tag.
			labelControlLog.Text = LocalBase.GetString("Sin información");
			labelControlLog.Text = "<color=gray>" + labelControlLog.Text + "</color>";
		}

		private void Start()
		{
			// Each call opens its own controller and disposes it, so no cached status carries over
			// between calls.
			using (ServiceController serviceController = new ServiceController("TimeAndAttendanceService"))
			{
				try
				{
					// A failed status read counts as "not running", so Start is attempted and any
					// resulting error is shown.
					if (!Tryer.Try(delegate
					{
						return serviceController.Status == ServiceControllerStatus.Running;
					}, false))
					{
						// Start only sends the start request; the wait below decides whether it is
						// reported as a failure.
						serviceController.Start();
						// Waits up to 15 s for Running, then a fixed 3 s more before the final
						// check.
						ServiceSettings.WaitForServiceStatus(serviceController, ServiceControllerStatus.Running, TimeSpan.FromSeconds(15.0));
						Thread.Sleep(TimeSpan.FromSeconds(3.0));
						// A service that is not Running after the wait and the extra sleep
						// produces an alert, not an exception, so callers go on normally.
						if (serviceController.Status != ServiceControllerStatus.Running)
						{
							string text = LocalBase.GetString("El servicio no pudo iniciarse.");
							MsgBox.Alert(this, text);
						}
					}
				}
				catch (Exception ex)
				{
					MsgBox.Alert(this, ex);
				}
			}
		}

		/// <summary>
		/// The delegate builds its own controller inside the background work, apart from any
		/// controller on the UI side.
		/// </summary>
		private void Stop()
		{
			// Runs under a progress caption and waits up to 3 minutes for Stopped. Only a Running
			// service is asked to stop; other states are left alone.
			BackgroundProcessor.Start(this, delegate(BackgroundProcessor processor)
			{
				// The caption is shown while the stop request and the wait run.
				processor.Caption = LocalBase.GetString("Deteniendo el servicio, por favor espere...");
				using (ServiceController serviceController = new ServiceController("TimeAndAttendanceService"))
				{
					try
					{
						// Refreshing first makes the Running check use the current state rather
						// than one cached when the controller was created.
						serviceController.Refresh();
						if (serviceController.Status == ServiceControllerStatus.Running)
						{
							serviceController.Stop();
							ServiceSettings.WaitForServiceStatus(serviceController, ServiceControllerStatus.Stopped, TimeSpan.FromMinutes(3.0));
						}
					}
					catch (Exception ex)
					{
						MsgBox.Alert(this, ex);
					}
				}
			});
		}

		/// <summary>
		/// Releases the designer container, if one was created, before the base form disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the four tab pages with their layouts and wires the click, CheckedChanged,
		/// HyperlinkClick and Paint handlers used above. Both port editors start at 1 with an
		/// integer mask, and both report-hour pickers start at DateTime tick 0.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabExMain = new IxdaTor.WinForms.TabEx();
			this.xtraTabPageManagement = new DevExpress.XtraTab.XtraTabPage();
			this.layoutControlManagement = new DevExpress.XtraLayout.LayoutControl();
			this.labelControlAdministratorInfo = new DevExpress.XtraEditors.LabelControl();
			this.buttonExLog = new IxdaTor.WinForms.ButtonEx();
			this.buttonExStop = new IxdaTor.WinForms.ButtonEx();
			this.labelControlUninstallInfo = new DevExpress.XtraEditors.LabelControl();
			this.labelControlInstallInfo = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStartStopInfo = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLog = new DevExpress.XtraEditors.LabelControl();
			this.buttonExInstall = new IxdaTor.WinForms.ButtonEx();
			this.buttonExStart = new IxdaTor.WinForms.ButtonEx();
			this.buttonExUninstall = new IxdaTor.WinForms.ButtonEx();
			this.layoutControlGroupManagement = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupLastStart = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemLastStart = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemLog = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStart = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemInstall = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStartItopInfo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemInstallInfo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemUninstall = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemUninstallInfo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStop = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemAdministratorInfo = new DevExpress.XtraLayout.LayoutControlItem();
			this.xtraTabPageImport = new DevExpress.XtraTab.XtraTabPage();
			this.layoutControlStandaloneTimeClock = new DevExpress.XtraLayout.LayoutControl();
			this.timeListStandaloneTimeClockImportHours = new IxdaTor.TimeAndAttendance.Administrator.TimeList();
			this.layoutControlGroupStandaloneTimeClock = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemStandaloneTimeClockImportHours = new DevExpress.XtraLayout.LayoutControlItem();
			this.xtraTabPageStandaloneTimeClockServer = new DevExpress.XtraTab.XtraTabPage();
			this.layoutControlStandaloneTimeClockServer = new DevExpress.XtraLayout.LayoutControl();
			this.spinEditSmackbioServerPort = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditFKAttendServerPort = new DevExpress.XtraEditors.SpinEdit();
			this.checkEditExStandaloneTimeClockServer = new IxdaTor.WinForms.CheckEditEx();
			this.layoutControlGroupStandaloneTimeClockServer = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemStandaloneTimeClockServer = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemFKAttendServerPort = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemSmackbioServerPort = new DevExpress.XtraLayout.LayoutControlItem();
			this.xtraTabPageApp = new DevExpress.XtraTab.XtraTabPage();
			this.layoutControlApp = new DevExpress.XtraLayout.LayoutControl();
			this.pictureBoxCrAppStoreBadge = new System.Windows.Forms.PictureBox();
			this.pictureBoxGooglePlayBadge = new System.Windows.Forms.PictureBox();
			this.labelControlRegerateAppCode = new DevExpress.XtraEditors.LabelControl();
			this.panelSeparator = new System.Windows.Forms.Panel();
			this.buttonExGenerateAppCode = new IxdaTor.WinForms.ButtonEx();
			this.labelControlAppCode = new DevExpress.XtraEditors.LabelControl();
			this.labelControlAppInfo = new DevExpress.XtraEditors.LabelControl();
			this.dayTimePickerAutomaticReportsUploadHour1 = new IxdaTor.WinForms.DayTimePicker();
			this.dayTimePickerAutomaticReportsUploadHour0 = new IxdaTor.WinForms.DayTimePicker();
			this.checkEditExUploadAutomaticReports = new IxdaTor.WinForms.CheckEditEx();
			this.layoutControlGroupApp = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItemAutomaticReports = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItemAppInfo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemAppCode = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemGenerateAppCode = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemSeparator = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemRegerateAppCode = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemUploadAutomaticReports = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemAutomaticReportsUploadHour0 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemAutomaticReportsUploadHour1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupStores = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemCrAppStoreBadge = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemGooglePlayBadge = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemMain = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
			this.layoutControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).BeginInit();
			this.layoutControlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabExMain)).BeginInit();
			this.tabExMain.SuspendLayout();
			this.xtraTabPageManagement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlManagement)).BeginInit();
			this.layoutControlManagement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupManagement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLastStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInstall)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartItopInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInstallInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUninstall)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUninstallInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdministratorInfo)).BeginInit();
			this.xtraTabPageImport.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlStandaloneTimeClock)).BeginInit();
			this.layoutControlStandaloneTimeClock.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStandaloneTimeClock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStandaloneTimeClockImportHours)).BeginInit();
			this.xtraTabPageStandaloneTimeClockServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlStandaloneTimeClockServer)).BeginInit();
			this.layoutControlStandaloneTimeClockServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSmackbioServerPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFKAttendServerPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditExStandaloneTimeClockServer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStandaloneTimeClockServer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStandaloneTimeClockServer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFKAttendServerPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSmackbioServerPort)).BeginInit();
			this.xtraTabPageApp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlApp)).BeginInit();
			this.layoutControlApp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCrAppStoreBadge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGooglePlayBadge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditExUploadAutomaticReports.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupApp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemAutomaticReports)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAppInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAppCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGenerateAppCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSeparator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegerateAppCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUploadAutomaticReports)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutomaticReportsUploadHour0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutomaticReportsUploadHour1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCrAppStoreBadge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGooglePlayBadge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).BeginInit();
			base.SuspendLayout();
			this.layoutControlMain.Controls.Add(this.tabExMain);
			this.layoutControlMain.Size = new System.Drawing.Size(664, 384);
			this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItemMain
			});
			this.layoutControlGroupMain.Size = new System.Drawing.Size(664, 384);
			this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
			this.layoutControlButtons.Size = new System.Drawing.Size(664, 57);
			this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
			this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
			this.buttonExCancel.Location = new System.Drawing.Point(558, 16);
			this.buttonExOK.Location = new System.Drawing.Point(464, 16);
			this.buttonExClose.Location = new System.Drawing.Point(370, 16);
			this.panelExtra.Size = new System.Drawing.Size(350, 25);
			this.tabExMain.Location = new System.Drawing.Point(16, 16);
			this.tabExMain.Name = "tabExMain";
			this.tabExMain.SelectedTabPage = this.xtraTabPageManagement;
			this.tabExMain.Size = new System.Drawing.Size(632, 366);
			this.tabExMain.TabIndex = 5;
			this.tabExMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
			{
				this.xtraTabPageManagement,
				this.xtraTabPageImport,
				this.xtraTabPageStandaloneTimeClockServer,
				this.xtraTabPageApp
			});
			this.xtraTabPageManagement.Controls.Add(this.layoutControlManagement);
			this.xtraTabPageManagement.Name = "xtraTabPageManagement";
			this.xtraTabPageManagement.Size = new System.Drawing.Size(626, 338);
			this.xtraTabPageManagement.Text = "￼";
			this.layoutControlManagement.Controls.Add(this.labelControlAdministratorInfo);
			this.layoutControlManagement.Controls.Add(this.buttonExLog);
			this.layoutControlManagement.Controls.Add(this.buttonExStop);
			this.layoutControlManagement.Controls.Add(this.labelControlUninstallInfo);
			this.layoutControlManagement.Controls.Add(this.labelControlInstallInfo);
			this.layoutControlManagement.Controls.Add(this.labelControlStartStopInfo);
			this.layoutControlManagement.Controls.Add(this.labelControlLog);
			this.layoutControlManagement.Controls.Add(this.buttonExInstall);
			this.layoutControlManagement.Controls.Add(this.buttonExStart);
			this.layoutControlManagement.Controls.Add(this.buttonExUninstall);
			this.layoutControlManagement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlManagement.Location = new System.Drawing.Point(0, 0);
			this.layoutControlManagement.Name = "layoutControlManagement";
			this.layoutControlManagement.Root = this.layoutControlGroupManagement;
			this.layoutControlManagement.Size = new System.Drawing.Size(626, 338);
			this.layoutControlManagement.TabIndex = 0;
			this.labelControlAdministratorInfo.Appearance.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Error;
			this.labelControlAdministratorInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlAdministratorInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
			this.labelControlAdministratorInfo.Location = new System.Drawing.Point(12, 306);
			this.labelControlAdministratorInfo.Name = "labelControlAdministratorInfo";
			this.labelControlAdministratorInfo.Size = new System.Drawing.Size(602, 20);
			this.labelControlAdministratorInfo.StyleController = this.layoutControlManagement;
			this.labelControlAdministratorInfo.TabIndex = 14;
			this.labelControlAdministratorInfo.Text = "￼";
			this.buttonExLog.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FileExtensionLog;
			this.buttonExLog.ImageToTextIndent = 10;
			this.buttonExLog.Location = new System.Drawing.Point(472, 43);
			this.buttonExLog.MaximumSize = new System.Drawing.Size(130, 0);
			this.buttonExLog.MinimumSize = new System.Drawing.Size(130, 0);
			this.buttonExLog.Name = "buttonExLog";
			this.buttonExLog.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonExLog.Size = new System.Drawing.Size(130, 22);
			this.buttonExLog.StyleController = this.layoutControlManagement;
			this.buttonExLog.TabIndex = 13;
			this.buttonExLog.Click += new System.EventHandler(this.ButtonExLog_Click);
			this.buttonExStop.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MediaPlaybackStop;
			this.buttonExStop.ImageToTextIndent = 10;
			this.buttonExStop.Location = new System.Drawing.Point(114, 109);
			this.buttonExStop.MaximumSize = new System.Drawing.Size(200, 0);
			this.buttonExStop.Name = "buttonExStop";
			this.buttonExStop.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonExStop.Size = new System.Drawing.Size(98, 22);
			this.buttonExStop.StyleController = this.layoutControlManagement;
			this.buttonExStop.TabIndex = 12;
			this.buttonExStop.Click += new System.EventHandler(this.ButtonExStop_Click);
			this.labelControlUninstallInfo.AllowHtmlString = true;
			this.labelControlUninstallInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlUninstallInfo.Location = new System.Drawing.Point(236, 225);
			this.labelControlUninstallInfo.Name = "labelControlUninstallInfo";
			this.labelControlUninstallInfo.Size = new System.Drawing.Size(378, 13);
			this.labelControlUninstallInfo.StyleController = this.layoutControlManagement;
			this.labelControlUninstallInfo.TabIndex = 11;
			this.labelControlUninstallInfo.Text = "￼";
			this.labelControlInstallInfo.AllowHtmlString = true;
			this.labelControlInstallInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlInstallInfo.Location = new System.Drawing.Point(236, 169);
			this.labelControlInstallInfo.Name = "labelControlInstallInfo";
			this.labelControlInstallInfo.Size = new System.Drawing.Size(378, 13);
			this.labelControlInstallInfo.StyleController = this.layoutControlManagement;
			this.labelControlInstallInfo.TabIndex = 10;
			this.labelControlInstallInfo.Text = "￼";
			this.labelControlStartStopInfo.AllowHtmlString = true;
			this.labelControlStartStopInfo.Location = new System.Drawing.Point(236, 113);
			this.labelControlStartStopInfo.Name = "labelControlStartStopInfo";
			this.labelControlStartStopInfo.Size = new System.Drawing.Size(11, 13);
			this.labelControlStartStopInfo.StyleController = this.layoutControlManagement;
			this.labelControlStartStopInfo.TabIndex = 9;
			this.labelControlStartStopInfo.Text = "￼";
			this.labelControlLog.AllowHtmlString = true;
			this.labelControlLog.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlLog.Location = new System.Drawing.Point(24, 43);
			this.labelControlLog.Name = "labelControlLog";
			this.labelControlLog.Size = new System.Drawing.Size(444, 1);
			this.labelControlLog.StyleController = this.layoutControlManagement;
			this.labelControlLog.TabIndex = 8;
			this.buttonExInstall.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ServerConfiguration;
			this.buttonExInstall.ImageToTextIndent = 10;
			this.buttonExInstall.Location = new System.Drawing.Point(12, 165);
			this.buttonExInstall.MaximumSize = new System.Drawing.Size(200, 0);
			this.buttonExInstall.Name = "buttonExInstall";
			this.buttonExInstall.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonExInstall.Size = new System.Drawing.Size(200, 22);
			this.buttonExInstall.StyleController = this.layoutControlManagement;
			this.buttonExInstall.TabIndex = 7;
			this.buttonExInstall.Click += new System.EventHandler(this.ButtonExInstall_Click);
			this.buttonExStart.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MediaPlaybackStart;
			this.buttonExStart.ImageToTextIndent = 10;
			this.buttonExStart.Location = new System.Drawing.Point(12, 109);
			this.buttonExStart.MaximumSize = new System.Drawing.Size(200, 0);
			this.buttonExStart.Name = "buttonExStart";
			this.buttonExStart.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonExStart.Size = new System.Drawing.Size(98, 22);
			this.buttonExStart.StyleController = this.layoutControlManagement;
			this.buttonExStart.TabIndex = 5;
			this.buttonExStart.Click += new System.EventHandler(this.ButtonExStart_Click);
			this.buttonExUninstall.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ServerDelete;
			this.buttonExUninstall.ImageToTextIndent = 10;
			this.buttonExUninstall.Location = new System.Drawing.Point(12, 221);
			this.buttonExUninstall.MaximumSize = new System.Drawing.Size(200, 0);
			this.buttonExUninstall.Name = "buttonExUninstall";
			this.buttonExUninstall.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonExUninstall.Size = new System.Drawing.Size(200, 22);
			this.buttonExUninstall.StyleController = this.layoutControlManagement;
			this.buttonExUninstall.TabIndex = 7;
			this.buttonExUninstall.Click += new System.EventHandler(this.ButtonExUninstall_Click);
			this.layoutControlGroupManagement.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupManagement.GroupBordersVisible = false;
			this.layoutControlGroupManagement.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlGroupLastStart,
				this.layoutControlItemStart,
				this.layoutControlItemInstall,
				this.layoutControlItemStartItopInfo,
				this.layoutControlItemInstallInfo,
				this.layoutControlItemUninstall,
				this.layoutControlItemUninstallInfo,
				this.layoutControlItemStop,
				this.layoutControlItemAdministratorInfo
			});
			this.layoutControlGroupManagement.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupManagement.Name = "Root";
			this.layoutControlGroupManagement.Size = new System.Drawing.Size(626, 338);
			this.layoutControlGroupManagement.TextVisible = false;
			this.layoutControlGroupLastStart.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItemLastStart,
				this.layoutControlItemLog
			});
			this.layoutControlGroupLastStart.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupLastStart.Name = "layoutControlGroupLastStart";
			this.layoutControlGroupLastStart.Size = new System.Drawing.Size(606, 97);
			this.layoutControlGroupLastStart.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 30);
			this.layoutControlItemLastStart.Control = this.labelControlLog;
			this.layoutControlItemLastStart.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemLastStart.Name = "layoutControlItemLastStart";
			this.layoutControlItemLastStart.Size = new System.Drawing.Size(448, 26);
			this.layoutControlItemLastStart.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemLastStart.TextVisible = false;
			this.layoutControlItemLog.Control = this.buttonExLog;
			this.layoutControlItemLog.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemLog.Location = new System.Drawing.Point(448, 0);
			this.layoutControlItemLog.Name = "layoutControlItemLog";
			this.layoutControlItemLog.Size = new System.Drawing.Size(134, 26);
			this.layoutControlItemLog.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemLog.TextVisible = false;
			this.layoutControlItemLog.TrimClientAreaToControl = false;
			this.layoutControlItemStart.AllowHtmlStringInCaption = true;
			this.layoutControlItemStart.Control = this.buttonExStart;
			this.layoutControlItemStart.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemStart.Location = new System.Drawing.Point(0, 97);
			this.layoutControlItemStart.Name = "layoutControlItemStart";
			this.layoutControlItemStart.Size = new System.Drawing.Size(102, 56);
			this.layoutControlItemStart.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 30);
			this.layoutControlItemStart.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemStart.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemStart.TextVisible = false;
			this.layoutControlItemStart.TrimClientAreaToControl = false;
			this.layoutControlItemInstall.Control = this.buttonExInstall;
			this.layoutControlItemInstall.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemInstall.Location = new System.Drawing.Point(0, 153);
			this.layoutControlItemInstall.Name = "layoutControlItemInstall";
			this.layoutControlItemInstall.Size = new System.Drawing.Size(204, 56);
			this.layoutControlItemInstall.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 30);
			this.layoutControlItemInstall.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemInstall.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemInstall.TextVisible = false;
			this.layoutControlItemInstall.TrimClientAreaToControl = false;
			this.layoutControlItemStartItopInfo.Control = this.labelControlStartStopInfo;
			this.layoutControlItemStartItopInfo.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.layoutControlItemStartItopInfo.Location = new System.Drawing.Point(204, 97);
			this.layoutControlItemStartItopInfo.Name = "layoutControlItemStartItopInfo";
			this.layoutControlItemStartItopInfo.Size = new System.Drawing.Size(402, 56);
			this.layoutControlItemStartItopInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 30);
			this.layoutControlItemStartItopInfo.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemStartItopInfo.TextVisible = false;
			this.layoutControlItemStartItopInfo.TrimClientAreaToControl = false;
			this.layoutControlItemInstallInfo.Control = this.labelControlInstallInfo;
			this.layoutControlItemInstallInfo.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.layoutControlItemInstallInfo.Location = new System.Drawing.Point(204, 153);
			this.layoutControlItemInstallInfo.Name = "layoutControlItemInstallInfo";
			this.layoutControlItemInstallInfo.Size = new System.Drawing.Size(402, 56);
			this.layoutControlItemInstallInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 30);
			this.layoutControlItemInstallInfo.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemInstallInfo.TextVisible = false;
			this.layoutControlItemInstallInfo.TrimClientAreaToControl = false;
			this.layoutControlItemUninstall.Control = this.buttonExUninstall;
			this.layoutControlItemUninstall.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemUninstall.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItemUninstall.Location = new System.Drawing.Point(0, 209);
			this.layoutControlItemUninstall.Name = "layoutControlItemUninstall";
			this.layoutControlItemUninstall.Size = new System.Drawing.Size(204, 26);
			this.layoutControlItemUninstall.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemUninstall.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemUninstall.TextVisible = false;
			this.layoutControlItemUninstall.TrimClientAreaToControl = false;
			this.layoutControlItemUninstallInfo.Control = this.labelControlUninstallInfo;
			this.layoutControlItemUninstallInfo.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.layoutControlItemUninstallInfo.Location = new System.Drawing.Point(204, 209);
			this.layoutControlItemUninstallInfo.Name = "layoutControlItemUninstallInfo";
			this.layoutControlItemUninstallInfo.Size = new System.Drawing.Size(402, 26);
			this.layoutControlItemUninstallInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
			this.layoutControlItemUninstallInfo.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemUninstallInfo.TextVisible = false;
			this.layoutControlItemUninstallInfo.TrimClientAreaToControl = false;
			this.layoutControlItemStop.Control = this.buttonExStop;
			this.layoutControlItemStop.Location = new System.Drawing.Point(102, 97);
			this.layoutControlItemStop.Name = "layoutControlItemStop";
			this.layoutControlItemStop.Size = new System.Drawing.Size(102, 56);
			this.layoutControlItemStop.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemStop.TextVisible = false;
			this.layoutControlItemAdministratorInfo.Control = this.labelControlAdministratorInfo;
			this.layoutControlItemAdministratorInfo.ControlAlignment = System.Drawing.ContentAlignment.BottomCenter;
			this.layoutControlItemAdministratorInfo.Location = new System.Drawing.Point(0, 235);
			this.layoutControlItemAdministratorInfo.Name = "layoutControlItemAdministratorInfo";
			this.layoutControlItemAdministratorInfo.Size = new System.Drawing.Size(606, 83);
			this.layoutControlItemAdministratorInfo.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemAdministratorInfo.TextVisible = false;
			this.layoutControlItemAdministratorInfo.TrimClientAreaToControl = false;
			this.xtraTabPageImport.Controls.Add(this.layoutControlStandaloneTimeClock);
			this.xtraTabPageImport.Name = "xtraTabPageImport";
			this.xtraTabPageImport.Size = new System.Drawing.Size(626, 338);
			this.xtraTabPageImport.Text = "￼";
			this.layoutControlStandaloneTimeClock.Controls.Add(this.timeListStandaloneTimeClockImportHours);
			this.layoutControlStandaloneTimeClock.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlStandaloneTimeClock.Location = new System.Drawing.Point(0, 0);
			this.layoutControlStandaloneTimeClock.Name = "layoutControlStandaloneTimeClock";
			this.layoutControlStandaloneTimeClock.Root = this.layoutControlGroupStandaloneTimeClock;
			this.layoutControlStandaloneTimeClock.Size = new System.Drawing.Size(626, 338);
			this.layoutControlStandaloneTimeClock.TabIndex = 1;
			this.layoutControlStandaloneTimeClock.Text = "layoutControl1";
			this.timeListStandaloneTimeClockImportHours.Location = new System.Drawing.Point(263, 12);
			this.timeListStandaloneTimeClockImportHours.MaximumSize = new System.Drawing.Size(250, 0);
			this.timeListStandaloneTimeClockImportHours.MinuteResolution = 5;
			this.timeListStandaloneTimeClockImportHours.Name = "timeListStandaloneTimeClockImportHours";
			this.timeListStandaloneTimeClockImportHours.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.timeListStandaloneTimeClockImportHours.Size = new System.Drawing.Size(250, 314);
			this.timeListStandaloneTimeClockImportHours.StatusCaption = "￼";
			this.timeListStandaloneTimeClockImportHours.StatusGlymp = null;
			this.timeListStandaloneTimeClockImportHours.TabIndex = 4;
			this.layoutControlGroupStandaloneTimeClock.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupStandaloneTimeClock.GroupBordersVisible = false;
			this.layoutControlGroupStandaloneTimeClock.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItemStandaloneTimeClockImportHours
			});
			this.layoutControlGroupStandaloneTimeClock.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupStandaloneTimeClock.Name = "layoutControlGroupStandaloneTimeClock";
			this.layoutControlGroupStandaloneTimeClock.Size = new System.Drawing.Size(626, 338);
			this.layoutControlGroupStandaloneTimeClock.TextVisible = false;
			this.layoutControlItemStandaloneTimeClockImportHours.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemStandaloneTimeClockImportHours.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.layoutControlItemStandaloneTimeClockImportHours.Control = this.timeListStandaloneTimeClockImportHours;
			this.layoutControlItemStandaloneTimeClockImportHours.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemStandaloneTimeClockImportHours.Name = "layoutControlItemStandaloneTimeClockImportHours";
			this.layoutControlItemStandaloneTimeClockImportHours.Size = new System.Drawing.Size(606, 318);
			this.layoutControlItemStandaloneTimeClockImportHours.TextSize = new System.Drawing.Size(248, 13);
			this.xtraTabPageStandaloneTimeClockServer.Controls.Add(this.layoutControlStandaloneTimeClockServer);
			this.xtraTabPageStandaloneTimeClockServer.Name = "xtraTabPageStandaloneTimeClockServer";
			this.xtraTabPageStandaloneTimeClockServer.Size = new System.Drawing.Size(626, 338);
			this.xtraTabPageStandaloneTimeClockServer.Text = "￼";
			this.layoutControlStandaloneTimeClockServer.Controls.Add(this.spinEditSmackbioServerPort);
			this.layoutControlStandaloneTimeClockServer.Controls.Add(this.spinEditFKAttendServerPort);
			this.layoutControlStandaloneTimeClockServer.Controls.Add(this.checkEditExStandaloneTimeClockServer);
			this.layoutControlStandaloneTimeClockServer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlStandaloneTimeClockServer.Location = new System.Drawing.Point(0, 0);
			this.layoutControlStandaloneTimeClockServer.Name = "layoutControlStandaloneTimeClockServer";
			this.layoutControlStandaloneTimeClockServer.Root = this.layoutControlGroupStandaloneTimeClockServer;
			this.layoutControlStandaloneTimeClockServer.Size = new System.Drawing.Size(626, 338);
			this.layoutControlStandaloneTimeClockServer.TabIndex = 7;
			this.layoutControlStandaloneTimeClockServer.Text = "layoutControl1";
			this.spinEditSmackbioServerPort.EditValue = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.spinEditSmackbioServerPort.Location = new System.Drawing.Point(227, 85);
			this.spinEditSmackbioServerPort.MaximumSize = new System.Drawing.Size(80, 0);
			this.spinEditSmackbioServerPort.Name = "spinEditSmackbioServerPort";
			this.spinEditSmackbioServerPort.Properties.AllowMouseWheel = false;
			this.spinEditSmackbioServerPort.Properties.Mask.EditMask = "d";
			this.spinEditSmackbioServerPort.Size = new System.Drawing.Size(80, 20);
			this.spinEditSmackbioServerPort.StyleController = this.layoutControlStandaloneTimeClockServer;
			this.spinEditSmackbioServerPort.TabIndex = 25;
			this.spinEditFKAttendServerPort.EditValue = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.spinEditFKAttendServerPort.Location = new System.Drawing.Point(227, 48);
			this.spinEditFKAttendServerPort.MaximumSize = new System.Drawing.Size(80, 0);
			this.spinEditFKAttendServerPort.Name = "spinEditFKAttendServerPort";
			this.spinEditFKAttendServerPort.Properties.AllowMouseWheel = false;
			this.spinEditFKAttendServerPort.Properties.Mask.EditMask = "d";
			this.spinEditFKAttendServerPort.Size = new System.Drawing.Size(80, 20);
			this.spinEditFKAttendServerPort.StyleController = this.layoutControlStandaloneTimeClockServer;
			this.spinEditFKAttendServerPort.TabIndex = 24;
			this.checkEditExStandaloneTimeClockServer.Location = new System.Drawing.Point(12, 12);
			this.checkEditExStandaloneTimeClockServer.Name = "checkEditExStandaloneTimeClockServer";
			this.checkEditExStandaloneTimeClockServer.Properties.Caption = "";
			this.checkEditExStandaloneTimeClockServer.Size = new System.Drawing.Size(602, 19);
			this.checkEditExStandaloneTimeClockServer.StyleController = this.layoutControlStandaloneTimeClockServer;
			this.checkEditExStandaloneTimeClockServer.TabIndex = 6;
			this.checkEditExStandaloneTimeClockServer.Value = false;
			this.checkEditExStandaloneTimeClockServer.CheckedChanged += new System.EventHandler(this.CheckEditExStandaloneTimeClockServer_CheckedChanged);
			this.layoutControlGroupStandaloneTimeClockServer.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupStandaloneTimeClockServer.GroupBordersVisible = false;
			this.layoutControlGroupStandaloneTimeClockServer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItemStandaloneTimeClockServer,
				this.layoutControlItemFKAttendServerPort,
				this.layoutControlItemSmackbioServerPort
			});
			this.layoutControlGroupStandaloneTimeClockServer.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupStandaloneTimeClockServer.Name = "layoutControlGroupStandaloneTimeClockServer";
			this.layoutControlGroupStandaloneTimeClockServer.Size = new System.Drawing.Size(626, 338);
			this.layoutControlGroupStandaloneTimeClockServer.TextVisible = false;
			this.layoutControlItemStandaloneTimeClockServer.Control = this.checkEditExStandaloneTimeClockServer;
			this.layoutControlItemStandaloneTimeClockServer.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemStandaloneTimeClockServer.Name = "layoutControlItemStandaloneTimeClockServer";
			this.layoutControlItemStandaloneTimeClockServer.Size = new System.Drawing.Size(606, 23);
			this.layoutControlItemStandaloneTimeClockServer.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemStandaloneTimeClockServer.TextVisible = false;
			this.layoutControlItemFKAttendServerPort.Control = this.spinEditFKAttendServerPort;
			this.layoutControlItemFKAttendServerPort.Location = new System.Drawing.Point(0, 23);
			this.layoutControlItemFKAttendServerPort.Name = "layoutControlItemFKAttendServerPort";
			this.layoutControlItemFKAttendServerPort.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 15, 2);
			this.layoutControlItemFKAttendServerPort.Size = new System.Drawing.Size(606, 37);
			this.layoutControlItemFKAttendServerPort.TextSize = new System.Drawing.Size(184, 13);
			this.layoutControlItemSmackbioServerPort.Control = this.spinEditSmackbioServerPort;
			this.layoutControlItemSmackbioServerPort.Location = new System.Drawing.Point(0, 60);
			this.layoutControlItemSmackbioServerPort.Name = "layoutControlItemSmackbioServerPort";
			this.layoutControlItemSmackbioServerPort.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 0, 15, 2);
			this.layoutControlItemSmackbioServerPort.Size = new System.Drawing.Size(606, 258);
			this.layoutControlItemSmackbioServerPort.TextSize = new System.Drawing.Size(184, 13);
			this.xtraTabPageApp.Controls.Add(this.layoutControlApp);
			this.xtraTabPageApp.Name = "xtraTabPageApp";
			this.xtraTabPageApp.Size = new System.Drawing.Size(626, 338);
			this.xtraTabPageApp.Text = "￼";
			this.layoutControlApp.Controls.Add(this.pictureBoxCrAppStoreBadge);
			this.layoutControlApp.Controls.Add(this.pictureBoxGooglePlayBadge);
			this.layoutControlApp.Controls.Add(this.labelControlRegerateAppCode);
			this.layoutControlApp.Controls.Add(this.panelSeparator);
			this.layoutControlApp.Controls.Add(this.buttonExGenerateAppCode);
			this.layoutControlApp.Controls.Add(this.labelControlAppCode);
			this.layoutControlApp.Controls.Add(this.labelControlAppInfo);
			this.layoutControlApp.Controls.Add(this.dayTimePickerAutomaticReportsUploadHour1);
			this.layoutControlApp.Controls.Add(this.dayTimePickerAutomaticReportsUploadHour0);
			this.layoutControlApp.Controls.Add(this.checkEditExUploadAutomaticReports);
			this.layoutControlApp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlApp.Location = new System.Drawing.Point(0, 0);
			this.layoutControlApp.Name = "layoutControlApp";
			this.layoutControlApp.Root = this.layoutControlGroupApp;
			this.layoutControlApp.Size = new System.Drawing.Size(626, 338);
			this.layoutControlApp.TabIndex = 0;
			this.layoutControlApp.Text = "layoutControl1";
			this.pictureBoxCrAppStoreBadge.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxCrAppStoreBadge.Location = new System.Drawing.Point(186, 84);
			this.pictureBoxCrAppStoreBadge.MaximumSize = new System.Drawing.Size(170, 55);
			this.pictureBoxCrAppStoreBadge.Name = "pictureBoxCrAppStoreBadge";
			this.pictureBoxCrAppStoreBadge.Size = new System.Drawing.Size(170, 55);
			this.pictureBoxCrAppStoreBadge.TabIndex = 13;
			this.pictureBoxCrAppStoreBadge.TabStop = false;
			this.pictureBoxCrAppStoreBadge.Click += new System.EventHandler(this.PictureBoxCrAppStoreBadge_Click);
			this.pictureBoxGooglePlayBadge.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxGooglePlayBadge.Location = new System.Drawing.Point(12, 84);
			this.pictureBoxGooglePlayBadge.MaximumSize = new System.Drawing.Size(170, 55);
			this.pictureBoxGooglePlayBadge.MinimumSize = new System.Drawing.Size(170, 55);
			this.pictureBoxGooglePlayBadge.Name = "pictureBoxGooglePlayBadge";
			this.pictureBoxGooglePlayBadge.Size = new System.Drawing.Size(170, 55);
			this.pictureBoxGooglePlayBadge.TabIndex = 12;
			this.pictureBoxGooglePlayBadge.TabStop = false;
			this.pictureBoxGooglePlayBadge.Click += new System.EventHandler(this.PictureBoxGooglePlayBadge_Click);
			this.labelControlRegerateAppCode.AllowHtmlString = true;
			this.labelControlRegerateAppCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlRegerateAppCode.Location = new System.Drawing.Point(12, 189);
			this.labelControlRegerateAppCode.Name = "labelControlRegerateAppCode";
			this.labelControlRegerateAppCode.Size = new System.Drawing.Size(602, 13);
			this.labelControlRegerateAppCode.StyleController = this.layoutControlApp;
			this.labelControlRegerateAppCode.TabIndex = 11;
			this.labelControlRegerateAppCode.Text = "￼";
			this.labelControlRegerateAppCode.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.LabelControlRegerateAppCode_HyperlinkClick);
			this.panelSeparator.Location = new System.Drawing.Point(12, 206);
			this.panelSeparator.Name = "panelSeparator";
			this.panelSeparator.Size = new System.Drawing.Size(602, 20);
			this.panelSeparator.TabIndex = 10;
			this.panelSeparator.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelSeparator_Paint);
			this.buttonExGenerateAppCode.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_PageWhiteLightning;
			this.buttonExGenerateAppCode.ImageToTextIndent = 10;
			this.buttonExGenerateAppCode.Location = new System.Drawing.Point(213, 163);
			this.buttonExGenerateAppCode.MaximumSize = new System.Drawing.Size(200, 0);
			this.buttonExGenerateAppCode.Name = "buttonExGenerateAppCode";
			this.buttonExGenerateAppCode.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonExGenerateAppCode.Size = new System.Drawing.Size(200, 22);
			this.buttonExGenerateAppCode.StyleController = this.layoutControlApp;
			this.buttonExGenerateAppCode.TabIndex = 9;
			this.buttonExGenerateAppCode.Click += new System.EventHandler(this.ButtonExGenerateAppCode_Click);
			this.labelControlAppCode.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControlAppCode.Appearance.Image = global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Copy;
			this.labelControlAppCode.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelControlAppCode.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this.labelControlAppCode.Location = new System.Drawing.Point(292, 42);
			this.labelControlAppCode.Name = "labelControlAppCode";
			this.labelControlAppCode.Size = new System.Drawing.Size(42, 25);
			this.labelControlAppCode.StyleController = this.layoutControlApp;
			this.labelControlAppCode.TabIndex = 8;
			this.labelControlAppCode.Text = "￼";
			this.labelControlAppCode.Click += new System.EventHandler(this.LabelControlAppCode_Click);
			this.labelControlAppInfo.AllowHtmlString = true;
			this.labelControlAppInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlAppInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
			this.labelControlAppInfo.Location = new System.Drawing.Point(12, 12);
			this.labelControlAppInfo.Name = "labelControlAppInfo";
			this.labelControlAppInfo.Size = new System.Drawing.Size(602, 13);
			this.labelControlAppInfo.StyleController = this.layoutControlApp;
			this.labelControlAppInfo.TabIndex = 7;
			this.labelControlAppInfo.Text = "￼";
			this.dayTimePickerAutomaticReportsUploadHour1.BackColor = System.Drawing.Color.White;
			this.dayTimePickerAutomaticReportsUploadHour1.DayOfWeekVisible = false;
			this.dayTimePickerAutomaticReportsUploadHour1.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.dayTimePickerAutomaticReportsUploadHour1.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
			this.dayTimePickerAutomaticReportsUploadHour1.Location = new System.Drawing.Point(280, 282);
			this.dayTimePickerAutomaticReportsUploadHour1.MaximumSize = new System.Drawing.Size(80, 0);
			this.dayTimePickerAutomaticReportsUploadHour1.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
			this.dayTimePickerAutomaticReportsUploadHour1.MinValue = new System.DateTime(0L);
			this.dayTimePickerAutomaticReportsUploadHour1.Name = "dayTimePickerAutomaticReportsUploadHour1";
			this.dayTimePickerAutomaticReportsUploadHour1.Size = new System.Drawing.Size(80, 20);
			this.dayTimePickerAutomaticReportsUploadHour1.TabIndex = 6;
			this.dayTimePickerAutomaticReportsUploadHour1.Value = new System.DateTime(0L);
			this.dayTimePickerAutomaticReportsUploadHour0.BackColor = System.Drawing.Color.White;
			this.dayTimePickerAutomaticReportsUploadHour0.DayOfWeekVisible = false;
			this.dayTimePickerAutomaticReportsUploadHour0.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.dayTimePickerAutomaticReportsUploadHour0.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
			this.dayTimePickerAutomaticReportsUploadHour0.Location = new System.Drawing.Point(280, 258);
			this.dayTimePickerAutomaticReportsUploadHour0.MaximumSize = new System.Drawing.Size(80, 0);
			this.dayTimePickerAutomaticReportsUploadHour0.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
			this.dayTimePickerAutomaticReportsUploadHour0.MinValue = new System.DateTime(0L);
			this.dayTimePickerAutomaticReportsUploadHour0.Name = "dayTimePickerAutomaticReportsUploadHour0";
			this.dayTimePickerAutomaticReportsUploadHour0.Size = new System.Drawing.Size(80, 20);
			this.dayTimePickerAutomaticReportsUploadHour0.TabIndex = 5;
			this.dayTimePickerAutomaticReportsUploadHour0.Value = new System.DateTime(0L);
			this.checkEditExUploadAutomaticReports.Location = new System.Drawing.Point(12, 230);
			this.checkEditExUploadAutomaticReports.Name = "checkEditExUploadAutomaticReports";
			this.checkEditExUploadAutomaticReports.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this.checkEditExUploadAutomaticReports.Properties.Caption = "￼";
			this.checkEditExUploadAutomaticReports.Size = new System.Drawing.Size(602, 19);
			this.checkEditExUploadAutomaticReports.StyleController = this.layoutControlApp;
			this.checkEditExUploadAutomaticReports.TabIndex = 4;
			this.checkEditExUploadAutomaticReports.Value = false;
			this.checkEditExUploadAutomaticReports.CheckedChanged += new System.EventHandler(this.CheckEditExUploadAutomaticReports_CheckedChanged);
			this.layoutControlGroupApp.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupApp.GroupBordersVisible = false;
			this.layoutControlGroupApp.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.emptySpaceItemAutomaticReports,
				this.layoutControlItemAppInfo,
				this.layoutControlItemAppCode,
				this.layoutControlItemGenerateAppCode,
				this.layoutControlItemSeparator,
				this.layoutControlItemRegerateAppCode,
				this.layoutControlItemUploadAutomaticReports,
				this.layoutControlItemAutomaticReportsUploadHour0,
				this.layoutControlItemAutomaticReportsUploadHour1,
				this.layoutControlGroupStores
			});
			this.layoutControlGroupApp.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupApp.Name = "layoutControlGroupApp";
			this.layoutControlGroupApp.Size = new System.Drawing.Size(626, 338);
			this.layoutControlGroupApp.TextVisible = false;
			this.emptySpaceItemAutomaticReports.AllowHotTrack = false;
			this.emptySpaceItemAutomaticReports.Location = new System.Drawing.Point(0, 294);
			this.emptySpaceItemAutomaticReports.MinSize = new System.Drawing.Size(104, 24);
			this.emptySpaceItemAutomaticReports.Name = "emptySpaceItemAutomaticReports";
			this.emptySpaceItemAutomaticReports.Size = new System.Drawing.Size(606, 24);
			this.emptySpaceItemAutomaticReports.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItemAutomaticReports.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemAppInfo.Control = this.labelControlAppInfo;
			this.layoutControlItemAppInfo.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemAppInfo.Name = "layoutControlItemAppInfo";
			this.layoutControlItemAppInfo.Size = new System.Drawing.Size(606, 17);
			this.layoutControlItemAppInfo.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemAppInfo.TextVisible = false;
			this.layoutControlItemAppCode.Control = this.labelControlAppCode;
			this.layoutControlItemAppCode.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemAppCode.Location = new System.Drawing.Point(0, 17);
			this.layoutControlItemAppCode.Name = "layoutControlItemAppCode";
			this.layoutControlItemAppCode.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 15);
			this.layoutControlItemAppCode.Size = new System.Drawing.Size(606, 55);
			this.layoutControlItemAppCode.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemAppCode.TextVisible = false;
			this.layoutControlItemGenerateAppCode.Control = this.buttonExGenerateAppCode;
			this.layoutControlItemGenerateAppCode.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemGenerateAppCode.Location = new System.Drawing.Point(0, 131);
			this.layoutControlItemGenerateAppCode.Name = "layoutControlItemGenerateAppCode";
			this.layoutControlItemGenerateAppCode.Size = new System.Drawing.Size(606, 46);
			this.layoutControlItemGenerateAppCode.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 20, 0);
			this.layoutControlItemGenerateAppCode.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemGenerateAppCode.TextVisible = false;
			this.layoutControlItemSeparator.Control = this.panelSeparator;
			this.layoutControlItemSeparator.Location = new System.Drawing.Point(0, 194);
			this.layoutControlItemSeparator.Name = "layoutControlItemSeparator";
			this.layoutControlItemSeparator.Size = new System.Drawing.Size(606, 24);
			this.layoutControlItemSeparator.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemSeparator.TextVisible = false;
			this.layoutControlItemRegerateAppCode.Control = this.labelControlRegerateAppCode;
			this.layoutControlItemRegerateAppCode.Location = new System.Drawing.Point(0, 177);
			this.layoutControlItemRegerateAppCode.Name = "layoutControlItemRegerateAppCode";
			this.layoutControlItemRegerateAppCode.Size = new System.Drawing.Size(606, 17);
			this.layoutControlItemRegerateAppCode.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemRegerateAppCode.TextVisible = false;
			this.layoutControlItemUploadAutomaticReports.Control = this.checkEditExUploadAutomaticReports;
			this.layoutControlItemUploadAutomaticReports.Location = new System.Drawing.Point(0, 218);
			this.layoutControlItemUploadAutomaticReports.Name = "layoutControlItemUploadAutomaticReports";
			this.layoutControlItemUploadAutomaticReports.Size = new System.Drawing.Size(606, 23);
			this.layoutControlItemUploadAutomaticReports.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemUploadAutomaticReports.TextVisible = false;
			this.layoutControlItemAutomaticReportsUploadHour0.Control = this.dayTimePickerAutomaticReportsUploadHour0;
			this.layoutControlItemAutomaticReportsUploadHour0.Location = new System.Drawing.Point(0, 241);
			this.layoutControlItemAutomaticReportsUploadHour0.Name = "layoutControlItemAutomaticReportsUploadHour0";
			this.layoutControlItemAutomaticReportsUploadHour0.Size = new System.Drawing.Size(606, 29);
			this.layoutControlItemAutomaticReportsUploadHour0.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 5, 0);
			this.layoutControlItemAutomaticReportsUploadHour0.TextSize = new System.Drawing.Size(235, 13);
			this.layoutControlItemAutomaticReportsUploadHour1.Control = this.dayTimePickerAutomaticReportsUploadHour1;
			this.layoutControlItemAutomaticReportsUploadHour1.Location = new System.Drawing.Point(0, 270);
			this.layoutControlItemAutomaticReportsUploadHour1.Name = "layoutControlItemAutomaticReportsUploadHour1";
			this.layoutControlItemAutomaticReportsUploadHour1.Size = new System.Drawing.Size(606, 24);
			this.layoutControlItemAutomaticReportsUploadHour1.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
			this.layoutControlItemAutomaticReportsUploadHour1.TextSize = new System.Drawing.Size(235, 13);
			this.layoutControlGroupStores.GroupBordersVisible = false;
			this.layoutControlGroupStores.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItemCrAppStoreBadge,
				this.layoutControlItemGooglePlayBadge
			});
			this.layoutControlGroupStores.Location = new System.Drawing.Point(0, 72);
			this.layoutControlGroupStores.Name = "layoutControlGroupStores";
			this.layoutControlGroupStores.Size = new System.Drawing.Size(606, 59);
			this.layoutControlItemCrAppStoreBadge.Control = this.pictureBoxCrAppStoreBadge;
			this.layoutControlItemCrAppStoreBadge.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.layoutControlItemCrAppStoreBadge.FillControlToClientArea = false;
			this.layoutControlItemCrAppStoreBadge.Location = new System.Drawing.Point(174, 0);
			this.layoutControlItemCrAppStoreBadge.MinSize = new System.Drawing.Size(24, 24);
			this.layoutControlItemCrAppStoreBadge.Name = "layoutControlItemCrAppStoreBadge";
			this.layoutControlItemCrAppStoreBadge.Size = new System.Drawing.Size(432, 59);
			this.layoutControlItemCrAppStoreBadge.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemCrAppStoreBadge.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemCrAppStoreBadge.TextVisible = false;
			this.layoutControlItemGooglePlayBadge.Control = this.pictureBoxGooglePlayBadge;
			this.layoutControlItemGooglePlayBadge.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.layoutControlItemGooglePlayBadge.FillControlToClientArea = false;
			this.layoutControlItemGooglePlayBadge.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemGooglePlayBadge.MinSize = new System.Drawing.Size(174, 59);
			this.layoutControlItemGooglePlayBadge.Name = "layoutControlItemGooglePlayBadge";
			this.layoutControlItemGooglePlayBadge.Size = new System.Drawing.Size(174, 59);
			this.layoutControlItemGooglePlayBadge.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemGooglePlayBadge.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemGooglePlayBadge.TextVisible = false;
			this.layoutControlItemMain.Control = this.tabExMain;
			this.layoutControlItemMain.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemMain.Name = "layoutControlItemMain";
			this.layoutControlItemMain.Size = new System.Drawing.Size(636, 370);
			this.layoutControlItemMain.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemMain.TextVisible = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.ClientSize = new System.Drawing.Size(864, 441);
			base.Location = new System.Drawing.Point(0, 0);
			base.Name = "ServiceSettings";
			((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
			this.layoutControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlButtons)).EndInit();
			this.layoutControlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabExMain)).EndInit();
			this.tabExMain.ResumeLayout(false);
			this.xtraTabPageManagement.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlManagement)).EndInit();
			this.layoutControlManagement.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupManagement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLastStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInstall)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartItopInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInstallInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUninstall)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUninstallInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAdministratorInfo)).EndInit();
			this.xtraTabPageImport.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlStandaloneTimeClock)).EndInit();
			this.layoutControlStandaloneTimeClock.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStandaloneTimeClock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStandaloneTimeClockImportHours)).EndInit();
			this.xtraTabPageStandaloneTimeClockServer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlStandaloneTimeClockServer)).EndInit();
			this.layoutControlStandaloneTimeClockServer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinEditSmackbioServerPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFKAttendServerPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditExStandaloneTimeClockServer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStandaloneTimeClockServer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStandaloneTimeClockServer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFKAttendServerPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSmackbioServerPort)).EndInit();
			this.xtraTabPageApp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlApp)).EndInit();
			this.layoutControlApp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCrAppStoreBadge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGooglePlayBadge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditExUploadAutomaticReports.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupApp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemAutomaticReports)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAppInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAppCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGenerateAppCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSeparator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegerateAppCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUploadAutomaticReports)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutomaticReportsUploadHour0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutomaticReportsUploadHour1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStores)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCrAppStoreBadge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGooglePlayBadge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMain)).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Display state of the mobile app tab; applied through CurrentAppMode.
		/// </summary>
		private enum AppMode
		{
			/// <summary>
			/// Shows the code, the store badges and the report options; only the generate button is
			/// hidden.
			/// </summary>
			Activated = 0,
			/// <summary>
			/// Set by the constructor and kept in demo mode. The tab is disabled and shows nothing.
			/// </summary>
			Disabled = 1,
			/// <summary>
			/// Any failed reply that is neither an invalid product key nor a web exception.
			/// </summary>
			Error = 2,
			InvalidProductKey = 3,
			/// <summary>
			/// Chosen when the reply reports a web exception. Its text asks the user to check
			/// internet access and try again.
			/// </summary>
			ConnectionError = 4,
			/// <summary>
			/// A successful reply with no code. The generate button is offered.
			/// </summary>
			Unactivated = 5
		}
	}
}

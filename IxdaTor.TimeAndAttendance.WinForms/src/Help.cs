/*
 * Wires bar items to help files and to the remote support executable, enabling each item only
 * while its file exists on disk. Each file path is registered once in HelpButtons together with
 * the items that depend on it. A FileSystemWatcher on that file re-evaluates those items when the
 * file is created, deleted or renamed. Clicking an item opens the FilePath stored in its Tag
 * through hh.exe, with the Windows Forms help viewer as the fallback. Standalone time clock
 * manuals are found by their TC_ name prefix, which is removed to form each item's caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using DevExpress.XtraBars;

using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

using C = IxdaTor.TimeAndAttendance.Core.Ws;
using CT = System.Globalization.CultureInfo;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public static class Help
	{
		/// <summary>
		/// Holds the most recently created watcher, since each new path registration assigns a new
		/// one here.
		/// </summary>
		private static FileSystemWatcher fileWatcher = null;
		/// <summary>
		/// Maps a file path to the bar items whose Enabled state follows that file's existence.
		/// Keys are matched case-insensitively when looked up.
		/// </summary>
		private static IDictionary<string, IList<BarItem>> HelpButtons = null;

		private static FilePath HelpDirectoryPath
		{
#pragma warning disable CS0618 // Type or member is obsolete
			get
			{
				return Dir.GetFullPathInAppFolder((FilePath)"Help");
			}
#pragma warning restore CS0618 // Type or member is obsolete
		}

		private static FilePath MainHelpFilePath
		{
			get
			{
				return (FilePath)Path.Combine(HelpDirectoryPath, "Help.chm");
			}
		}

		public static IEnumerable<FilePath> GetAvailableStandaloneTimeClockHelpFiles()
		{
			// The anchored pattern matches only names that start with TC_ and end in .chm, such as
			// TC_X100.chm, so Help.chm in the same folder is excluded.
			return FilePath.GetFilesOrEmpty(HelpDirectoryPath, @"^TC_.+\.chm$");
		}

		/// <summary>
		/// Each button's Tag holds the main help path, which Button_ItemClick reads to choose what
		/// to open. Calling this again with the same buttons attaches the click handler a second
		/// time.
		/// </summary>
		public static void InitializeHelp(IEnumerable<BarItem> buttons)
		{
			if (buttons == null)
			{
				throw new ArgumentNullException("buttons");
			}

			StartEnableOrDisableControlsDependingOnFileAvailability(MainHelpFilePath, buttons);

			foreach (var button in buttons)
			{
				button.Tag = MainHelpFilePath;
				button.ItemClick += Button_ItemClick;
			}
		}

		public static void InitializeRemoteSupport(IEnumerable<BarItem> buttons)
		{
			if (buttons == null)
			{
				throw new ArgumentNullException("buttons");
			}

			// The items become visible here but stay disabled while the remote support executable
			// is absent from the application folder.
			StartEnableOrDisableControlsDependingOnFileAvailability(RemoteSupport.RemoteSupportApplicationPath, buttons);

			foreach (var button in buttons)
			{
				button.Visibility = BarItemVisibility.Always;
			}
		}

		public static void InitializeStandaloneTimeClocksHelp(BarItem container)
		{
			if (container == null)
			{
				throw new ArgumentNullException("container");
			}

			BarItem barItem = null;
			IEnumerable<FilePath> availableStandaloneTimeClockHelpFiles = GetAvailableStandaloneTimeClockHelpFiles();

			// When no TC_ files exist, the container is disabled and no child items are created.
			container.Enabled = availableStandaloneTimeClockHelpFiles != null && availableStandaloneTimeClockHelpFiles.Any();

			if (container.Enabled)
			{
				foreach (var file in availableStandaloneTimeClockHelpFiles)
				{
					// Substring(3) drops the TC_ prefix, so TC_X100.chm gets the caption X100.
					var caption = file.FileNameWithoutExtension.Substring(3);
					// Items become submenu entries for a BarSubItem, or links in the drop-down of
					// a BarButtonItem, whose drop-down control is cast to PopupMenu.
					var barSubItem = container as BarSubItem;

					if (barSubItem != null)
					{
						barItem = new BarButtonItem(barSubItem.Manager, caption);

						barSubItem.AddItem(barItem);
					}
					else
					{
						var barButtonItem = container as BarButtonItem;

						if (barButtonItem != null)
						{
							barItem = new BarButtonItem(barButtonItem.Manager, caption);
							((PopupMenu)barButtonItem.DropDownControl).ItemLinks.Add(barItem);
						}
					}

					barItem.Glyph = Bitmap16x16.Reading;
					barItem.Tag = file;

					// Each manual is registered under its own path, so its item follows that
					// file's existence.
					StartEnableOrDisableControlsDependingOnFileAvailability(file, new[] { barItem });

					barItem.ItemClick += Button_ItemClick;
				}
			}
		}

		public static void InitializeStandaloneTimeClocksHelp(PopupMenu container, Image itemIcon)
		{
			if (container == null)
			{
				throw new ArgumentNullException("container");
			}

			// Clearing first lets repeated calls rebuild the menu without stacking duplicate
			// links.
			container.ClearLinks();

			foreach (var file in GetAvailableStandaloneTimeClockHelpFiles())
			{
				var fileNameNoEncoder = file.FileNameWithoutExtension.Substring(3);
				var itemCaption = string.Format(CT.InvariantCulture, Local.GetString("Manual {0}"), fileNameNoEncoder);
				var item = new BarButtonItem(container.Manager, itemCaption)
				{
					Glyph = itemIcon,
					Tag = file
				};

				container.AddItem(item);

				item.ItemClick += Button_ItemClick;
			}
		}

		/// <summary>
		/// Opens a specific page of the main help only for a non-demo database with no schedules
		/// and an existing help file. Any exception is swallowed.
		/// </summary>
		public static void TryShowQuickStartIfEmptyDatabase()
		{
			try
			{
				if (!C.SystemTable.Demo
					&& C.Session.Count<DbSchedule>() == 0
					&& File.Exists(MainHelpFilePath))
				{
					// The ms-its form makes hh.exe open one page inside the .chm instead of its
					// default start page.
					System.Diagnostics.Process.Start("hh.exe", string.Format(@"ms-its:{0}::/2_Guadeiniciorpido.htm", MainHelpFilePath));
				}
			}
			catch
			{
			}
		}

		private static void Button_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Every Initialize method stores a FilePath in Tag before attaching this handler,
			// which the cast depends on.
			ShowHelpFile((FilePath)e.Item.Tag);
		}

		private static void EnableOrDisableControls(IEnumerable<BarItem> buttons, bool enable)
		{
			foreach (var button in buttons)
			{
				button.Enabled = enable;
			}
		}

		private static void FileChanged(object sender, FileSystemEventArgs e)
		{
			foreach (var key in HelpButtons.Keys)
			{
				// A rename reports the new path in FullPath, so the old path is also checked, and
				// items for a file renamed away are re-evaluated too.
				if (key.EqualsIgnoreCase(e.FullPath) || (e is RenamedEventArgs && key.EqualsIgnoreCase(((RenamedEventArgs)e).OldFullPath)))
				{
					// Existence is rechecked instead of being inferred from the event type, so
					// renaming a file to the watched name enables its items again.
					EnableOrDisableControls(HelpButtons[key], Dir.FileExistsSafe(key));
				}
			}
		}

		private static void ShowHelpFile(FilePath filePath)
		{
			string filePathInTemp = null;

			// NOTE: en algunas ocasiones se ha reportado que el mostrado de la ayuda falla con un error de tipo "file or folder
			// not found", probablemente porque al ejecutar el programa desde un disco USB el directorio de ayuda de Windows no
			// puede localizar la ruta al archivo. Para poder mostrar la ayuda en este caso primero copiamos el archivo a la
			// carpeta temporal privada del usuario, que es donde siempre se puede acceder.
			if (FilePath.GetTempPath().PathRoot != filePath.PathRoot)
			{
				try
				{
					filePathInTemp = CustomPath.GetPathInPrivateTemporaryFolder(filePath.FileName);
					FileManagement.CopyFileNeeded(filePath, filePathInTemp);
				}
				catch
				{
				}
			}

			// Falls back to the original path when no copy was needed or the copy failed.
			var path = filePathInTemp ?? filePath;

			// If starting hh.exe does not succeed, the Windows Forms help viewer is tried next,
			// and a failure there is shown to the user.
			if (!Tryer.Try(() =>
				{
					System.Diagnostics.Process.Start("hh.exe", path);
				}))
			{
				Tryer.Try(() =>
					{
						System.Windows.Forms.Help.ShowHelp(null, path);
					},
					ex =>
					{
						MsgBox.Alert(null, ex);
					});
			}
		}

		private static void StartEnableOrDisableControlsDependingOnFileAvailability(FilePath filePath, IEnumerable<BarItem> buttons)
		{
			HelpButtons = HelpButtons ?? new Dictionary<string, IList<BarItem>>();

			// A case-insensitive search, so the same file written with different casing shares one
			// entry and one watcher.
			var key = HelpButtons.Keys.SingleOrDefault(o => o.EqualsIgnoreCase(filePath));

			if (key == null)
			{
				key = filePath;
				HelpButtons.Add(key, new List<BarItem>());

				// A watcher is created only when the folder exists. Otherwise the items are still
				// registered and set once below, but they do not update later.
				if (filePath.DirectoryExists == ErrorableBool.True)
				{
					try
					{
						fileWatcher = new FileSystemWatcher
						{
							NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite,
							Path = filePath.Directory,
							Filter = filePath.FileName,
							EnableRaisingEvents = true
						};

						fileWatcher.Created += FileChanged;
						fileWatcher.Deleted += FileChanged;
						fileWatcher.Renamed += FileChanged;
					}
					catch
					{
					}
				}
			}

			foreach (var button in buttons)
			{
				if (!HelpButtons[filePath].Contains(button))
				{
					HelpButtons[filePath].Add(button);
				}
			}

			// Only the buttons passed in are set here. Items registered earlier for the same path
			// keep their state until the watcher fires.
			EnableOrDisableControls(buttons, Dir.FileExistsSafe(filePath));
		}
	}
}

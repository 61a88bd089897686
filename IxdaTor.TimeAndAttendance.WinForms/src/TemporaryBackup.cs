using System.Diagnostics;
using System.IO;
using System.Linq;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Creates temporary backup
	/// </summary>
	public static class TemporaryBackup
	{
		/// <summary>
		/// Creates a backup, the limits are:
		/// 100 backups and 200 MB of total size;
		/// if more backups are present, it starts to delete more old backups
		/// </summary>
		public static void Backup(string filePath)
		{
			// An empty path is ignored silently, and so is any failure below, since a backup must
			// never interrupt the caller.
			if (filePath.IsNullOrWhiteSpace())
				return;

			string backupDirPath = CustomPath.GetPathInPrivateTemporaryFolder("Backup");
			try
			{
				if (!Dir.DirectoryExistsSafe(backupDirPath))
					Directory.CreateDirectory(backupDirPath);

				// Old backups are pruned before the new copy is written, so a new copy does not
				// count toward the limits.
				DeleteOldBackups(backupDirPath);

				// A timestamp prefix keeps repeated backups of the same file apart and lets them
				// sort by age.
				var copyFileName = $"{DateTimeValueConverter.DateTimeToLong(System.DateTime.Now)}_{Path.GetFileNameWithoutExtension(filePath)}.cab";
				var copyPath = Path.Combine(backupDirPath, copyFileName);

				var startInfo = new ProcessStartInfo("makecab.exe")
				{
					WindowStyle = ProcessWindowStyle.Hidden,
					Arguments = @""""+ filePath + @""" """ + copyPath + @"""",
				};

				using (var process = new Process())
				{
					process.StartInfo = startInfo;
					// makecab runs asynchronously and is not awaited, so the .cab may not exist
					// yet when this method returns.
					process.Start();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes old backups if files are more than 100 and if total file length is more than 200 MB
		/// </summary>
		private static void DeleteOldBackups(string directory)
		{
			bool conditionsAreTrue;
			do
			{
				// The directory is listed again on each pass so that the counts reflect the
				// deletion just made.
				var fileInfos = Directory.GetFiles(directory).Select(o => new FileInfo(o));

				var fileLength = fileInfos.Sum(o => o.Length);

				// This loops until there are fewer than 100 files and less than 200 MB
				// (209,715,200 bytes), deleting the oldest file by last write time each pass.
				conditionsAreTrue = fileInfos.Count() >= 100 || fileLength >= 200L * 1024 * 1024;
				if (conditionsAreTrue)
				{
					File.Delete(fileInfos.OrderBy(o => o.LastWriteTimeUtc).Select(o => o.FullName).First());
				}
			} while (conditionsAreTrue);
		}
	}
}

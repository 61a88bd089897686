using System;
using System.Reflection;
using Newtonsoft.Json;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Represents update information
	/// </summary>
	public class UpdateInfo
	{
		/// <summary>
		/// Gets the low priority minimum version
		/// </summary>
		[JsonProperty]
		public Version LowPriorityMinVersion { get; private set; }

		/// <summary>
		/// Gets the medium priority minimum version
		/// </summary>
		[JsonProperty]
		public Version MediumPriorityMinVersion { get; private set; }

		/// <summary>
		/// Gets the TimeStamp
		/// </summary>
		[JsonProperty]
		public DateTime TimeStamp { get; private set; }

		/// <summary>
		/// Gets the URL
		/// </summary>
		[JsonProperty]
		public Uri URL { get; private set; }

		/// <summary>
		/// Gets the version
		/// </summary>
		[JsonProperty]
		public Version Version { get; private set; }

		/// <summary>
		/// Gets the update information
		/// </summary>
		public static UpdateInfo GetUpdateInfo()
		{
			try
			{
				// Any download or parse failure gives null, so callers must treat null as "no
				// update info".
				return JsonConvert.DeserializeObject<UpdateInfo>(Networking.DownloadString(Servers.UpdateInfoURL.AbsoluteUri));
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Gets the <see cref="UpdateRequirement"/>
		/// </summary>
		public UpdateRequirement GetUpdateRequirements()
		{
			var ret = UpdateRequirement.None;

			var currentVersion = Assembly.GetExecutingAssembly().GetVersion();

			if (Runtime.IsDebug())
				currentVersion = new Version(2, 0, 1, 9);

			// Priority is only rated when a newer version exists, and each later check lowers it.
			// For example, with current 2.1, medium minimum 2.0, low minimum 2.2 and latest 2.3,
			// the result is MediumPriority.
			if (currentVersion < Version)
			{
				ret = UpdateRequirement.HighPriority;

				if (currentVersion >= MediumPriorityMinVersion)
					ret = UpdateRequirement.MediumPriority;

				if (currentVersion >= LowPriorityMinVersion)
					ret = UpdateRequirement.LowPriority;
			}

			return ret;
		}
	}
}

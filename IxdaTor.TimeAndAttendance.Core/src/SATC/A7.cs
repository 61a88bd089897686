/*
 * Adapts the full-featured base device to one model: it selects the old encryption method, reads
 * event files through the base class's static parser, and lists only log files whose names match a
 * fixed pattern.
 */
using System.Collections.Generic;

using CSScriptLibrary;

using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{	
	[ModelAttribute(Model.A7, "RC3")]
	public class A7: FKAttendFullFeaturedDevice, IFileEventsCollector
	{
		internal override EnumFKAttendFullFeaturedDeviceEncryptionMethod EncryptionMethod
		{
			get
			{
				return EnumFKAttendFullFeaturedDeviceEncryptionMethod.Old;
			}
		}
		
		public DeviceEvents GetEventsInFile(string path)
		{
			return FKAttendFullFeaturedDevice.GetEventsInFile(path);
		}
		
		public IEnumerable<FilePath> GetFiles(string path)
		{
			// Matches names made of AGLog_, exactly three digits and .txt.
			return FilePath.GetFilesOrEmpty(path, @"^AGLog_[\d]{3}\.txt$");
		}
		
		[Models(new Model[] { Model.A7 })]
		public override DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployees(DeviceEmployees employees)
		{
			return base.SetEmployees(employees);
		}
	}
}

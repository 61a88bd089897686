/*
 * Adapts the MD60 model to the shared FKAttendFullFeaturedDevice base and adds log-file import:
 * parsing is forwarded to the base class's static parser, file names are filtered by their own
 * pattern, and the old encryption method is selected.
 */
using System.Collections.Generic;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    [Model(Model.MD60, "STA3")]
    public class MD60 : FKAttendFullFeaturedDevice, IFileEventsCollector
    {
        #region Methods

        public new DeviceEvents GetEventsInFile(string path)
        {
            return FKAttendFullFeaturedDevice.GetEventsInFile(path);
        }

        public IEnumerable<FilePath> GetFiles(string path)
        {
            // Matches AGL_ followed by exactly three digits and an upper-case .TXT extension.
            return FilePath.GetFilesOrEmpty(path, @"^AGL_[\d]{3}\.TXT$");
        }

        [Models(new[] { Model.MD60 })]
        public override DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployees(DeviceEmployees employees)
        {
            return base.SetEmployees(employees);
        }

        #endregion

        internal override EnumFKAttendFullFeaturedDeviceEncryptionMethod EncryptionMethod
        {
            get
            {
                return EnumFKAttendFullFeaturedDeviceEncryptionMethod.Old;
            }
        }
    }
}

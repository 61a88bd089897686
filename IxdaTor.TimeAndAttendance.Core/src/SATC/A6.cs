/*
 * Declares the A6 device model as a full-featured device that uses the new encryption method,
 * reads punch events from log files whose names are three digits followed by _AGLog.txt, and hands
 * employee uploads straight to the base class.
 */
using System.Collections.Generic;
using IxdaTor.Util;
using DPUruNet;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    [Model(Model.A6, "A6")]
    public class A6 : FKAttendFullFeaturedDevice, IFileEventsCollector, IEmployeePictureIdentifier
    {
        internal override EnumFKAttendFullFeaturedDeviceEncryptionMethod EncryptionMethod
        {
            get
            {
                return EnumFKAttendFullFeaturedDeviceEncryptionMethod.New;
            }
        }
        public DeviceEvents GetEventsInFile(string path)
        {
            return FKAttendFullFeaturedDevice.GetEventsInFile(path);
        }

        public IEnumerable<FilePath> GetFiles(string path)
        {
            return FilePath.GetFilesOrEmpty(path, @"^[\d]{3}_AGLog\.txt$");
        }

        /// <summary>
        /// ModelInfo.EmployeeSharerCompatibleModels finds this Models attribute by reflection
        /// through the member name SetEmployees.
        /// </summary>
        [Models(new[] { Model.A6 })]
        public override DeviceOperationResult<IEnumerable<EmployeeDeviceOperationResultItem>> SetEmployees(DeviceEmployees employees)
        {
            return base.SetEmployees(employees);
        }
    }
}

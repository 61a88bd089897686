/*
 * Device model whose event files are parsed by FKAttendFullFeaturedDevice. GetFiles accepts only
 * names of three digits followed by _GLog.txt, such as 001_GLog.txt.
 */
using System.Collections.Generic;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    [Model(Model.A5, "RC4")]
    public class A5 : Device, IFileEventsCollector
    {
        public DeviceEvents GetEventsInFile(string path)
        {
            return FKAttendFullFeaturedDevice.GetEventsInFile(path);
        }

        public IEnumerable<FilePath> GetFiles(string path)
        {
            return FilePath.GetFilesOrEmpty(path, @"^[\d]{3}_GLog\.txt$");
        }

        /// <summary>
        /// No extra components are needed, so installation always reports success.
        /// </summary>
        public override bool InstallComponents()
        {
            return true;
        }
    }
}

/*
 * Lists the file paths under a given path and reads the device events stored in one file.
 */
#region

using System.Collections.Generic;
using IxdaTor.Util;

#endregion

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface IFileEventsCollector
    {
        DeviceEvents GetEventsInFile(string path);
        IEnumerable<FilePath> GetFiles(string path);
    }
}

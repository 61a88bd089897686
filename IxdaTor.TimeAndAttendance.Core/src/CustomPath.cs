using System.IO;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Folders of the program: the data folder beside it, and a temporary folder of its own.
    /// </summary>
    public static class CustomPath
    {
        public static FilePath DefaultDataDirectory => Dir.GetFullPathInAppFolder("Data");

        public static string GetPathInPrivateTemporaryFolder(string name)
        {
            return Path.Combine(Path.GetTempPath(), Product.ManufacturerId, Product.InternalName, name);
        }
    }
}

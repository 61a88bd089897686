using System;
using System.Diagnostics;

namespace IxdaTor.Util
{
    /// <summary>
    /// Registration of COM servers shipped with the application.
    /// </summary>
    public static class COM
    {
        /// <summary>
        /// True when the object can be created, that is, its class is registered.
        /// </summary>
        public static bool IsRegistered(Func<object> createCOMObject)
        {
            try
            {
                object value = createCOMObject();
                if (value != null && System.Runtime.InteropServices.Marshal.IsComObject(value))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(value);
                return value != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Registers each file silently with regsvr32, one after the other.
        /// </summary>
        public static void RegSvr32(params FilePath[] filePaths)
        {
            foreach (FilePath filePath in filePaths)
            {
                var startInfo = new ProcessStartInfo("regsvr32.exe", $"/s \"{filePath}\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                }
            }
        }
    }
}

/*
 * Builds two hardware-based identifiers once, in the static constructor. VolumeBasedId joins a
 * volume serial number with a CPU identifier, and BaseBoardBasedId joins the base board product
 * string with the same CPU identifier. The volume serial comes from WMI: either directly from the
 * system drive's logical disk or, when AlternateDRM in Config.ini is true, by walking WMI
 * associations from physical disks through partitions to logical disks. The CPU part comes from
 * running a small machine-code routine. Each part is read through Tryer.Try with a fixed fallback
 * string.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace IxdaTor.Util
{
    /// <summary>
    /// Hardware Fingerprint
    /// </summary>
    public static class HWFingerprint
    {
        #region -  Disk ID  -

        /// <summary>
        /// WMI lookups of the volume serial number for the drive that holds the system folder.
        /// </summary>
        private class DiskId
        {
            public static string GetDiskId()
            {
                return GetDiskId(GetFirstDriveLetter());
            }

            static string GetDiskId(string diskLetter)
            {
                // Reduces a root such as C:\ to C so that the WMI key below can append its own
                // colon. A bare letter passes through unchanged.
                if (!string.IsNullOrEmpty(diskLetter) && diskLetter.EndsWith(@":\", StringComparison.Ordinal))
                {
                    diskLetter = diskLetter.Substring(0, diskLetter.Length - 2);
                }

                string result;
                // Queries the single win32_logicaldisk instance keyed by device id and reads its
                // VolumeSerialNumber property as a string.
                using (var disk = new System.Management.ManagementObject("win32_logicaldisk.deviceid=\"" + diskLetter + ":\""))
                {
                    disk.Get();
                    result = disk["VolumeSerialNumber"].ToString();
                }
                return result;
            }
            
            static string GetFirstDriveLetter()
            {
                // The root of the system folder, such as C:\, is what both disk lookups receive as
                // the drive letter.
                string driveLetter = System.IO.Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));
                return driveLetter;
            }
            
            public static string GetAlternateDiskId()
            {
                return GetAlternativeDiskId(GetFirstDriveLetter());
            }
            
            public static string GetAlternativeDiskId(string diskLetter)
            {
                // Walks each physical disk, then its partitions, then the logical disks on those
                // partitions. It returns the serial of the first logical disk whose device id
                // starts with the same character as diskLetter. Only that first character is
                // compared, so C:\ and C select the same disk.
                var moSearcher = new System.Management.ManagementObjectSearcher("select * from Win32_DiskDrive");
                foreach (System.Management.ManagementObject wmi_HD in moSearcher.Get())
                {
                    var partitions = wmi_HD.Properties["DeviceId"].Value;
                    var moPSearcher = new System.Management.ManagementObjectSearcher(
                        $"associators of {{{wmi_HD.Path.RelativePath}}} where AssocClass = Win32_DiskDriveToDiskPartition");
                    foreach (System.Management.ManagementObject wmi_HD1 in moPSearcher.Get())
                    {
                        var moLDSearcher = new System.Management.ManagementObjectSearcher(
                            $"associators of {{{wmi_HD1.Path.RelativePath}}} where AssocClass = Win32_LogicalDiskToPartition");
                        foreach (System.Management.ManagementObject wmi_HD2 in moLDSearcher.Get())
                        {
                            if (wmi_HD2.Properties["DeviceId"].Value.ToString()[0] == diskLetter[0])
                            {
                                return Convert.ToString(wmi_HD2.Properties["VolumeSerialNumber"].Value);
                            }
                        }
                    }
                }
                // Returned when no logical disk matches the letter.
                return "DE315E";
            }
        }
        #endregion

        #region -  BaseBoard ID  -

        /// <summary>
        /// Reads the Product property of the first Win32_BaseBoard instance in root\CIMV2.
        /// </summary>
        private class BaseBoardId
        {
            public static string GetBaseBoardId()
            {
                using (var searcher = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard"))
                {
                    return (string)searcher.Get().Cast<System.Management.ManagementObject>().FirstOrDefault()["Product"];
                }
            }
        }
        #endregion

        #region -  CPU ID  -

        /// <summary>
        /// Obtains a CPU identifier by running machine code rather than querying WMI.
        /// </summary>
        private static class CPUId
        {
            const int PAGE_EXECUTE_READWRITE = 0x40;

            public static string GetCPUId()
            {
                byte[] cpuIdRaw = new byte[8];
                if (ExecuteCode(ref cpuIdRaw))
                {
                    // Prints bytes 4 to 7 first, then bytes 0 to 3, each read as an unsigned
                    // 32-bit value and written as eight upper-case hex digits, giving a
                    // 16-character string.
                    return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:X8}{1:X8}", BitConverter.ToUInt32(cpuIdRaw, 4), BitConverter.ToUInt32(cpuIdRaw, 0));
                }
                else
                {
                    return "ND";
                }
            }

            static bool ExecuteCode(ref byte[] result)
            {
                byte[] code;
                // A pointer size of 8 means a 64-bit process, which needs a different instruction
                // sequence from the 32-bit one below.
                if (IntPtr.Size == 8)
                {
                    byte[] bytes = { 
                                           0x53, // push rbx
                                           0x48, 
                                           0xc7, 0xc0, 0x01, 0x00, 0x00, 0x00, // mov  rax, 1
                                           0x0f, 0xa2, // cpuid
                                           0x41, 0x89, 0x00, 
                                           0x41, 0x89, 0x50, 0x04, 
                                           0x5b, 
                                           0xc3  // ret
                                       };
                    code = bytes;
                }
                else
                {
                    byte[] bytes = { 
                                           0x55, // push bp
                                           0x89, 0xE5, // mov  bp,sp
                                           0x57, // push di
                                           0x8B, 0x7D, 0x10, // mov  di,[bp+0x10]
                                           0x6A, 0x01, // push byte +0x1
                                           0x58, // pop  ax
                                           0x53, // push bx
                                           0x0F, 0xA2, // cpuid
                                           0x89, 0x07, // mov  [bx],ax
                                           0x89, 0x57, 0x04, // mov  [bx+0x4],dx
                                           0x5B, // pop  bx
                                           0x5F, // pop  di
                                           0x89, 0xEC, // mov  sp,bp
                                           0x5D, // pop  bp
                                           0xC2, 0x10, 0x00  // ret  0x10
                                       };
                    code = bytes;
                }
                IntPtr codeSize = new IntPtr(code.Length);
                int num;
                // Marks the code array's memory as readable, writable and executable so it can be
                // called; the literal 0x40 equals PAGE_EXECUTE_READWRITE above. On failure, the
                // last Win32 error is thrown as an exception.
                if (!NativeMethods.VirtualProtect(code, codeSize, 0x40, out num))
                {
                    Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                }
                
                // The result buffer's length, not the code length, is passed as the last argument.
                codeSize = new IntPtr(result.Length);

                // CallWindowProcW invokes the byte array as a function, with result as the buffer
                // that receives the output. A nonzero return counts as success.
                return NativeMethods.CallWindowProcW(code, IntPtr.Zero, 0, result, codeSize) != IntPtr.Zero;
            }
        }
        #endregion

        /// <summary>
        /// Both IDs are set once in the static constructor and do not change afterwards.
        /// </summary>
        public static string BaseBoardBasedId { get; }
        public static string VolumeBasedId { get; }

        static HWFingerprint()
        {
            // CPU_ID is the fallback when the CPU lookup fails. The same CPU part is appended to
            // both IDs.
            var cpuId = Tryer.Try(CPUId.GetCPUId, "CPU_ID");
            // Opens Config.ini, whose location comes from Dir.GetFullPathInAppFolder. AlternateDRM
            // is read with false passed as its default.
            var ini = new Ini($"{Dir.GetFullPathInAppFolder((FilePath)"Config.ini")}", "Config");
            string volumeSerialNumber;
            string baseboardSerialNumber;

            // Uses the direct logical-disk query unless AlternateDRM is set, in which case the
            // association walk is used. Both lookups fall back to VOLUME_SERIAL.
            if (!ini.Read("AlternateDRM", false))
            {
                volumeSerialNumber = Tryer.Try(DiskId.GetDiskId, "VOLUME_SERIAL");
            }
            else
            {
                volumeSerialNumber = Tryer.Try(DiskId.GetAlternateDiskId, "VOLUME_SERIAL");
            }

            baseboardSerialNumber = Tryer.Try(BaseBoardId.GetBaseBoardId, "BASE_BOARD_ID");
            // The hardware part comes first, followed by the 16 hex digits of the CPU part, or by
            // its fallback.
            VolumeBasedId = $"{volumeSerialNumber}{cpuId}";
            BaseBoardBasedId = $"{baseboardSerialNumber}{cpuId}";
        }

       
    }
}

namespace IxdaTor.TimeAndAttendance.WinForms
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IxdaTor.Util;

    public static class GACUtil
    {
        /// <summary>
        /// Enum describing possible results of uninstalling an assembly.
        /// </summary>
        internal enum UninstallStatus
        {
            /// <summary>
            /// Values of the pulDisposition result from IAssemblyCache.UninstallAssembly. The
            /// numbers must match the native values.
            /// </summary>
            None = 0,
            Uninstalled = 1,
            StillInUse = 2,
            AlreadyUninstalled = 3,
            DeletePending = 4,
            HasInstallReferences = 5,
            ReferenceNotFound = 6,
        };

        /// <summary>
        /// Enum describing action to be preformed by <see cref="IAssemblyCache.QueryAssemblyInfo" />.
        /// </summary>
        internal enum QueryAsmInfoFlag
        {
            /// <summary>
            /// Flag values passed straight to the native QueryAssemblyInfo.
            /// </summary>
            Validate = 1,
            GetSize = 2,
        }

        /// <summary>
        /// Interface for querying assemblies already installed into GAC.
        /// </summary>
        [ComImport]
        [Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        internal interface IAssemblyCache
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int UninstallAssembly(
                uint dwFlags,
                [MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName,
                [MarshalAs(UnmanagedType.LPArray)] FUSION_INSTALL_REFERENCE[] pRefData,
                out UninstallStatus pulDisposition);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            int QueryAssemblyInfo(
                QueryAsmInfoFlag dwFlags,
                [MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName,
                ref ASSEMBLY_INFO pAsmInfo);

            /// <summary>
            /// Placeholders that keep each later method at its COM vtable slot. Removing them or
            /// reordering the members would make InstallAssembly call the wrong native method.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Dummy1();

            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Dummy2();

            [MethodImpl(MethodImplOptions.PreserveSig)]
            int InstallAssembly(
                uint dwFlags,
                [MarshalAs(UnmanagedType.LPWStr)] string pszManifestFilePath,
                [MarshalAs(UnmanagedType.LPArray)] FUSION_INSTALL_REFERENCE[] pRefData);
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct ASSEMBLY_INFO
        {
            /// <summary>
            /// Field order and types must match the native layout. cbAssemblyInfo has to be set to
            /// this struct's marshalled size before the query.
            /// </summary>
            public int cbAssemblyInfo;
            public int assemblyFlags;
            public long assemblySizeInKB;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string currentAssemblyPath;
            /// <summary>
            /// Length in characters of the buffer passed in currentAssemblyPath.
            /// </summary>
            public int cchBuf;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct FUSION_INSTALL_REFERENCE
        {
            /// <summary>
            /// Sequential Unicode layout mirroring the native install reference. Every call here
            /// passes null instead of an array of these.
            /// </summary>
            public uint cbSize;
            public uint dwFlags;
            public Guid guidScheme;
            public string szIdentifier;
            public string szNonCannonicalData;
        }

        /// <summary>
        /// <para>Determinar si una ruta es local o remota.</para>
        /// <para>Una ruta Windows con un disco duro o disquetera es local, una ruta con esquema HTTP es remota,
        /// una ruta Windows con UNC será local si apunta a la propia máquina y será de lo contrario remota.
        /// No se pueden validar rutas de red mapeadas a discos.</para>
        /// </summary>
        /// <param name="path">Ruta.</param>
        /// <returns>
        /// True si la ruta es local, false si es remota,
        /// null si no se puede determinar su condición local o remota, por ejemplo un PATH de red mapeada.
        /// </returns>
        public static bool? IsLocalPath(string path)
        {
            try {
                // A non-UNC path is local unless the shell reports it as a network path.
                if (!NativeMethods.PathIsUNC(path)) {
                    return !NativeMethods.PathIsNetworkPath(path);
                }
                else {
                    // For a UNC path the host is resolved. The path is local if any of the host's
                    // addresses is loopback or belongs to this machine. A DNS failure or a path
                    // that can't be parsed lands in the catch and returns null.
                    var uri = new Uri(path);
                    var uriHostAddresses = Dns.GetHostAddresses(uri.Host);
                    var localHostAddresses = Dns.GetHostAddresses(Dns.GetHostName());

                    return uriHostAddresses.Any(o => IPAddress.IsLoopback(o) || localHostAddresses.Contains(o));
                }
            }
            catch {
                return null;
            }
        }

        /// <summary>
        /// <para>Install assemblies to the GAC.</para>
        /// <para>Return true if success, false otherwise.</para>
        /// <para>Do nothing and return true if it already exists in GAC, unless <code>forceEvenIfAlreadyInstalled</code> is true.</para>
        /// </summary>
        /// <param name="directory">Directory to locate assemblies.</param>
        /// <param name="searchPattern">String that must match with the file names of assemblies to be installed.</param>
        /// <param name="forceEvenIfAlreadyInstalled">Whether or not to re-install assembblies even when there is a matching version in the GAC.</param>
        public static bool TryInstall(string directory, string searchPattern, bool forceEvenIfAlreadyInstalled)
        {
            // Writing to the GAC needs administrator rights, so without them the method returns
            // false at once.
            if (!Windows.IsCurrentUserWindowsAdministrator())
                return false;

            bool result = true;
            try {
                string[] assemblies = Directory.GetFiles(directory, searchPattern);
                foreach (string assembly in assemblies) {
                    // Results are combined with AND, so one failed file makes the whole call false
                    // while the rest are still tried. A directory with no matching files returns
                    // true.
                    result &= TryInstall(assembly, forceEvenIfAlreadyInstalled);
                }
            }
            catch (Exception) {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Install an assembly to the GAC. Return true if success, false otherwise.
        /// Do nothing and return true if it already exists in GAC, unless <code>forceEvenIfAlreadyInstalled</code> is true.
        /// </summary>
        /// <param name="assemblyPath">Full path to assembly to be installed.</param>
        /// <param name="forceEvenIfAlreadyInstalled">Whether or not to re-install assembblies even when there is a matching version in the GAC.</param>
        public static bool TryInstall(string assemblyPath, bool forceEvenIfAlreadyInstalled)
        {
            if (!Windows.IsCurrentUserWindowsAdministrator())
                return false;

            // The GAC lookup uses the file name without its extension as the assembly name. For
            // example, C:\x\Foo.dll becomes Foo.
            string assemblyName = GetAssemblyName(assemblyPath);
            try {
                // An unknown state (null) counts as "not false" and skips the install, yet the
                // method still returns true.
                if (forceEvenIfAlreadyInstalled || IsAssemblyInstalled(assemblyName) == false) {
                    // A failing HRESULT becomes an exception, which the catch below turns into
                    // false.
                    Marshal.ThrowExceptionForHR(GetAssemblyCache().InstallAssembly(0, assemblyPath, null));
                }

                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Uninstall assemblies from the GAC. Return true if success, false otherwise.
        /// </summary>
        /// <param name="assemblyName">Assembly name without extension</param>
        public static bool TryUninstall(string assemblyName)
        {
            try {
                // The disposition is discarded. Only the HRESULT decides the result.
                Marshal.ThrowExceptionForHR(GetAssemblyCache().UninstallAssembly(0, assemblyName, null, out _));

                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        private static IAssemblyCache GetAssemblyCache()
        {
            Marshal.ThrowExceptionForHR(FusionNativeMethods.CreateAssemblyCache(out IAssemblyCache ptr, 0));

            return ptr;
        }

        private static ASSEMBLY_INFO GetAssemblyInfo(string assemblyName)
        {
            var ptr = GetAssemblyCache();

            ASSEMBLY_INFO info = new ASSEMBLY_INFO();

            // A 1024-character buffer, filled with NUL characters, is allocated for the native
            // side to write the assembly path into.
            info.cchBuf = 1024;
            info.currentAssemblyPath = new string('\0', info.cchBuf);
            info.cbAssemblyInfo = Marshal.SizeOf(info);

            Marshal.ThrowExceptionForHR(ptr.QueryAssemblyInfo(QueryAsmInfoFlag.Validate, assemblyName, ref info));

            return info;
        }

        private static string GetAssemblyName(string assemblyPath)
        {
            return Path.GetFileNameWithoutExtension(assemblyPath);
        }

        private static bool? IsAssemblyInstalled(string assemblyName)
        {
            bool? result = null;
            try {
                // A missing assembly is reported as false. Any other exception is swallowed and
                // leaves the result null, which means unknown.
                result = GetAssemblyInfo(assemblyName).cchBuf != 0; // This rarely throws FileNotFoundException
            }
            catch (FileNotFoundException) {
                result = false;
            }
            catch {
            }

            return result;
        }

        /// <summary>
        /// The fusion entry point that hands out the GAC; its interface is declared above, so the
        /// import stands beside it.
        /// </summary>
        private static class FusionNativeMethods
        {
            [DllImport("fusion.dll")]
            internal static extern int CreateAssemblyCache(out IAssemblyCache ppAsmCache, int reserved);
        }
    }
}

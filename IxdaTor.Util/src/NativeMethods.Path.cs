/*
 * Windows shell path checks imported from shlwapi.dll; strings are marshalled as UTF-16 and the
 * native BOOL result as a .NET bool.
 */
using System.Runtime.InteropServices;

namespace IxdaTor.Util
{
    public static partial class NativeMethods
    {
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool PathIsNetworkPath(string pszPath);

        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool PathIsUNC(string pszPath);
    }
}

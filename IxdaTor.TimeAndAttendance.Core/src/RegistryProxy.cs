/*
 * Wraps a registry root and a base path, so callers name values by a short relative sub key. Each
 * operation opens the key, acts and closes it again, so no handle is held between calls. Reads and
 * deletes allow missing keys, deletes also allow missing values, and writes create the key path as
 * needed.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.Win32;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Reads and writes values below one registry path. Sub key names are relative to BasePath
    /// (either separator may be used); an empty sub key means BasePath itself. Reading a missing
    /// key or value gives the default.
    /// </summary>
    public class RegistryProxy
    {
        private readonly RegistryKey Root;

        public RegistryProxy(RegistryKey root, string basePath)
        {
            Root = root ?? throw new ArgumentNullException(nameof(root));
            BasePath = Normalize(basePath);
        }

        public string BasePath { get; }

        public static RegistryProxy GetSoftwareRegistryProxy(RegistryKey root, params string[] path)
        {
            // For example, root HKCU with path "M", "P" gives the base path Software\M\P.
            return new RegistryProxy(root, string.Join("\\", new[] { "Software" }.Concat(path)));
        }

        public void Delete(string valueName) => Delete(string.Empty, valueName);

        public void Delete(string subKey, string valueName)
        {
            // The key is opened writable. A missing key gives null and nothing happens, and a
            // missing value is ignored because throwOnMissingValue is false.
            using (var key = Root.OpenSubKey(GetPath(subKey), true))
                key?.DeleteValue(valueName, false);
        }

        public void DeleteSubKeyTree(string subKey)
        {
            // Passing false makes a missing sub key a no-op instead of an error.
            Root.DeleteSubKeyTree(GetPath(subKey), false);
        }

        public string[] GetSubKeyNames(string subKey)
        {
            using (var key = Root.OpenSubKey(GetPath(subKey)))
                return key?.GetSubKeyNames() ?? new string[0];
        }

        public string[] GetValueNames(string subKey)
        {
            using (var key = Root.OpenSubKey(GetPath(subKey)))
                return key?.GetValueNames() ?? new string[0];
        }

        public TResult Read<TResult>(string subKey, string valueName, TResult @default = default(TResult))
        {
            object value;

            using (var key = Root.OpenSubKey(GetPath(subKey)))
                value = key?.GetValue(valueName);

            if (value == null)
                return @default;

            // A stored value that already has the requested type is returned as is. Otherwise, for
            // example a string "5" read as int, a conversion with the invariant culture is tried,
            // with @default passed as the fallback.
            if (value is TResult result)
                return result;

            return Tryer.Try(() => (TResult)Convert.ChangeType(value, typeof(TResult), CultureInfo.InvariantCulture), @default);
        }

        public string ReadString(string valueName) => Read<string>(string.Empty, valueName);

        public string ReadString(string subKey, string valueName) => Read<string>(subKey, valueName);

        public void Write<T>(string valueName, T value) => Write(string.Empty, valueName, value);

        /// <summary>
        /// Integers are stored as numbers and everything else as text; null removes the value.
        /// </summary>
        public void Write<T>(string subKey, string valueName, T value)
        {
            if (value == null)
            {
                Delete(subKey, valueName);
                return;
            }

            using (var key = Root.CreateSubKey(GetPath(subKey)))
            {
                // Other types are stored as invariant text, for example true becomes "True" and
                // 1.5 becomes "1.5", which Read can convert back.
                if (value is int || value is long || value is string || value is string[] || value is byte[])
                    key.SetValue(valueName, value);
                else
                    key.SetValue(valueName, Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Slashes become backslashes and outer separators are dropped, so "/ProductKeys/" and
        /// "ProductKeys" name the same key.
        /// </summary>
        private static string Normalize(string path) => (path ?? string.Empty).Replace('/', '\\').Trim('\\');

        private string GetPath(string subKey)
        {
            subKey = Normalize(subKey);
            // With base Software\M\P, the sub key "Keys" gives Software\M\P\Keys, and an empty or
            // null sub key gives the base path itself.
            return subKey.Length == 0 ? BasePath : BasePath + "\\" + subKey;
        }
    }
}

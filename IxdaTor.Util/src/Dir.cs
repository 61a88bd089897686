using System;
using System.IO;
using System.Linq;

namespace IxdaTor.Util
{
    /// <summary>
    /// Paths relative to the application folder and checks that never throw.
    /// </summary>
    public static class Dir
    {
        public static bool DirectoryExistsSafe(string path)
        {
            return ((FilePath)path)?.DirectoryExists == ErrorableBool.True;
        }

        public static bool FileExistsSafe(string path)
        {
            return ((FilePath)path)?.FileExists == ErrorableBool.True;
        }

        /// <summary>
        /// Folder of the running application, without a trailing separator.
        /// </summary>
        public static string GetAppDir()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// Returns the path with the letter case the file system holds for each existing part; the
        /// parts that do not exist are kept as given.
        /// </summary>
        public static string GetCaseSensitivePath(string path)
        {
            if (path.IsNullOrWhiteSpace())
                return path;

            return Tryer.Try(() =>
            {
                string fullPath = Path.GetFullPath(path);
                string root = Path.GetPathRoot(fullPath);
                string value = root.Length > 1 && root[1] == ':' ? root.ToUpperInvariant() : root;
                bool exists = true;

                foreach (string part in fullPath.Substring(root.Length).Split(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string match = null;
                    if (exists && Directory.Exists(value))
                        match = Directory.EnumerateFileSystemEntries(value)
                            .Select(Path.GetFileName)
                            .FirstOrDefault(o => string.Equals(o, part, StringComparison.Ordinal))
                            ?? Directory.EnumerateFileSystemEntries(value)
                            .Select(Path.GetFileName)
                            .FirstOrDefault(o => string.Equals(o, part, StringComparison.OrdinalIgnoreCase));
                    exists = match != null;
                    value = Path.Combine(value, match ?? part);
                }

                return value;
            }, path);
        }

        public static FilePath GetFullPathInAppFolder(params string[] paths)
        {
            return FilePath.Combine(new[] { GetAppDir() }.Concat(paths).ToArray());
        }

        /// <summary>
        /// Path of <paramref name="path"/> relative to <paramref name="basePath"/> when it lies
        /// inside it; any other path is returned unchanged.
        /// </summary>
        public static string ToRelativePath(string basePath, string path)
        {
            if (basePath.IsNullOrWhiteSpace() || path.IsNullOrWhiteSpace())
                return path;

            string folder = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);

            if (fullPath.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
                return fullPath.Substring(folder.Length);

            return path;
        }
    }
}

/*
 * Wraps a path string in a FilePath that is created through ToFilePath or the explicit string cast
 * and converted back to a string implicitly, so instances can be passed straight to System.IO
 * calls. Path pieces come from System.IO.Path. Existence checks go through Tryer.Try, which
 * reports ErrorableBool.Error as the fallback when the check fails. Conversions in both directions
 * map null to null, and the combining and parent-directory members return new instances instead of
 * changing this one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace IxdaTor.Util
{

    [System.Diagnostics.DebuggerDisplay("{Path}")]
    public class FilePath
    {
        #region -  Properties -

        public ErrorableBool DirectoryExists
        {
            get
            {
                return Tryer.Try(
                    () => System.IO.Directory.Exists(Path) ? ErrorableBool.True : ErrorableBool.False, ErrorableBool.Error);
            }
        }

        public FilePath Directory
        {
            get
            {
                // Returns null for a root path, because GetDirectoryName yields null there and the
                // cast keeps null.
                return (FilePath)System.IO.Path.GetDirectoryName(Path);
            }
        }

        public ErrorableBool Exists
        {
            get
            {
                // A file check that gives False or Error falls through to the directory check.
                // Exists is therefore True for either a file or a directory, and Error remains
                // only if the directory check also fails.
                ErrorableBool value = FileExists;
                return value != ErrorableBool.True ? DirectoryExists : value;
            }
        }

        public string Extension
        {
            get
            {
                return System.IO.Path.GetExtension(Path);
            }
        }

        public ErrorableBool FileExists
        {
            get
            {
                return Tryer.Try(() => System.IO.File.Exists(Path) ? ErrorableBool.True : ErrorableBool.False, ErrorableBool.Error);
            }
        }

        public string FileName
        {
            get
            {
                return System.IO.Path.GetFileName(Path);
            }
        }

        public string FileNameWithoutExtension
        {
            get
            {
                return System.IO.Path.GetFileNameWithoutExtension(Path);
            }
        }

        public string PathRoot
        {
            get
            {
                return System.IO.Path.GetPathRoot(Path);
            }
        }

        /// <summary>
        /// Set only by ToFilePath's object initializer. The private setter keeps an instance's path
        /// fixed after creation.
        /// </summary>
        private string Path { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so instances come only from ToFilePath and the conversions that call it.
        /// </summary>
        private FilePath()
        {
        }

        #endregion

        #region -  Methods -

        public static FilePath Combine(params string[] paths)
        {
            // Path.Combine drops every segment before the last rooted one, so combining with an
            // absolute path yields that absolute path.
            return (FilePath)System.IO.Path.Combine(paths);
        }

        public static FilePath Combine(params FilePath[] paths)
        {
            return (FilePath)System.IO.Path.Combine(paths.Select(o => (string)o).ToArray());
        }

        public static explicit operator FilePath(string path)
        {
            return ToFilePath(path);
        }

        public static IEnumerable<FilePath> GetFilesOrEmpty(string path)
        {
            IEnumerable<FilePath> value = Enumerable.Empty<FilePath>();
            
            // Lists files only when the directory check answers True. A missing directory or a
            // failed check yields an empty sequence instead of an exception.
            if (((FilePath)path).DirectoryExists == ErrorableBool.True)
            {
                // When the lambda runs, Directory.GetFiles executes at once. The conversion to
                // FilePath and the ordering by file name wait until the result is enumerated.
                value = Tryer.Try
                    (() => System.IO.Directory.GetFiles(path).Select(o => (FilePath)o).OrderBy(o => o.FileName), value);
            }
            
            return value;
        }

        public static IEnumerable<FilePath> GetFilesOrEmpty(string path, string regexPattern)
        {
            // The pattern is matched case-insensitively against the file name only and is not
            // anchored. For example, log also matches catalog.txt unless ^ and $ are used.
            return GetFilesOrEmpty(path).Where(o => Regex.IsMatch(o.FileName, regexPattern, RegexOptions.IgnoreCase));
        }

        public static FilePath GetTempPath()
        {
            return (FilePath)System.IO.Path.GetTempPath();
        }

        public static implicit operator string(FilePath filePath)
        {
            // A null FilePath converts to a null string instead of throwing.
            return filePath?.Path;
        }

        public FilePath Append(params string[] filePaths)
        {
            // Folds left: each segment is combined onto the result so far, so Append("a", "b")
            // equals Append("a").Append("b").
            FilePath value = this;
            
            foreach (string filePath in filePaths)
            {
                value = value.Append(filePath);
            }

            return value;
        }

        public FilePath Append(string filePath)
        {
            return Append((FilePath)filePath);
        }

        public FilePath Append(FilePath filePath)
        {
            // Resolves to the string overload of Combine through the implicit conversion. A rooted
            // argument replaces this path entirely.
            return Combine(Path, filePath);
        }

        public FilePath GetDirectoryName(int levelsUp)
        {
            // Applies GetDirectoryName levelsUp times, so a\b\c.txt with 2 gives a. A value of
            // zero returns an instance with the same path. Climbing past the root of a rooted path
            // produces null.
            string value = Path;

            for (int i = 0; i < levelsUp; i++)
            {
                value = System.IO.Path.GetDirectoryName(value);
            }

            return (FilePath)value;
        }
        
        public bool HasExtension(string extension)
        {
            if (extension == null)
            {
                throw new ArgumentNullException(nameof(extension));
            }

            // Accepts the extension with or without its dot and ignores surrounding spaces, so "
            // txt", ".txt" and "txt" all become .txt before the comparison.
            extension = extension.Trim();

            if (!extension.StartsWith('.'))
            {
                extension = '.' + extension;
            }

            // GetExtension returns only the last extension, so a.tar.gz is compared as .gz.
            return System.IO.Path.GetExtension(Path).EqualsIgnoreCase(extension);
        }

        public bool SetFileAttributes(System.IO.FileAttributes fileAttributes)
        {
            try
            {
                // Passes this through the implicit string conversion. Any failure, including a
                // missing file, is reported as false instead of being thrown.
                System.IO.File.SetAttributes(this, fileAttributes);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override string ToString()
        {
            return Path;
        }

        public static FilePath ToFilePath(string path)
        {
            if (path == null)
            {
                return null;
            }
            
            return new FilePath{ Path = path };
        }

        #endregion

        #region -  Functions -

        public bool IsValid
        {
            get
            {
                // Empty or whitespace paths count as invalid without trying FileInfo.
                if (Path.IsNullOrWhiteSpace())
                {
                    return false;
                }

                try
                {
                    // Constructing FileInfo checks the path syntax without touching the disk. Only
                    // the three exception types below mean invalid; any other exception
                    // propagates.
                    new FileInfo(Path);
                    return true;
                }
                catch (ArgumentException) { }
                catch (PathTooLongException) { }
                catch (NotSupportedException) { }

                return false;
            }
        }

        #endregion
    }
}

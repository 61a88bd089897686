// Stand-in support shared by the fingerprint-reader stand-ins (source linked into each of them): the fingers laid on
// a reader are image files (png, bmp, jpg, gif, tif) in <IXDATOR_DEVICES_DIR>/<reader>/, taken in name order, each
// once per run. The file name tells whose finger it is: "ana_1.png", "ana_2.png" and "ana-3.bmp" are all the finger
// "ana" (a trailing _n or -n is dropped), so enrolling from some of them and identifying with another one matches.
// The reader is attached when the folder exists.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace StandIn.Devices
{
    internal class FingerCapture
    {
        public string Path;
        public string Finger;

        public Bitmap LoadImage()
        {
            using (var image = Image.FromFile(Path))
                return new Bitmap(image);
        }
    }

    internal static class FingerCaptures
    {
        private static readonly HashSet<string> Taken = new HashSet<string>(StringComparer.Ordinal);
        private static readonly string[] Extensions = { ".png", ".bmp", ".jpg", ".jpeg", ".gif", ".tif", ".tiff" };

        public static string Folder(string reader)
        {
            var dir = Environment.GetEnvironmentVariable("IXDATOR_DEVICES_DIR");
            return string.IsNullOrEmpty(dir) ? null : System.IO.Path.Combine(dir, reader);
        }

        public static bool IsAttached(string reader) => Folder(reader) is string folder && Directory.Exists(folder);

        /// <summary>The next image not yet laid on the reader, or null.</summary>
        public static FingerCapture Take(string reader)
        {
            if (!IsAttached(reader))
                return null;
            lock (Taken)
            {
                var path = Directory.GetFiles(Folder(reader))
                    .Where(o => Extensions.Contains(System.IO.Path.GetExtension(o).ToLowerInvariant()))
                    .OrderBy(o => o, StringComparer.Ordinal)
                    .FirstOrDefault(o => !Taken.Contains(o));
                if (path == null)
                    return null;
                Taken.Add(path);
                return new FingerCapture { Path = path, Finger = FingerOf(path) };
            }
        }

        public static string FingerOf(string path)
            => Regex.Replace(System.IO.Path.GetFileNameWithoutExtension(path), @"[_-]\d+$", string.Empty).ToLowerInvariant();
    }
}

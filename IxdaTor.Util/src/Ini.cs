using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace IxdaTor.Util
{
    /// <summary>
    /// Reads and writes the keys of one section of an INI file. Section and key names ignore case;
    /// a missing file or key gives the default value.
    /// </summary>
    public class Ini
    {
        public Ini(string path, string section)
        {
            Path = path;
            Section = section;
        }

        private string Path { get; }

        private string Section { get; }

        public void Delete(string key)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, key);
            if (index < 0)
                return;
            lines.RemoveAt(index);
            File.WriteAllLines(Path, lines, Encoding.UTF8);
        }

        /// <summary>
        /// The value of the key converted to <typeparamref name="T"/>; the default value when the
        /// key is missing or cannot be converted. Booleans are read from "1", "true" or "yes" and
        /// "0", "false" or "no".
        /// </summary>
        public T Read<T>(string key, T defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, key);
            if (index < 0)
                return defaultValue;
            string line = lines[index];
            string value = line.Substring(line.IndexOf('=') + 1).Trim();

            if (typeof(T) == typeof(bool))
            {
                switch (value.ToLowerInvariant())
                {
                    case "1":
                    case "true":
                    case "yes":
                        return (T)(object)true;
                    case "0":
                    case "false":
                    case "no":
                        return (T)(object)false;
                    default:
                        return defaultValue;
                }
            }

            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Sets the key, adding the file, the section and the key when they are missing. Booleans
        /// are written as 1 or 0; null removes the key, so that it reads back as the default.
        /// </summary>
        public void Write<T>(string key, T value)
        {
            if (value == null)
            {
                Delete(key);
                return;
            }

            List<string> lines = ReadLines();
            int index = FindKey(lines, key);
            string line = key + "=" + (value is bool b ? (b ? "1" : "0") : Convert.ToString(value, CultureInfo.InvariantCulture));

            if (index >= 0)
            {
                lines[index] = line;
            }
            else
            {
                int sectionIndex = lines.FindIndex(IsThisSection);
                if (sectionIndex < 0)
                {
                    lines.Add("[" + Section + "]");
                    lines.Add(line);
                }
                else
                {
                    int end = sectionIndex + 1;
                    while (end < lines.Count && !IsSection(lines[end]))
                        end++;
                    while (end > sectionIndex + 1 && lines[end - 1].Trim().Length == 0)
                        end--;
                    lines.Insert(end, line);
                }
            }

            File.WriteAllLines(Path, lines, Encoding.UTF8);
        }

        private static bool IsSection(string line)
        {
            string trimmed = line.Trim();
            return trimmed.StartsWith("[", StringComparison.Ordinal) && trimmed.EndsWith("]", StringComparison.Ordinal);
        }

        private int FindKey(List<string> lines, string key)
        {
            int sectionIndex = lines.FindIndex(IsThisSection);
            if (sectionIndex < 0)
                return -1;

            for (int i = sectionIndex + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                string line = lines[i].Trim();
                int equals = line.IndexOf('=');
                if (equals > 0 && !line.StartsWith(";", StringComparison.Ordinal) && line.Substring(0, equals).Trim().EqualsIgnoreCase(key))
                    return i;
            }
            return -1;
        }

        private bool IsThisSection(string line)
        {
            return IsSection(line) && line.Trim().Trim('[', ']').Trim().EqualsIgnoreCase(Section);
        }

        private List<string> ReadLines()
        {
            return File.Exists(Path) ? File.ReadAllLines(Path).ToList() : new List<string>();
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace IxdaTor.Util
{
    public static class FileOperations
    {
        /// <summary>
        /// Puts the UTF-8 byte order mark at the start of the file unless it is already there.
        /// </summary>
        public static void AddBOMToUTF8File(FilePath filePath)
        {
            byte[] bom = Encoding.UTF8.GetPreamble();
            byte[] content = File.ReadAllBytes(filePath);

            if (content.Take(bom.Length).SequenceEqual(bom))
                return;

            File.WriteAllBytes(filePath, bom.Concat(content).ToArray());
        }

        /// <summary>
        /// Waits until the file can be opened exclusively, or for at most ten seconds. A missing
        /// file returns at once.
        /// </summary>
        public static void WaitForClose(string path)
        {
            DateTime limit = DateTime.Now.AddSeconds(10);

            while (File.Exists(path) && DateTime.Now < limit)
            {
                try
                {
                    using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        return;
                }
                catch (IOException)
                {
                    Thread.Sleep(100);
                }
                catch (UnauthorizedAccessException)
                {
                    return;
                }
            }
        }
    }
}

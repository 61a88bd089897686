/*
 * Copies a file only when the destination is missing, or when it differs from the source in length
 * or last-write time. In that case the destination is overwritten.
 */
using System.IO;

namespace IxdaTor.Util
{
    public class FileManagement
    {
        public static void CopyFileNeeded(string sourceFile, string destinationFile)
        {
            bool doCopyFile;
            if (File.Exists(destinationFile))
            {
                FileInfo sf = new FileInfo(sourceFile);
                FileInfo df = new FileInfo(destinationFile);
                // Timestamps are compared for exact equality, so any difference, even a later
                // destination, triggers a copy.
                doCopyFile =
                    sf.Length != df.Length ||
                    sf.LastWriteTime != df.LastWriteTime;
            }
            else
            {
                doCopyFile = true;
            }
            if (doCopyFile)
            {
                File.Copy(sourceFile, destinationFile, true);
            }
        }
    }
}

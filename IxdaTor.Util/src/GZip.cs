using System.IO;
using System.IO.Compression;

namespace IxdaTor.Util
{
    public static class GZip
    {
        /// <summary>
        /// Decompresses GZip data. With <paramref name="passThroughIfNotGZipped"/> data without the
        /// GZip header is returned as it is.
        /// </summary>
        public static byte[] Extract(byte[] data, bool passThroughIfNotGZipped = false)
        {
            if (passThroughIfNotGZipped && (data == null || data.Length < 2 || data[0] != 0x1F || data[1] != 0x8B))
                return data;

            using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                input.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}

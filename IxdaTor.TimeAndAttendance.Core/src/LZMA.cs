/*
 * Compresses the rest of an input stream into a single .lzma blob. The encoder writes into a
 * memory buffer, and the header goes to the output before the buffered data, so the whole
 * compressed result is held in memory at once.
 */
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// LZMA compression (SharpCompress encoder) in the classic .lzma layout: the 5 property bytes,
    /// the uncompressed length as 8 little-endian bytes, then the compressed data.
    /// </summary>
    public static class LZMA
    {
        public static void Compress(Stream input, Stream output, LzmaSpeed speed, DictionarySize dictionarySize, Action<double> progress)
        {
            if (input == null)
                throw new ArgumentNullException(nameof(input));
            if (output == null)
                throw new ArgumentNullException(nameof(output));

            // Only the bytes from the current position onward are counted and compressed, and
            // reading Length needs a seekable input.
            var length = input.Length - input.Position;

            using (var compressed = new MemoryStream())
            {
                byte[] properties;

                // The encoder is disposed before the buffer is read, so all compressed bytes have
                // been flushed into it.
                using (var lzmaStream = new LzmaStream(new LzmaEncoderProperties(false, (int)dictionarySize, (int)speed), false, compressed))
                {
                    properties = lzmaStream.Properties;
                    input.CopyTo(lzmaStream);
                }

                output.Write(properties, 0, properties.Length);
                output.Write(BitConverter.GetBytes(length), 0, 8);
                var data = compressed.ToArray();
                output.Write(data, 0, data.Length);
            }

            // Progress is reported only once, as 1.0, after all output is written.
            progress?.Invoke(1d);
        }
    }
}

/*
 * Extracts a bit field from a 32-bit integer, counting bit positions from the most significant
 * bit.
 */
using System;
using System.Collections;

namespace IxdaTor.Util
{
    public abstract class LowLevel
    {
        #region Get Methods

        public static int ExtractBits(int source, int start, int length)
        {
            if (!BitConverter.IsLittleEndian)
            {
                // The BitArray index arithmetic below assumes little-endian byte order from
                // BitConverter.
                throw new InvalidOperationException();
            }

            int resultDec = 0;

            BitArray b = new BitArray(BitConverter.GetBytes(source));

            for (int i = 0; i < length; i++)
            {
                // Maps start 0 to bit 31. With start 0 and length 4, 0xF0000000 reads bits 31 to
                // 28 and returns 15. If start + length exceeds 32, the index goes negative and
                // BitArray rejects it.
                int index = (32 - start) - i - 1;

                resultDec = resultDec | (Convert.ToInt32(b[index]) << (length - (i + 1)));
            }

            return resultDec;
        }

        #endregion
    }
}

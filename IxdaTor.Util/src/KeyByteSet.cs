/*
 * Immutable record of a key byte number and three byte values.
 */
namespace IxdaTor.Util
{
    public class KeyByteSet
    {
        public int KeyByteNo { get; }
        public byte KeyByteA { get; }
        public byte KeyByteB { get; }
        public byte KeyByteC { get; }

        /// <summary>
        /// The int arguments are narrowed with a byte cast. In an unchecked context only the low
        /// eight bits survive, so 300 becomes 44.
        /// </summary>
        public KeyByteSet(int keyByteNo, int keyByteA, int keyByteB, int keyByteC)
            : this(keyByteNo, (byte) keyByteA, (byte) keyByteB, (byte) keyByteC)
        {
        }

        public KeyByteSet(int keyByteNo, byte keyByteA, byte keyByteB, byte keyByteC)
        {
            KeyByteNo = keyByteNo;
            KeyByteA = keyByteA;
            KeyByteB = keyByteB;
            KeyByteC = keyByteC;
        }
    }
}

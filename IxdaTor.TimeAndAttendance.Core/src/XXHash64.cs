using System.Security.Cryptography;
using K4os.Hash.xxHash;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// The 64-bit xxHash as a HashAlgorithm (K4os.Hash.xxHash).
    /// </summary>
    public static class XXHash64
    {
        public static HashAlgorithm Create() => new XXH64().AsHashAlgorithm();
    }
}

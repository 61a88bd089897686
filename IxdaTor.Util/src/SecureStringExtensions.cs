using System;
using System.Runtime.InteropServices;
using System.Security;

namespace IxdaTor.Util
{
    public static class SecureStringExtensions
    {
        /// <summary>
        /// Gives the plain text to <paramref name="use"/> and clears the unmanaged copy afterwards.
        /// A null instance gives null to <paramref name="use"/>.
        /// </summary>
        public static TResult UseDecryptedSecureString<TResult>(this SecureString me, Func<string, TResult> use)
        {
            if (me == null)
                return use(null);

            IntPtr pointer = IntPtr.Zero;
            try
            {
                pointer = Marshal.SecureStringToGlobalAllocUnicode(me);
                return use(Marshal.PtrToStringUni(pointer));
            }
            finally
            {
                if (pointer != IntPtr.Zero)
                    Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        public static void UseDecryptedSecureString(this SecureString me, Action<string> use)
        {
            me.UseDecryptedSecureString<object>(o =>
            {
                use(o);
                return null;
            });
        }
    }
}

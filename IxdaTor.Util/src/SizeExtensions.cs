/*
 * Helpers that return a copy of a Size with one or both dimensions replaced. Size is a struct, so
 * the original stays as it was.
 */
using System.Drawing;

namespace IxdaTor.Util
{
    public static class SizeExtensions
    {
        public static Size Set(this Size me, int? width, int? height)
        {
            // A null argument keeps the current dimension.
            return new Size(width ?? me.Width, height ?? me.Height);
        }

        public static Size SetWidth(this Size me, int width)
        {
            return me.Set(width,null);
        }

        public static Size SetHeight(this Size me, int height)
        {
            return me.Set(null, height);
        }
    }
}

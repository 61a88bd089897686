using System.Windows.Forms;

namespace IxdaTor.WinForms
{
    public static class PaddingExtensions
    {
        /// <summary>
        /// Padding is a value type, so this returns a copy. A null argument keeps the current side.
        /// </summary>
        public static Padding Set(this Padding me, int? left, int? top, int? right, int? bottom)
        {
            return new Padding(left ?? me.Left, top ?? me.Top, right ?? me.Right, bottom ?? me.Bottom);
        }

        public static Padding SetLeft(this Padding me, int left)
        {
            return me.Set(left, null, null, null);
        }

        public static Padding SetTop(this Padding me, int top)
        {
            return me.Set(null, top, null, null);
        }

        public static Padding SetRight(this Padding me, int right)
        {
            return me.Set(null, null, right, null);
        }

        public static Padding SetBottom(this Padding me, int bottom)
        {
            return me.Set(null, null, null, bottom);
        }
    }
}

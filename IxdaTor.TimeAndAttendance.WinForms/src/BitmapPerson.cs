/*
 * Exposes ten person bitmaps from the project resources as static properties, five male and five
 * female. It also offers two sequences that group them by gender, each read from those same
 * properties.
 */
using System.Collections.Generic;
using System.Drawing;
using IxdaTor.TimeAndAttendance.WinForms.Properties;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class BitmapPerson
    {
        public static Bitmap Male0 => Resources.Bitmap_Male0;
        public static Bitmap Male1 => Resources.Bitmap_Male1;
        public static Bitmap Male2 => Resources.Bitmap_Male2;
        public static Bitmap Male3 => Resources.Bitmap_Male3;
        public static Bitmap Male4 => Resources.Bitmap_Male4;

        public static Bitmap Female0 => Resources.Bitmap_Female0;
        public static Bitmap Female1 => Resources.Bitmap_Female1;
        public static Bitmap Female2 => Resources.Bitmap_Female2;
        public static Bitmap Female3 => Resources.Bitmap_Female3;
        public static Bitmap Female4 => Resources.Bitmap_Female4;

        /// <summary>
        /// Each access builds a new five-element array by reading Male0 through Male4 in that
        /// order, so nothing is cached here.
        /// </summary>
        public static IEnumerable<Bitmap> Males => new[]
        {
            Male0, Male1, Male2, Male3, Male4, 
        };
        /// <summary>
        /// Builds a new array on every access, just as Males does, holding Female0 through Female4
        /// in order.
        /// </summary>
        public static IEnumerable<Bitmap> Females => new[]
        {
            Female0, Female1, Female2, Female3, Female4,
        };
    }
}

/*
 * Extension methods for System.Drawing bitmaps: border cropping driven by a per-pixel predicate,
 * conversion to a PNG Base64 string and to an HTML data-URI image tag, creation of an Icon, and
 * grayscale conversion. CropTransparentBorder and CropColorBorder only supply predicates to
 * CropBorder, and GetHTMLImageTag builds on GetPNGBase64String. Each transforming method returns a
 * new Bitmap or Icon and leaves the source bitmap as it was.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace IxdaTor.Util
{
    public static class BitmapExtensions
    {
        /// <summary>
        /// Removes the border pixels for which the given delegate returns true
        /// </summary>
        /// <param name="isCroppableColorDelegate">
        /// Provide a delegate which is a function that returns true if color is okay to be cropped 
        /// and false if you wish to stop crooping</param>
        /// <returns>
        /// Returns the croped bitmap
        /// </returns>
        public static Bitmap CropBorder(this Bitmap me, Func<Color, bool> isCroppableColorDelegate)
        {
                if (me == null)
            {
                throw new ArgumentNullException(nameof(me));
            }
            // Scans whole columns from the left edge (direction 1) or the right edge (direction
            // -1) and returns the first column holding any pixel the predicate rejects. If every
            // scanned column is croppable it falls back to Width - 1, so a fully croppable image
            // ends up as a 1-pixel-wide crop at the right edge.
            int getFirstColoredX(int direction)
            {
                int x;
                for (x = direction > 0 ? 0 : me.Width - 1; x != (direction > 0 ? me.Width - 1 : 0); x += direction)
                {
                    for (int y = 0; y < me.Height; y++)
                    {
                        if (!isCroppableColorDelegate.Invoke(me.GetPixel(x, y)))
                        {
                            return x;
                        }
                    }
                }

                return me.Width - 1;
            }

            // Same scan over rows, from the top (1) or the bottom (-1). It falls back to Height -
            // 1 when every scanned row is croppable.
            int getFirstColoredY(int direction)
            {
                int y;
                for (y = direction > 0 ? 0 : me.Height - 1; y != (direction > 0 ? me.Height - 1 : 0); y += direction)
                {
                    for (int x = 0; x < me.Width; x++)
                    {
                        if (!isCroppableColorDelegate.Invoke(me.GetPixel(x, y)))
                        {
                            return y;
                        }
                    }
                }

                return me.Height - 1;
            }
                int left = getFirstColoredX(1);
                int right = getFirstColoredX(-1);
                int top = getFirstColoredY(1);
                int bot = getFirstColoredY(-1);
                // Bounds are inclusive, hence the + 1 in the size. On a 10-pixel-wide image whose
                // only non-croppable pixels lie in columns 3 to 6, left is 3, right is 6 and the
                // result is 4 pixels wide.
                Bitmap bm_cropped = new Bitmap(right - left + 1, bot - top + 1);
                using (Graphics g = Graphics.FromImage(bm_cropped))
                {
                    // Copies the source rectangle starting at (left, top) to the origin of the new
                    // bitmap at 1:1 pixel scale.
                    g.DrawImage(me,
                        new Rectangle(0, 0, bm_cropped.Width, bm_cropped.Height),
                        new Rectangle(left, top, bm_cropped.Width, bm_cropped.Height),
                        GraphicsUnit.Pixel);
                }

                return bm_cropped;
}

        /// <summary>
        /// Returns bitmap in new created bitmap without transparent border
        /// </summary>
        public static Bitmap CropTransparentBorder(this Bitmap me)
        {
            // Treats fully transparent pixels (alpha 0) as border, whatever their RGB values.
            return me.CropBorder(o => o.A == 0);
        }

        public static Bitmap CropColorBorder(this Bitmap me,Color color)
        {
            // Compares packed ARGB values, so a pixel counts as border only when alpha and all
            // three color channels match exactly.
            return me.CropBorder(o => o.ToArgb() == color.ToArgb());
        }

        public static string GetHTMLImageTag(this Bitmap me)
        {
            // Embeds the PNG bytes as a data URI, so the tag displays without a separate image
            // file.
            return "<img alt=\"\" src=\"data:image/png;base64," +
                   me.GetPNGBase64String() +
                   "\" />";
        }
        public static System.Drawing.Icon GetIcon(this Bitmap me)
        {
            if (me == null)
            {
                throw new ArgumentNullException(nameof(me));
            }
            // GetHicon allocates an unmanaged icon handle. A clone is returned so that this handle
            // can be released in the finally block.
            IntPtr hIcon = me.GetHicon();
            try
            {
                using (Icon tmp = Icon.FromHandle(hIcon))
                {
                    return (Icon)tmp.Clone();
                }
            }
            finally
            {
                // Without user32 (Mono) the handle is left to the runtime.
                try { DestroyIcon(hIcon); } catch (TypeLoadException) { }
            }
        }

        /// <summary>
        /// Releases the icon handle created by GetHicon.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr handle);

        public static string GetPNGBase64String(this Bitmap me)
        {
            if (me == null)
            {
                throw new ArgumentNullException(nameof(me));
            }
            string base64;
            using (var ms = new MemoryStream())
            {
                // The PNG encoder writes into the memory stream, and ToArray copies out the whole
                // buffer regardless of the stream position.
                me.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                base64 = Convert.ToBase64String(ms.ToArray());
            }

            return base64;
        }

        /// <summary>
        /// Converts this image to grayscale by matrix recalculation
        /// </summary>
        /// <returns>Bitmap in grayscale</returns>
        public static Bitmap ToGrayscale(this Bitmap me)
        {
            if (me == null)
            {
                throw new ArgumentNullException(nameof(me));
            }
            // Draws the source onto a new bitmap of the same size through a color matrix instead
            // of editing pixels one by one.
            Bitmap newBitmap = new Bitmap(me.Width, me.Height);
            Graphics g = Graphics.FromImage(newBitmap);
            // Rows stand for input R, G, B, A and the constant term. The first three columns give
            // each output channel the weighted sum 0.3R + 0.59G + 0.11B, so every output pixel is
            // gray: pure red (255, 0, 0) becomes roughly (76, 76, 76). Alpha passes through
            // unchanged.
            System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(new[]
            {
                new float[]
                {
                    0.3f, 0.3f, 0.3f, 0, 0
                },
                new float[]
                {
                    0.59f, 0.59f, 0.59f, 0, 0
                },
                new float[]
                {
                    0.11f, 0.11f, 0.11f, 0, 0
                },
                new float[]
                {
                    0, 0, 0, 1, 0
                },
                new float[]
                {
                    0, 0, 0, 0, 1
                }
            });
            System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
            attributes.SetColorMatrix(colorMatrix);
            g.DrawImage(me, new Rectangle(0, 0, me.Width, me.Height), 0, 0, me.Width, me.Height,
                GraphicsUnit.Pixel, attributes);
            // The attributes and the Graphics are released only after drawing. The returned bitmap
            // belongs to the caller.
            attributes.Dispose();
            g.Dispose();
            return newBitmap;
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace RankChecker.Misc
{
    /// <summary>
    /// Gives a control the look and the shape of a bitmap.
    /// </summary>
    public class BitmapRegion
    {
        /// <summary>
        /// Shows the bitmap as the control's background and cuts the control's region to the
        /// bitmap's opaque pixels, so transparent corners let the parent show through.
        /// </summary>
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            control.BackgroundImage = bitmap;
            Region region = new Region(Rectangle.Empty);
            for (int y = 0; y < bitmap.Height; y++)
            {
                int x = 0;
                while (x < bitmap.Width)
                {
                    // Each run of opaque pixels on a row is one rectangle of the region.
                    if (bitmap.GetPixel(x, y).A == 0)
                    {
                        x++;
                        continue;
                    }
                    int start = x;
                    while (x < bitmap.Width && bitmap.GetPixel(x, y).A != 0)
                        x++;
                    region.Union(new Rectangle(start, y, x - start, 1));
                }
            }
            control.Region = region;
        }
    }
}

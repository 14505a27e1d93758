// Stand-in for OpenCvSharp4.Extensions' BitmapConverter, which no registry here serves: only the
// ToBitmap(Mat) that Pelranex calls, for the 8-bit three-channel BGR frames it hands over.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        /// <summary>
        /// Copies a CV_8UC3 Mat into a new 24-bit Bitmap. GDI+ keeps 24-bit pixels in B, G, R
        /// order, as OpenCV does, so each row is copied as it is.
        /// </summary>
        public static Bitmap ToBitmap(Mat src)
        {
            if (src.Type() != MatType.CV_8UC3)
            {
                throw new ArgumentException("Only 8-bit BGR images are converted.", nameof(src));
            }
            int width = src.Width;
            int height = src.Height;
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[width * 3];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(src.Ptr(y), row, 0, row.Length);
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }
    }
}

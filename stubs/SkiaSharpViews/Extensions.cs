// Stand-in for SkiaSharp.Views.Desktop's conversions between SkiaSharp and System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;

namespace SkiaSharp.Views.Desktop
{
    public static class Extensions
    {
        /// <summary>
        /// Copies the pixels of an SKBitmap into a new 32-bit premultiplied System.Drawing bitmap.
        /// </summary>
        public static Bitmap ToBitmap(this SKBitmap skiaBitmap)
        {
            var bitmap = new Bitmap(skiaBitmap.Width, skiaBitmap.Height, PixelFormat.Format32bppPArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            try
            {
                var info = new SKImageInfo(bitmap.Width, bitmap.Height, SKColorType.Bgra8888, SKAlphaType.Premul);
                using (SKPixmap pixmap = skiaBitmap.PeekPixels())
                    pixmap.ReadPixels(info, data.Scan0, data.Stride, 0, 0);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }
    }
}

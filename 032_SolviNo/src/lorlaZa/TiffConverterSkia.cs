using System;
using System.IO;
using BitMiracle.LibTiff.Classic;
using SkiaSharp;

namespace lorlaZa
{
    /// <summary>
    /// Reads a TIFF image (any layout LibTiff can decode to RGBA) into a SkiaSharp bitmap. The
    /// stream is closed when the image has been read.
    /// </summary>
    public static class TiffConverterSkia
    {
        public static SKBitmap OpenTiff(Stream stream)
        {
            using (Tiff tif = Tiff.ClientOpen("tiff", "r", stream, new TiffStream()))
            {
                if (tif == null)
                    return null;

                int width = tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                int height = tif.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                int[] raster = new int[width * height];
                if (!tif.ReadRGBAImageOriented(width, height, raster, Orientation.TOPLEFT))
                    return null;

                SKColor[] pixels = new SKColor[raster.Length];
                for (int i = 0; i < raster.Length; i++)
                {
                    int abgr = raster[i];
                    pixels[i] = new SKColor((byte)Tiff.GetR(abgr), (byte)Tiff.GetG(abgr), (byte)Tiff.GetB(abgr), (byte)Tiff.GetA(abgr));
                }

                SKBitmap bitmap = new SKBitmap(width, height, SKColorType.Bgra8888, SKAlphaType.Unpremul);
                bitmap.Pixels = pixels;
                return bitmap;
            }
        }
    }
}

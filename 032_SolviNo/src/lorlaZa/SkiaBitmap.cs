/*
 * Wraps a SkiaSharp bitmap as a garvotorBitmap, loaded from a stream, an existing SKBitmap or a
 * file path. ResetBySize allocates same-sized working, saved and helper bitmaps, each with a
 * SkiaCanvas. SaveBitmap snapshots the working bitmap into the saved one, and MoveSavedBitmap and
 * ZoomSavedBitmap redraw that snapshot through the helper and write it back. Non-TIFF files are
 * decoded to RGBA, and then their pure white pixels are made transparent.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using SkiaSharp;
using SkiaSharp.Views.WindowsForms;
using SkiaSharp.Views.Desktop;
using BitMiracle.LibTiff.Classic;
using MetadataExtractor;
using talneRa;
using System.Drawing;

namespace lorlaZa
{
    public class SkiaBitmap : garvotorBitmap, solsaBex.garvotor_interface_Bitmap
    {
        SKBitmap _internalBitmap;
        /// <summary>
        /// Holds the snapshot taken by SaveBitmap; the helper bitmap below is scratch space for
        /// shifting or scaling that snapshot.
        /// </summary>
        SKBitmap _savedInternalBitmap;
        SKBitmap _helperInternalBitmap;
        SkiaCanvas _helperInternalCanvas;
        SkiaCanvas _internalCanvas;
        SkiaCanvas _savedInternalCanvas;
        /// <summary>
        /// Built on the first SaveBitmap call with antialiasing and filtering off, so copies
        /// between buffers keep their pixels unchanged.
        /// </summary>
        SKPaint _paintEventBitmapPaint;
        bool _isLoading;
        /// <summary>
        /// Leaves every buffer null, so ResetBySize or LoadBitmap must run before Width or Height
        /// is read.
        /// </summary>
        public SkiaBitmap()
        {
            
        }

        /// <summary>
        /// SKBitmap.Decode yields null for data it cannot decode, and IsBitmapNull then reports
        /// that.
        /// </summary>
        public SkiaBitmap(Stream bitmapStream)
        {
            _internalBitmap = SKBitmap.Decode(bitmapStream);
        }

        /// <summary>
        /// Stores the caller's bitmap by reference, so DisposeBitmap disposes that same object.
        /// </summary>
        public SkiaBitmap(SKBitmap bitmap)
        {
            _internalBitmap = bitmap;
        }
        public SKBitmap InternalBitmap { get => _internalBitmap; set => _internalBitmap = value; }
        public SKBitmap SavedInternalBitmap { get => _savedInternalBitmap; set => _savedInternalBitmap = value; }
        public SkiaCanvas InternalCanvas { get => _internalCanvas; set => _internalCanvas = value; }
        public bool IsLoading { get => _isLoading; set => _isLoading = value; }

        /// <summary>
        /// Width and Height both read the working bitmap directly and throw NullReferenceException
        /// while it is null.
        /// </summary>
        public override int Height
        {
            get
            {
                return _internalBitmap.Height;
            }
        }

        public override int Width
        {
            get
            {
                return _internalBitmap.Width;
            }
        }

        /// <summary>
        /// Recreates all three buffers and their canvases when no working bitmap exists or its size
        /// differs, and returns true only then. An 800x600 bitmap asked for 800x600 returns false
        /// and keeps its pixels, while a request for 1024x768 disposes the old buffers and returns
        /// true.
        /// </summary>
        public bool ResetBySize(int width, int height)
        {
            if (_internalBitmap!=null)
            {
                if(_internalBitmap.Width!=width || _internalBitmap.Height != height)
                {
                    _internalBitmap.Dispose();
                    _internalBitmap = null;
                    if (_savedInternalBitmap!=null)
                    {
                        _savedInternalBitmap.Dispose();
                        _savedInternalBitmap = null;
                    }
                    if(_helperInternalBitmap !=null)
                    {
                        _helperInternalBitmap.Dispose();
                        _helperInternalBitmap = null;
                    }
                }
            }
            if(_internalBitmap==null)
            {
                _internalBitmap = new SKBitmap(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
                _savedInternalBitmap = new SKBitmap(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
                _helperInternalBitmap = new SKBitmap(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
                if (_internalCanvas!=null)
                {
                    _internalCanvas = null;
                }
                if(_savedInternalCanvas!=null)
                {
                    _savedInternalCanvas = null;
                }
                if(_helperInternalCanvas!=null)
                {
                    _helperInternalCanvas = null;
                }
                _internalCanvas = new SkiaCanvas(_internalBitmap);
                _savedInternalCanvas = new SkiaCanvas(_savedInternalBitmap);
                _helperInternalCanvas = new SkiaCanvas(_helperInternalBitmap);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the working bitmap onto the saved one at the origin, and does nothing until
        /// ResetBySize has created the saved canvas.
        /// </summary>
        public void SaveBitmap()
        {
            if(_savedInternalCanvas==null)
            {
                return;
            }
            if(_paintEventBitmapPaint==null)
            {
                _paintEventBitmapPaint = new SKPaint()
                {
                    IsAntialias = false,
                    FilterQuality = SKFilterQuality.None
                };
            }
            _savedInternalCanvas.InternalCanvas.DrawBitmap(_internalBitmap, 0, 0, _paintEventBitmapPaint);
        }
        /// <summary>
        /// Draws the snapshot at the offset onto the white-cleared helper, then draws the helper
        /// back over the saved bitmap, so the source and destination are different buffers. An
        /// offset of (10, -5) moves the image 10 pixels right and 5 up, leaving the left 10 columns
        /// and the bottom 5 rows white.
        /// </summary>
        public void MoveSavedBitmap(int offsetx, int offsety)
        {
            _helperInternalCanvas.InternalCanvas.Clear(SKColors.White);
            _helperInternalCanvas.InternalCanvas.DrawBitmap(_savedInternalBitmap, offsetx, offsety,_paintEventBitmapPaint);
            _savedInternalCanvas.InternalCanvas.DrawBitmap(_helperInternalBitmap, 0, 0, _paintEventBitmapPaint);
        }
        /// <summary>
        /// Scales the whole snapshot into the given rectangle through the helper in the same way.
        /// On an 800x600 bitmap, (-100, -75, 900, 675) spans 1000x750, which is a 1.25x zoom
        /// centred on (400, 300).
        /// </summary>
        public void ZoomSavedBitmap(float left,float top, float right, float bottom)
        {
            _helperInternalCanvas.InternalCanvas.Clear(SKColors.White);

            var toBitmap = new SKRect(left, top, right, bottom);
            _helperInternalCanvas.InternalCanvas.DrawBitmap(SavedInternalBitmap, toBitmap,_paintEventBitmapPaint);

            _savedInternalCanvas.InternalCanvas.DrawBitmap(_helperInternalBitmap, 0, 0, _paintEventBitmapPaint);

        }

        public override bool IsBitmapNull()
        {
            return _internalBitmap == null;
        }

        /// <summary>
        /// Disposes the pixels but keeps the reference, so IsBitmapNull still returns false
        /// afterwards.
        /// </summary>
        public override void DisposeBitmap()
        {
            _internalBitmap?.Dispose();
        }

        /// <summary>
        /// The extension match is case-insensitive for .tif only; any other file, .tiff included,
        /// goes through the metadata and codec path below.
        /// </summary>
        public override void LoadBitmap(string path)
        {
            if (Path.GetExtension(path).ToUpper() == ".TIF".ToUpper())
            {
                LoadTiff(path);
                return;
            }

            int width = 0;
            int height = 0;

            foreach (var directory in ImageMetadataReader.ReadMetadata(path))
            {
                foreach (var tag in directory.Tags)
                {
                    // The X and Y Resolution values are read here, but they give dots per inch
                    // rather than pixels, so the decode always uses the image's own size.
                    if (tag.Name == "X Resolution")
                    {
                        if(IF.getDoubleFromText(tag.Description,out double x))
                        {
                            width = (int)x;
                        }
                    }
                    else if (tag.Name == "Y Resolution")
                    {
                        if (IF.getDoubleFromText(tag.Description, out double y))
                        {
                            height = (int)y;
                        }
                    }
                }
            }

            using (SKCodec codec = SKCodec.Create(path))
            {
                SKImageInfo actual = codec.Info;
                width = actual.Width;
                height = actual.Height;
            }

            // Requesting Rgba8888 fixes the byte order as R, G, B, A, and SetPixelTransparence
            // relies on that order when it indexes each pixel.
            SKImageInfo cfg = new SKImageInfo(width, height, SKColorType.Rgba8888, SKAlphaType.Premul);

           

            _internalBitmap = SKBitmap.Decode(path, cfg);

            SetPixelTransparence();
        }
        /// <summary>
        /// Zeroes all four bytes of each pixel whose first three bytes are 255, which makes white
        /// fully transparent whatever its alpha. Zero colour also keeps the pixel valid in
        /// premultiplied form. For example, (255, 255, 255, 255) becomes (0, 0, 0, 0), while (255,
        /// 255, 254, 255) is kept.
        /// </summary>
        unsafe void SetPixelTransparence()
        {
            if (_internalBitmap == null)
            {
                return;
            }
            // Obtenez le tableau de pixels sous-jacent
            int width = _internalBitmap.Width;
            int height = _internalBitmap.Height;
            long totalPixels = (long)width * height;

            // Récupérez le bitmap en IntPtr sous forme de pointeur void*
            IntPtr bitmapPtr = _internalBitmap.GetPixels();

            // Convertissez le pointeur void* en pointeur byte*
            byte* ptr = (byte*)bitmapPtr.ToPointer();

            for (long i = 0; i < totalPixels; i++)
            {
                long index = i * 4;

                // Accédez aux composantes R, G et B des pixels
                if ( ptr[index] == 255 && ptr[index + 1] == 255 && ptr[index + 2] == 255)
                {
                    // Modifiez la composante A (alpha) du pixel pour le rendre transparent
                    ptr[index] = 0; ptr[index + 1] = 0; ptr[index + 2] = 0;
                    ptr[index + 3] = 0; // Mettez la valeur alpha à 0 pour rendre le pixel transparent
                }
            }
        }
        /// <summary>
        /// Decodes through TiffConverterSkia and replaces the working bitmap with the result;
        /// unlike the other load path, no white-to-transparent pass runs.
        /// </summary>
        void LoadTiff(string path)
        {
            var bitmap = TiffConverterSkia.OpenTiff(File.Open(path, FileMode.Open));
            _internalBitmap = bitmap;
        }
        
        
        /// <summary>
        /// Defers to garvotorBitmap.RotateFlip, which throws NotImplementedException.
        /// </summary>
        public override void RotateFlip(RotateFlipType type)
        {
            base.RotateFlip(type);
        }

    }
}

// Stand-in for SkiaSharp.Views.WindowsForms: SKControl is a WinForms control that, on each paint, lays a
// SkiaSharp surface over a bitmap of its client size, raises PaintSurface with it and draws the bitmap.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SkiaSharp.Views.Desktop
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    /// <summary>
    /// Unlike the SkiaSharp control, this stub has no CanvasSize property. The size drawn at is
    /// known only through the Info of the PaintSurface arguments.
    /// </summary>
    [DefaultEvent("PaintSurface")]
    public class SKControl : Control
    {
        private Bitmap bitmap;

        public SKControl()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        [Category("Appearance")]
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DesignMode || Width <= 0 || Height <= 0)
                return;

            if (bitmap == null || bitmap.Width != Width || bitmap.Height != Height)
            {
                bitmap?.Dispose();
                bitmap = new Bitmap(Width, Height, PixelFormat.Format32bppPArgb);
            }

            var info = new SKImageInfo(Width, Height, SKColorType.Bgra8888, SKAlphaType.Premul);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            try
            {
                using (SKSurface surface = SKSurface.Create(info, data.Scan0, data.Stride))
                {
                    OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
                    surface.Canvas.Flush();
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            e.Graphics.DrawImage(bitmap, 0, 0);
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            bitmap?.Dispose();
            bitmap = null;
        }
    }
}

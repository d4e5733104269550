/*
 * Two independent helpers. One draws a drawable object into a newly created graphics control, fits
 * the view to the drawn content, scales by a fixed zoom factor and returns a transparent bitmap.
 * The other hashes a GUID's text.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using lorlaZa;

namespace zendaZa.Extensions
{
    public static class MiscExtensions
    {
        public static Bitmap RenderToBitmap(this garvotor_interface_drawable drawable, Size size)
        {
            var ds = new graphicDataSource();
            var module = ds.AddStandardModule();
            // The control is disposed when the method returns, after RenderTransparent has
            // produced the bitmap.
            using var gc = new graphicControl2D()
            {
                Size = size,
            };
            var m=gc.InitLocalGraphicModule(ds);
            gc.DisableMultiThreadedPaint();
            // Drawing goes into the module's GL layer before the redraw and zoom-to-fit, so the
            // extents used by ZoomAll include this object.
            var w = drawable.drawObject(module.GL);
            module.RedrawNew();
            module.ZoomAll();
            gc.ZoomFACTOR(1.1);
            return gc.RenderTransparent();
        }

        /// <summary>
        /// MD5 of the GUID's text form as 32 lower-case hex digits.
        /// </summary>
        public static string CreateMD5(this Guid guid)
        {
            // The MD5 instance is disposed after the single hash. Each byte becomes two hex
            // digits, so the result is always 32 characters.
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(guid.ToString())))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}

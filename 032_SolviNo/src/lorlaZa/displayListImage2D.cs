/*
 * Places a raster image in drawing coordinates between a start corner (PAX, PAY) and an end corner
 * (PEX, PEY). The bitmap is loaded lazily from FilePath, trying the plain path first and then
 * several image extensions, and the same bitmap instance is kept once held. The transform
 * overrides move both corners and may rotate the pixels, SetMinMax reports the extents, and
 * DrawToDrawingCanvas lets the canvas draw the object in normal or pixel mode. Helpers return the
 * display path, the file name and the size of the image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GeometrieManager;
using solsaBex;
using solvino.lorlaZa.Interfaces;
using dalbetia;
using caldero;
using fennoNor;
using fennoNor.garvotor_fileManager;
using galnono;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using static lorlaZa.displayListTriangleModeHeight;

namespace lorlaZa
{
    public class displayListImage2D : displayListVisibleObjectBase
    {
        public double PAX = 0;
        public double PAY = 0;
        public double PEX = 0;
        public double PEY = 0;
        public int Alignment = 5;//Align == Center;
        public bool UseAlignment = true;
        public bool FlipAxisY = false;
        public bool FixSize = false;
        public bool UseForPrinting { get; set; } = true;
        public bool CanScaleLargerForPrinting { get; set; } = true;
        public bool HasPrinted { get; set; } = false;
        public bool WasScaledForPrinting { get; set; } = false;
        public solsaBex.garvotor_interface_Bitmap UsedBitmap = null;
        public bool IsTransformedBitmap = false;
        public GeoPoint TransformedPA = null;
        public GeoPoint TransformedPE = null;
        public GeoPoint TransformedINSERTPOINT = null;
        public bool UseInternalMode = false;
        /// <summary>
        /// Angle is in degrees. SetMinMax converts it to radians and rotates about the point
        /// (AngleX, AngleY).
        /// </summary>
        public double Angle = 0;
        public double AngleX = 0;
        public double AngleY = 0;
        public string FilePath = "";
        public string DisplayPath { get; set; } = string.Empty;
        public double Opacity = 1.0;
        internal bool AsInternalBitmap = false;
        public displayListImage2D()
            : base()
        {
        }

        #region SERIALIZATION

        /// <summary>
        /// Zentrale Beschreibung der Speicherung und Ladungsproceduren
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            //Versionsnummer:
            byte intBaseVersion = 1;
            cb.HandleVersion(intBaseVersion);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        #endregion

        /// <summary>
        /// Acts only on move/rotate/scale transforms, and only when a bitmap is held or can be
        /// loaded; otherwise the corners stay unchanged. Example: a mirror that maps PAX 10 to -10
        /// and PEX 30 to -30 leaves PAX greater than PEX, so the two are swapped. The Y values are
        /// never swapped.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            if (transform is transformationDefinitionMoveRotateScale2D)
            {
                transformationDefinitionMoveRotateScale2D transformationDefinitionMoveRotateScale2D = (transformationDefinitionMoveRotateScale2D)transform;
                // An already held bitmap is preferred, so earlier pixel rotations are kept.
                // Otherwise the bitmap file is loaded.
                if ((UsedBitmap != null && !UsedBitmap.IsBitmapNull()) || LoadBitmap())
                {
                    transform.Transform(ref PAX, ref PAY);
                    transform.Transform(ref PEX, ref PEY);
                    if (PAX > PEX)
                    {
                        double temp = PAX;
                        PAX = PEX;
                        PEX = temp;
                    }
                    if (transformationDefinitionMoveRotateScale2D.HasRotation)
                    {
                        // Each call whose transformation has a rotation turns the held pixels by
                        // 270 degrees with RotateFlip. The turned bitmap stays in UsedBitmap.
                        UsedBitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                    IsTransformedBitmap = true;
                }
            }
        }
        /// <summary>
        /// Repeats the steps of Transform exactly.
        /// </summary>
        public override void TransformProject(transformationDefinitionBase transform)
        {
            if (transform is transformationDefinitionMoveRotateScale2D)
            {
                transformationDefinitionMoveRotateScale2D transformationDefinitionMoveRotateScale2D = (transformationDefinitionMoveRotateScale2D)transform;
                if ((UsedBitmap != null && !UsedBitmap.IsBitmapNull()) || LoadBitmap())
                {
                    transform.Transform(ref PAX, ref PAY);
                    transform.Transform(ref PEX, ref PEY);
                    if (PAX > PEX)
                    {
                        double temp = PAX;
                        PAX = PEX;
                        PEX = temp;
                    }
                    if (transformationDefinitionMoveRotateScale2D.HasRotation)
                    {
                        UsedBitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                    IsTransformedBitmap = true;
                }
            }
        }
        /// <summary>
        /// Creates a SkiaBitmap only when none is held, so an existing instance is refilled from
        /// the file. Returns true as soon as a file path resolves and false when no candidate file
        /// exists.
        /// </summary>
        public bool LoadBitmap()
        {
            string completePath = "";
            if (GetFilePath(out completePath))
            {
                if (UsedBitmap == null) UsedBitmap = new SkiaBitmap();
                UsedBitmap.LoadBitmap(completePath);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Tries the path as given, then with .tif, .tiff, .png, .bmp and .jpg appended, in that
        /// order, and returns the first that exists. Example: FilePath "plan" with only plan.png on
        /// disk fails three checks and then returns true with "plan.png". On failure, completePath
        /// is left as FilePath plus ".jpg".
        /// </summary>
        public bool GetFilePath(out string completePath)
        {
            completePath = FilePath;
            if (System.IO.File.Exists(completePath)) return true;
            completePath = FilePath + ".tif";
            if (System.IO.File.Exists(completePath)) return true;
            completePath = FilePath + ".tiff";
            if (System.IO.File.Exists(completePath)) return true;
            completePath = FilePath + ".png";
            if (System.IO.File.Exists(completePath)) return true;
            completePath = FilePath + ".bmp";
            if (System.IO.File.Exists(completePath)) return true;
            completePath = FilePath + ".jpg";
            if (System.IO.File.Exists(completePath)) return true;
            return false;
        }
        /// <summary>
        /// A non-empty DisplayPath takes precedence over the resolved file. With neither available,
        /// the result is an empty string, and GetDisplayFileName then returns an empty name.
        /// </summary>
        public string GetDisplayFilePath()
        {
            if (!string.IsNullOrEmpty(DisplayPath)) return DisplayPath;
            string completePath = "";
            if (GetFilePath(out completePath))
            {
                return completePath;
            }
            return string.Empty;
        }
        public string GetDisplayFileName()
        {
            return Path.GetFileName(GetDisplayFilePath());
        }


        /// <summary>
        /// When the file size comes back as 0, the size is estimated at four bytes per pixel of the
        /// held bitmap. Example: 2000 by 1000 pixels give 8,000,000 bytes, about 7.63 MiB.
        /// </summary>
        public double GetFileSizeInMiB()
        {
            double iResult = FileSystemTool.GetFileSizeInMiB(GetDisplayFilePath());
            if(iResult == 0)
            {
                iResult = (UsedBitmap.Width * UsedBitmap.Height * 4) / 1024.0 / 1024.0;
            }
            return iResult;
        }

        public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
        {
            // With a rotation, only the end corner is rotated about (AngleX, AngleY), and the
            // extents then span PA and the rotated PE. Example: an Angle of 90 becomes π/2
            // radians.
            if(Math.Abs(Angle) > 0)
            {
                double endx = PEX;
                double endy = PEY;
                GeoTool.Get().RotateCoordByPoint(ref endx, ref endy, AngleX, AngleY, Angle / 180.0 * Math.PI);
                minmax.ExtendByCoord(PAX, PAY);
                minmax.ExtendByCoord(endx, endy);
            }
            else
            {
                minmax.ExtendByCoord(PAX, PAY);
                minmax.ExtendByCoord(PEX, PEY);
            }
        }

        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            // A failed load leaves UsedBitmap null, so the next draw tries to load again.
            if(UsedBitmap == null)
            {
                LoadBitmap();
            }
            if(UsedBitmap == null)
            {
                return false;
            }
            // Any exception thrown by the canvas becomes a false result. UseInternalMode selects
            // the pixel-based drawing call.
            try
            {
                if (!UseInternalMode)
                {
                    canvas.DrawBitmap(this);
                }
                else
                {
                    canvas.DrawBitmapPIXEL(this);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

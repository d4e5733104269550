/*
 * Colors triangles by height. CalculateColorValues builds a color table, either shades of
 * TriangleBaseColor or a blue-to-green-to-red gradient over RangeMinZ to RangeMaxZ, or else
 * switches to the current HorizonColorManager. GetColorValueByHeightValue and
 * DrawTriangleLocalHeightMode both normalize a height into that range and pick the matching table
 * entry; the latter writes BGRA pixels for one triangle per call. Lookups need a filled table,
 * which CalculateColorValues guarantees. DrawToDrawingCanvas passes the whole object to the
 * canvas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using valtenia.VectorGeometry;
using GeometrieManager;
using drareTra;
using solsaBex;
using solvino.lorlaZa;
using solvino.lorlaZa.Interfaces;
using caldero;
using fennoNor;
using zalroRia;
using SkiaSharp;
using SkiaSharp.Views.Desktop;

namespace lorlaZa
{
    public class displayListTriangleModeHeight : displayListVisibleObjectBase
    {
        /// <summary>
        /// Lookup table indexed by normalized height times 255. After CalculateColorValues it holds
        /// at least one entry, and when only one entry exists it is returned for every height.
        /// </summary>
        public List<ColorValue> ColorValues = new List<ColorValue>();
        public double RangeMinZ = 0;
        public double RangeMaxZ = 0;
        public System.Drawing.Color TriangleBaseColor;
        /// <summary>
        /// Set only in the external gradient mode, which is also the only mode in which
        /// GetColorValueByHeightValue reads it.
        /// </summary>
        public HorizonColorManager HCM = null;

        public displayListVisibleObjectBase.ActionFlagDefinition Action;

        /// <summary>
        /// Members are stored as their integer values, so their numbering must not change.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        public enum DisplayModeHeightType
        {
            [Description("Farbverlauf intern")]
            FarbverlaufIntern = 0,
            [Description("Helligkeit")]
            Helligkeit = 1,
            [Description("Farbverlauf Definition")]
            FarbverlaufExtern = 2
        }

        public displayListTriangleModeHeight.DisplayModeHeightType DisplayModeHeight = displayListTriangleModeHeight.DisplayModeHeightType.FarbverlaufIntern;

        public displayListTriangleModeHeight()
            : base()
        {
        }

        /// <summary>
        /// Scratch objects reused by every DrawTriangleLocalHeightMode call rather than allocated
        /// for each triangle.
        /// </summary>
        private valtenia.VectorGeometry.Triangle TriangleHeightMode = new valtenia.VectorGeometry.Triangle();
        private valtenia.VectorGeometry.Point TriangleHeightModeVertex1 = new valtenia.VectorGeometry.Point();
        private valtenia.VectorGeometry.Point TriangleHeightModeVertex2 = new valtenia.VectorGeometry.Point();
        private valtenia.VectorGeometry.Point TriangleHeightModeVertex3 = new valtenia.VectorGeometry.Point();

        /// <summary>
        /// Pixel-space vertex coordinates of the triangle currently being scanned.
        /// </summary>
        private double triangle_xcfV1 = 0;
        private double triangle_ycfV1 = 0;
        private double triangle_xcfV2 = 0;
        private double triangle_ycfV2 = 0;
        private double triangle_xcfV3 = 0;
        private double triangle_ycfV3 = 0;

        /// <summary>
        /// Bounds of the pixel scan in DrawTriangleLocalHeightMode. It is set to the pixel extents
        /// of the current triangle before each scan.
        /// </summary>
        private GeoExtents HeightModeTriangleExtents = new GeoExtents();
        private GeoPoint HeightModeCheckPoint = new GeoPoint();

        #region SERIALIZATION

        /// <summary>
        /// Zentrale Beschreibung der Speicherung und Ladungsproceduren
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            //Versionsnummer:
            byte intBaseVersion = 1;
            // After the version come the range, the base color, the action flag, the display mode
            // and then the color table, with the base call last. Changing this order changes the
            // stored layout.
            cb.HandleVersion(intBaseVersion);

            //Daten:
            cb.AddDouble(ref RangeMinZ);
            cb.AddDouble(ref RangeMaxZ);
            TriangleBaseColor = cb.AddColor(TriangleBaseColor);
            Action = (displayListVisibleObjectBase.ActionFlagDefinition)cb.AddEnum((int)Action);
            DisplayModeHeight = (displayListTriangleModeHeight.DisplayModeHeightType)cb.AddEnum((int)DisplayModeHeight);
            cb.AddGenericObjectList(ColorValues);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Clears the table and HCM first, so nothing from a previous mode remains. External mode
        /// without a current manager falls back to the internal gradient, and the fallback stays in
        /// DisplayModeHeight. Errors while building the table are swallowed. A single gray entry is
        /// added whenever the table ends up empty, which is the normal outcome in external mode.
        /// </summary>
        public void CalculateColorValues()
        {
            ColorValues.Clear();
            HCM = null;
            if (DisplayModeHeight == DisplayModeHeightType.FarbverlaufExtern && HorizonColorHandling.CurrentHorizonColorManager == null)
            {
                DisplayModeHeight = DisplayModeHeightType.FarbverlaufIntern;
            }
            try
            {
                if (DisplayModeHeight == DisplayModeHeightType.Helligkeit)
                {
                        // Each entry comes from HSLColor.Darken on TriangleBaseColor, with a
                        // factor that rises by 1/255 per step while it stays below 1.0.
                        double increment = 1.0 / 255;
                        for (double d = increment; d < 1.0; d += increment)
                        {
                            System.Drawing.Color color = HSLColor.Darken(TriangleBaseColor, d);
                            ColorValue colorvalue = new ColorValue();
                            colorvalue.R = color.R;
                            colorvalue.G = color.G;
                            colorvalue.B = color.B;
                            ColorValues.Add(colorvalue);
                        }
                }
                else
                if (DisplayModeHeight == DisplayModeHeightType.FarbverlaufIntern)
                {
                    // One entry is added per 1/255 step. The sampled height starts at RangeMinZ
                    // and rises by one 255th of the range each step; for example, a range from 0
                    // to 255 samples heights 0, 1, 2 and so on.
                    double increment = 1.0 / 255;
                    double height_z = RangeMinZ;
                    double height_increment = ((RangeMaxZ - RangeMinZ) / 255);
                    for (double d = increment; d < 1.0; d += increment)
                    {
                        System.Drawing.Color color = getColorByValue(height_z, RangeMinZ, RangeMaxZ);
                        ColorValue colorvalue = new ColorValue();
                        colorvalue.R = color.R;
                        colorvalue.G = color.G;
                        colorvalue.B = color.B;
                        ColorValues.Add(colorvalue);
                        height_z += height_increment;
                    }
                }
                else
                if (DisplayModeHeight == DisplayModeHeightType.FarbverlaufExtern)
                {
                    HCM = HorizonColorHandling.CurrentHorizonColorManager;
                }
            }
            catch
            {
            }

            if (ColorValues.Count == 0)
            {
                System.Drawing.Color color = System.Drawing.Color.Gray;
                ColorValue colorvalue = new ColorValue();
                colorvalue.R = color.R;
                colorvalue.G = color.G;
                colorvalue.B = color.B;
                ColorValues.Add(colorvalue);
            }

        }

        /// <summary>
        /// Splits the range at its middle: below the middle, blue fades into green, and above it,
        /// green fades into red. Example with limits 0 and 100: Z 25 gives green 127 and blue 128,
        /// Z 75 gives red 127 and green 128, and Z 50 falls in the lower half and gives pure green.
        /// </summary>
        private System.Drawing.Color getColorByValue(double Z, double lowerLimit, double upperLimit)
        {
            double middle = (lowerLimit + upperLimit) / 2;

            if (Z > middle)
            {
                // between 128-255 values = red-yellow
                int red = (int)interpolColorVal(Z, middle, upperLimit, 0, 255);
                return System.Drawing.Color.FromArgb(255, red, 255-red, 0);
            }
            else
            {
                // between 0-128 values = blue-cyan
                int green = (int)interpolColorVal (Z, lowerLimit, middle, 0, 255);
                return System.Drawing.Color.FromArgb(255, 0, green, 255-green);
            }
        }
        /// <summary>
        /// Linear map from one range onto another. Example: the value 75 from 50..100 onto 0..255
        /// gives 25 × 5.1 = 127.5.
        /// </summary>
        private double interpolColorVal(double value, double oldMin, double oldMax,
                                                           double newMin, double newMax)
        {
            double coefficient = (newMax - newMin) / (oldMax - oldMin);

            return (value - oldMin) * coefficient + newMin;
        }

        /// <summary>
        /// In external mode the color comes straight from HCM, which CalculateColorValues must have
        /// set. Otherwise the height is normalized into the range: with RangeMinZ 100 and RangeMaxZ
        /// 200, height 150 gives 0.5 and table index 127.
        /// </summary>
        public ColorValue GetColorValueByHeightValue(double zvalue)
        {
            if (DisplayModeHeight == DisplayModeHeightType.FarbverlaufExtern)
            {
                ColorValue cv = new ColorValue();
                System.Drawing.Color color = HCM.GetColorByHeight(zvalue);
                cv.R = color.R;
                cv.G = color.G;
                cv.B = color.B;
                return cv;
            }
            else
            {
                double value = (zvalue - RangeMinZ) / (RangeMaxZ - RangeMinZ);
                return GetColorValueInRangeTable(value);
            }
        }
        /// <summary>
        /// The index is the value times 255, truncated and then clamped to the table, so heights
        /// below or above the range take the first or last entry. Example: a value of 0.5 gives
        /// index 127.
        /// </summary>
        private ColorValue GetColorValueInRangeTable(double darken)
        {
            if (ColorValues.Count == 1)
            {
                return ColorValues[0];
            }
            int index = (int)(darken * 255);
            if (index < 0)
            {
                index = 0;
            }
            else if (index >= ColorValues.Count)
            {
                index = ColorValues.Count - 1;
            }
            return ColorValues[index];
        }

        #region ColorValue

        /// <summary>
        /// An RGB triple stored in ColorValues. It stores R, G and B as bytes, in that order, after
        /// its own version.
        /// </summary>
        public class ColorValue : SerializationInterface
        {
            public byte R = 0;
            public byte G = 0;
            public byte B = 0;

            public ColorValue()
            {
            }

            public void DefineSerializationData(SerializationCallback cb)
            {
                //Versionsnummer:
                byte MyClassVersion = 1;
                cb.HandleVersion(MyClassVersion);

                //Daten:
                cb.AddByte(ref R);
                cb.AddByte(ref G);
                cb.AddByte(ref B);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// drawToDrawingCanvas.
        /// </summary>
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            canvas.SetTriangleModeHeight(this);
            return true;
        }

        /// <summary>
        /// The texture width is fixed at 2000 pixels, and the height follows the aspect ratio of
        /// the container's extents. Example: extents 400 wide and 200 high give a ratio of 2 and a
        /// bitmap of 2000 by 1000 pixels. Any exception yields false with both outputs null.
        /// </summary>
        public bool CreateTextureBitmap(TriangulationContainer container, out System.Drawing.Bitmap texturebitmap, out GeoExtents textureextents)
        {
            texturebitmap = null;
            textureextents = null;
            try
            {
                GeoExtents extents = new GeoExtents();
                container.CalculateGeomExtents(extents);
                double ratio = extents.GetWidth() / extents.GetHeight();
                double baseTextureSize = 2000;
                int width = (int)baseTextureSize;
                int height = (int)(width / ratio);

                SKBitmap skBitmap = new SKBitmap(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
                using (SKCanvas canvas = new SKCanvas(skBitmap))
                {
                    canvas.Clear(SkiaSharp.SKColors.LimeGreen);
                    var paint = new SkiaSharp.SKPaint();
                    paint.Color = SkiaSharp.SKColors.Magenta;
                    canvas.DrawCircle(new SKPoint(100, 100), 25, paint);
                }

                double increment_x = extents.GetWidth() / width;
                double basex = extents.MinPoint.X;
                double basey = extents.MinPoint.Y;

                IntPtr basePtr = skBitmap.GetPixels();
                unsafe
                {
                    byte* baseptr = (byte*)basePtr.ToPointer();
                }

                // The caller receives the same extents object that was used to size the bitmap.
                texturebitmap = skBitmap.ToBitmap();
                textureextents = extents;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the three vertices from drawing coordinates to pixel coordinates by subtracting
        /// the extents minimum and dividing by scalefactor, the drawing units per pixel. Example: X
        /// 105 with extminx 100 and scalefactor 0.5 gives pixel column 10. Each pixel of the
        /// triangle's bounding box whose integer position lies inside the triangle gets the table
        /// color for the height interpolated there. Errors are swallowed, and true is returned in
        /// every case.
        /// </summary>
        public unsafe bool DrawTriangleLocalHeightMode(InterfacePointBase v1, InterfacePointBase v2, InterfacePointBase v3, byte* baseptr, SKBitmap usedbitmap, double extminx, double extminy, double scalefactor)
        {
            //Bitmap-Koordinaten auf Lokalkoordinaten umrechnen.
            triangle_xcfV1 = (v1.X - extminx) / scalefactor;
            triangle_ycfV1 = (v1.Y - extminy) / scalefactor;
            triangle_xcfV2 = (v2.X - extminx) / scalefactor;
            triangle_ycfV2 = (v2.Y - extminy) / scalefactor;
            triangle_xcfV3 = (v3.X - extminx) / scalefactor;
            triangle_ycfV3 = (v3.Y - extminy) / scalefactor;
            try
            {
                TriangleHeightModeVertex1.SetCoord(triangle_xcfV1, triangle_ycfV1, v1.Z);
                TriangleHeightModeVertex2.SetCoord(triangle_xcfV2, triangle_ycfV2, v2.Z);
                TriangleHeightModeVertex3.SetCoord(triangle_xcfV3, triangle_ycfV3, v3.Z);
                TriangleHeightMode.SetVertices(TriangleHeightModeVertex1, TriangleHeightModeVertex2, TriangleHeightModeVertex3);
                HeightModeTriangleExtents.MinPoint.X = Math.Min(triangle_xcfV1, Math.Min(triangle_xcfV2, triangle_xcfV3));
                HeightModeTriangleExtents.MinPoint.Y = Math.Min(triangle_ycfV1, Math.Min(triangle_ycfV2, triangle_ycfV3));
                HeightModeTriangleExtents.MaxPoint.X = Math.Max(triangle_xcfV1, Math.Max(triangle_xcfV2, triangle_xcfV3));
                HeightModeTriangleExtents.MaxPoint.Y = Math.Max(triangle_ycfV1, Math.Max(triangle_ycfV2, triangle_ycfV3));
                double z = 0;
                double zdifference = RangeMaxZ - RangeMinZ;
                // The bounds are truncated to integers and the upper bound is exclusive, so a box
                // spanning 2.7 to 5.9 scans columns 2, 3 and 4.
                for (int x = (int)HeightModeTriangleExtents.MinPoint.X; x < (int)HeightModeTriangleExtents.MaxPoint.X; x++)
                {
                    HeightModeCheckPoint.X = x;
                    for (int y = (int)HeightModeTriangleExtents.MinPoint.Y; y < (int)HeightModeTriangleExtents.MaxPoint.Y; y++)
                    {
                        HeightModeCheckPoint.Y = y;
                        if (TriangleExtension.CheckPointInside2D(TriangleHeightMode, HeightModeCheckPoint))
                        {
                            TriangleExtension.CutCoordOnTriangle(TriangleHeightMode, HeightModeCheckPoint.X, HeightModeCheckPoint.Y, out z);
                            // Uses the same normalization as GetColorValueByHeightValue, and the
                            // result feeds the table lookup.
                            double darken = (z - RangeMinZ) / zdifference;
                            // The offset assumes four bytes per pixel and rows of exactly Width ×
                            // 4 bytes. Bytes are written in B, G, R, A order with full alpha.
                            // Example: Width 2000, x 10 and y 3 give (6000 + 10) × 4 = 24040.
                            int currentPosition = (usedbitmap.Width * y + x) * 4;
                            ColorValue colorvalue = GetColorValueInRangeTable(darken);
                            *(baseptr + currentPosition) = colorvalue.B;
                            *(baseptr + currentPosition + 1) = colorvalue.G;
                            *(baseptr + currentPosition + 2) = colorvalue.R;
                            *(baseptr + currentPosition + 3) = 255;
                        }
                    }
                }
            }
            catch
            {
            }
            return true;
        }
    }
}

/*
 * Draws a filled rectangle with text, anchored at a world coordinate and drawn in pixel space,
 * with an optional shadow and one of several preset color schemes. drawObject only registers the
 * object for direct canvas drawing. The drawing itself happens later in DrawToDrawingCanvas, which
 * converts the anchor to pixels, sizes the box from its text when requested, shifts the box
 * according to MatrixPoint and then draws the rectangle and the text. The two SetData overloads
 * choose between a fixed size and a text-measured size.
 */
using System.Drawing;
using lorlaZa;
using solvino.lorlaZa.Interfaces;

namespace solvino.lorlaZa.GraphicTools
{
    public class drawDirectToCanvasTextFrame : garvotor_interface_drawable, GraphicCanvasDrawingObjectInterface
    {
        public enum ColorSchemeDefinition
        {
            ColorSchemeGreen = 0,
            ColorSchemeGreenLight = 1,
            ColorSchemeRed = 2,
            ColorSchemeBlue = 3,
            ColorSchemeBlueLight = 4,
            ColorSchemeCyan = 5
        }

        public Color BorderColor = Color.DarkGreen;
        public Color FillColor = Color.DarkGreen;
        public Color ShadowColor = Color.Black;
        public Color TextColor = Color.White;

        public double XC;
        public double YC;
        public double PixelOffsetX;
        public double PixelOffsetY;
        public double Width;
        public double Height;

        /// <summary>
        /// Selects which part of the box sits at the anchor. Values 2, 5 and 8 center it
        /// horizontally, and 3, 6 and 9 move it left by the full width. Values 4, 5 and 6 raise
        /// yoffset by half the height, and 1, 2 and 3 by the full height. Zero or less, 7, and
        /// values above 9 apply no shift.
        /// </summary>
        public int MatrixPoint;
        public bool CalculateByText;

        public double TextSize = 8.0;
        public string TextString = string.Empty;

        public bool DrawShadow = true;
        public double TransparencyPercent = 60.0;

        public drawDirectToCanvasTextFrame()
        {

        }

        /// <summary>
        /// A value outside the listed cases leaves the colors unchanged.
        /// </summary>
        public void SetColorScheme(ColorSchemeDefinition def)
        {
            if (def == ColorSchemeDefinition.ColorSchemeGreen)
            {
                SetColorSchemeGreen();
            }
            else if (def == ColorSchemeDefinition.ColorSchemeGreenLight)
            {
                SetColorSchemeGreenLight();
            }
            else if (def == ColorSchemeDefinition.ColorSchemeRed)
            {
                SetColorSchemeRed();
            }
            else if (def == ColorSchemeDefinition.ColorSchemeBlue)
            {
                SetColorSchemeBlue();
            }
            else if (def == ColorSchemeDefinition.ColorSchemeBlueLight)
            {
                SetColorSchemeBlueLight();
            }
            else if (def == ColorSchemeDefinition.ColorSchemeCyan)
            {
                SetColorSchemeCyan();
            }
        }

        public void SetColorSchemeGreen()
        {
            this.BorderColor = Color.DarkGreen;
            this.FillColor = Color.DarkGreen;
            this.ShadowColor = Color.Black;
            this.TextColor = Color.White;
        }

        public void SetColorSchemeGreenLight()
        {
            this.BorderColor = Color.Green;
            this.FillColor = Color.LightGreen;
            this.ShadowColor = Color.Black;
            this.TextColor = Color.Black;
        }

        public void SetColorSchemeRed()
        {
            this.BorderColor = Color.DarkRed;
            this.FillColor = Color.Red;
            this.ShadowColor = Color.Black;
            this.TextColor = Color.White;
        }

        public void SetColorSchemeBlue()
        {
            this.BorderColor = Color.DarkBlue;
            this.FillColor = Color.Blue;
            this.ShadowColor = Color.Black;
            this.TextColor = Color.White;
        }

        public void SetColorSchemeBlueLight()
        {
            this.BorderColor = Color.Blue;
            this.FillColor = Color.LightBlue;
            this.ShadowColor = Color.Black;
            this.TextColor = Color.White;
        }

        public void SetColorSchemeCyan()
        {
            this.BorderColor = Color.Blue;
            this.FillColor = Color.Cyan;
            this.ShadowColor = Color.Black;
            this.TextColor = Color.Black;
        }

        public void SetShadowOff()
        {
            this.DrawShadow = false;
        }

        public bool drawObject(global::lorlaZa.localDisplayList GL)
        {
            GL.AddDrawDirectToCanvas(this);
            return true;
        }

        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            SizeF textsize = new SizeF(0, 0);
            double xoffset = PixelOffsetX;
            double yoffset = PixelOffsetY;

            if (CalculateByText)
            {
                // The returned size becomes the box size, while the out value is later used as the
                // text's offset inside the box. Without text measuring, that offset stays zero.
                SizeF s = canvas.MeasureTextSize(TextSize, TextString, out textsize);
                this.Width = s.Width;
                this.Height = s.Height;
            }

            // Example: MatrixPoint 5, Width 100, Height 20 and zero pixel offsets give xoffset -50
            // and yoffset 10, so the box is drawn at (xc - 50, yc - 10).
            if (MatrixPoint > 0)
            {
                if (MatrixPoint == 2 || MatrixPoint == 5 || MatrixPoint == 8)
                {
                    xoffset = xoffset - Width / 2;
                }
                else if (MatrixPoint == 3 || MatrixPoint == 6 || MatrixPoint == 9)
                {
                    xoffset = xoffset - Width;
                }

                if (MatrixPoint == 4 || MatrixPoint == 5 || MatrixPoint == 6)
                {
                    yoffset = yoffset + Height / 2;
                }
                else if (MatrixPoint == 1 || MatrixPoint == 2 || MatrixPoint == 3)
                {
                    yoffset = yoffset + Height;
                }
            }

            double trans = TransparencyPercent;
            // Without a shadow the transparency value is divided by three, so 60 becomes 20.
            if (!DrawShadow) trans = TransparencyPercent / 3;

            double xc, yc;
            canvas.TransformCoordWorldToPixel(XC, YC, out xc, out yc);
            // yoffset is subtracted from the pixel y, so positive offsets and the MatrixPoint
            // shifts move in the opposite pixel direction to x.
            bool _ = canvas.DrawShadowRectanglePIXEL(xc + xoffset, yc - yoffset, Width, Height, BorderColor, FillColor,
                DrawShadow, ShadowColor, trans);
            bool _1 = canvas.DrawTextPIXEL(TextString, TextSize, xc + xoffset + textsize.Width,
                yc - yoffset + textsize.Height,
                TextColor);

            return true;
        }

        /// <summary>
        /// Switches off text measuring, so Width and Height stay as given here.
        /// </summary>
        public void SetData(double xc, double yc, double width, double height, double offsetx, double offsety)
        {
            CalculateByText = false;
            this.XC = xc;
            this.YC = yc;
            this.Width = width;
            this.Height = height;
            this.PixelOffsetX = offsetx;
            this.PixelOffsetY = offsety;
        }

        /// <summary>
        /// Width and Height are not set here; they are measured from the text on every draw.
        /// </summary>
        public void SetData(double xc, double yc, string text, double textsize, double offsetx, double offsety)
        {
            CalculateByText = true;
            this.XC = xc;
            this.YC = yc;
            this.PixelOffsetX = offsetx;
            this.PixelOffsetY = offsety;
            this.TextString = text;
            this.TextSize = textsize;
        }

        public void SetMatrixPoint(int matrixpoint)
        {
            MatrixPoint = matrixpoint;
        }
    }
}

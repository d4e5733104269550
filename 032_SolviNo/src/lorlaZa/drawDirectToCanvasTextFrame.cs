/*
 * Draws a labelled box straight onto the canvas in pixels, anchored at a world position. The box
 * either has an explicit size or is measured from its text. It is shifted by a pixel offset and a
 * nine-point anchor, then drawn as a shadowed rectangle with the text over it. Colour presets fill
 * the four colour fields in one call. drawObject only registers the object, and the layout is
 * worked out afresh each time the canvas calls DrawToDrawingCanvas, so field changes in between
 * show on the next draw.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using valtenia;
using solvino.lorlaZa.Interfaces;

namespace lorlaZa
{
    //==========================================================================
    public class drawDirectToCanvasTextFrame : garvotor_interface_drawable, GraphicCanvasDrawingObjectInterface
    {
        //------------------------------------------------
        public bool CalculateByText = false;
        public double XC = 0.0;
        public double YC = 0.0;
        public double PixelOffsetX = 0.0;
        public double PixelOffsetY = 0.0;
        public double TextSize = 8.0;
        public double Width = 0.0;
        public double Height = 0.0;
        public string TextString = string.Empty;
        /// <summary>
        /// 0 means no anchor shift; 1-9 pick the anchor in a 3x3 grid, as applied in
        /// DrawToDrawingCanvas.
        /// </summary>
        public int MatrixPoint = 0;
        public bool DrawShadow = true;
        /// <summary>
        /// Passed to the rectangle as its alpha; a third of it is used when the shadow is off.
        /// </summary>
        public double TransparencyPercent = 60.0;
        public Color BorderColor = Color.DarkGreen;
        public Color FillColor = Color.DarkGreen;
        public Color ShadowColor = Color.Black;
        public Color TextColor = Color.White;
        //------------------------------------------------
        public drawDirectToCanvasTextFrame()
        {

        }
        //------------------------------------------------
        public enum ColorSchemeDefinition
        {
            ColorSchemeGreen,
            ColorSchemeGreenLight,
            ColorSchemeRed,
            ColorSchemeBlue,
            ColorSchemeBlueLight,
            ColorSchemeCyan,
            YellowOnBlack,
        }
        /// <summary>
        /// Each preset sets border, fill, shadow and text colour together; a value outside the
        /// listed members leaves the colours unchanged.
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
            else if (def == ColorSchemeDefinition.YellowOnBlack)
            {
                SetColorSchemeYellowOnBlack();
            }
        }
        public void SetColorSchemeGreen()
        {
            BorderColor = Color.DarkGreen;
            FillColor = Color.DarkGreen;
            ShadowColor = Color.Black;
            TextColor = Color.White;
        }
        public void SetColorSchemeGreenLight()
        {
            BorderColor = Color.Green;
            FillColor = Color.LightGreen;
            ShadowColor = Color.Black;
            TextColor = Color.Black;
        }
        public void SetColorSchemeRed()
        {
            BorderColor = Color.DarkRed;
            FillColor = Color.Red;
            ShadowColor = Color.Black;
            TextColor = Color.White;
        }
        public void SetColorSchemeBlue()
        {
            BorderColor = Color.DarkBlue;
            FillColor = Color.Blue;
            ShadowColor = Color.Black;
            TextColor = Color.White;
        }
        public void SetColorSchemeBlueLight()
        {
            BorderColor = Color.Blue;
            FillColor = Color.LightBlue;
            ShadowColor = Color.Black;
            TextColor = Color.White;
        }
        public void SetColorSchemeCyan()
        {
            BorderColor = Color.Blue;
            FillColor = Color.Cyan;
            ShadowColor = Color.Black;
            TextColor = Color.Black;
        }
        public void SetColorSchemeYellowOnBlack()
        {
            BorderColor = Color.Yellow;
            FillColor = Color.Black;
            ShadowColor = Color.Black;
            TextColor = Color.Yellow;
        }
        //------------------------------------------------
        public void SetShadowOff()
        {
            // Also makes the box more transparent, since DrawToDrawingCanvas divides the
            // transparency by three when there is no shadow.
            DrawShadow = false;
        }
        public bool drawObject(localDisplayList GL)
        {
            // Only queues this object; the layout and drawing happen in DrawToDrawingCanvas.
            GL.AddDrawDirectToCanvas(this);
            return true;
        }
        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            SizeF offSetText = new SizeF(0.0f, 0.0f);
            double pixelOffsetX = PixelOffsetX;
            double pixelOffsetY = PixelOffsetY;

            if(CalculateByText == true)
            {
                // Measuring overwrites the stored Width and Height, so an explicit size is
                // replaced while text mode is on; offSetText shifts the text inside the box.
                SizeF retText = canvas.MeasureTextSize(TextSize, TextString, out offSetText);
                Width = retText.Width;
                Height = retText.Height;
            }
            // Shifts the box so the world point lands on the chosen anchor; e.g. Width 80, Height
            // 20 and MatrixPoint 5 subtract 40 from the x offset and add 10 to the y offset, while
            // columns 1/4/7 and rows 7-9 get no shift.
            if (MatrixPoint > 0)
            {
                if (MatrixPoint == 2 || MatrixPoint == 5 || MatrixPoint == 8)
                {
                    pixelOffsetX -= (Width / 2.0);
                }
                else if(MatrixPoint == 3 || MatrixPoint == 6 || MatrixPoint == 9)
                {
                    pixelOffsetX -= (Width);
                }
                //------------------
                if (MatrixPoint == 4 || MatrixPoint == 5 || MatrixPoint == 6)
                {
                    pixelOffsetY += (Height / 2.0);
                }
                else if (MatrixPoint == 1 || MatrixPoint == 2 || MatrixPoint == 3)
                {
                    pixelOffsetY += (Height);
                }
            }
            double alpha = TransparencyPercent;
            // Without a shadow the box uses a third of the transparency value, e.g. 60 becomes 20.
            if (DrawShadow == false)
            {
                alpha = TransparencyPercent / 3.0;
            }
            double coordPosX, coordPosY;
            canvas.TransformCoordWorldToPixel(XC, YC, out coordPosX, out coordPosY);
            // Offsets are added in x but subtracted in y, so a positive PixelOffsetY or anchor
            // shift moves the box towards smaller pixel y.
            bool ret1 = canvas.DrawShadowRectanglePIXEL(coordPosX + pixelOffsetX, coordPosY - pixelOffsetY,
                    Width, Height, BorderColor, FillColor, DrawShadow, ShadowColor, alpha);
            // The text starts at the box corner plus the measured inner offset, which stays zero
            // when the size was given explicitly.
            bool ret2 = canvas.DrawTextPIXEL(TextString, TextSize, coordPosX + pixelOffsetX + offSetText.Width, coordPosY - pixelOffsetY + offSetText.Height, TextColor);
            return true;
        }
        //------------------------------------------------
        public void SetData(double xc, double yc, double width, double height, double offsetx, double offsety)
        {
            // Explicit size mode; TextString and TextSize keep their previous values and are still
            // drawn.
            CalculateByText = false;
            XC = xc;
            YC = yc;
            Width = width;
            Height = height;
            PixelOffsetX = offsetx;
            PixelOffsetY = offsety;
        }
        public void SetData(double xc, double yc, string text, double textsize, double offsetx, double offsety)
        {
            // Text mode; Width and Height are measured at draw time, so any values set beforehand
            // are replaced.
            CalculateByText = true;
            XC = xc;
            YC = yc;
            PixelOffsetX = offsetx;
            PixelOffsetY = offsety;
            TextString = text;
            TextSize = textsize;
        }
        public void SetMatrixPoint(int matrixpoint)
        {
            MatrixPoint = matrixpoint;
        }
        //------------------------------------------------
    }
}

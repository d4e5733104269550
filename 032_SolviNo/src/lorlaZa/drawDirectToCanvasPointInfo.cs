/*
 * Draws a point marker straight onto a 2D drawing canvas. The marker is a cross when
 * DrawPointIsLink is set and a circle when DrawPointIsOriginal is set, so both can appear
 * together, and it can carry up to two text frames. drawObject does no drawing: it only registers
 * the object with a display list, and the pixel work happens later when DrawToDrawingCanvas
 * receives a canvas. SetData fills most of the state in one call before that. Marker geometry is
 * measured in pixels around the transformed origin, while the text frames receive the world
 * origin.
 */
using HelixToolkit.Wpf;
using solvino.lorlaZa;
using solvino.lorlaZa.Interfaces;
using System;
using System.Drawing;

namespace lorlaZa
{
    public class drawDirectToCanvasPointInfo : garvotor_interface_drawable, GraphicCanvasDrawingObjectInterface
    {
        #region Just For Interop Session
        /// <summary>
        /// Radius sets the marker size, which is Radius / 1.5 in pixels, and it also sets the
        /// offset and distance handed to the text frames.
        /// </summary>
        public double Radius { get; set; } = 5.0;
        public double LineWidth { get; set; } = 1.0;
        public double Length { get; set; } = 1.0;
        public bool DrawShadow { get; set; } = true;
        public String StartText { get; set; } = String.Empty;
        public String EndText { get; set; } = String.Empty;

        public enum ArrowModeDef
        { 
            MidPoint,
            TopPoint,
        }
  

        public Color LineColorLink { get; set; } = Color.Black;
        public Color LineColorOriginal { get; set; } = Color.Black;
        #endregion Just For InteropSession


        public drawDirectToCanvasPointInfo()
        {
        }

        public double OriginX { get; set; }
        public double OriginY { get; set; }
        public double Angle { get; set; }
        public bool DrawPointIsLink { get; set; }
        public bool DrawPointIsOriginal { get; set; }
        public ArrowModeDef ArrowMode { get; set; }

        #region Own Implementation of ... (garvotor_interface_drawable)
        /// <summary>
        /// Defers drawing by adding itself to the display list's direct-to-canvas collection, and
        /// returns true without checking anything.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            GL.AddDrawDirectToCanvas(this);
            return true;
        }

        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            // The world origin is converted to pixels once, and every later line and circle is
            // placed as a pixel offset from (xc, yc).
            canvas.TransformCoordWorldToPixel(OriginX, OriginY, out double xc, out double yc);
            double pixelAngle = canvas.TransformAngleWorldToPixel(Angle);

            canvas.SetCurrentBorderFillMode(true, true);
            canvas.SetCurrentColorFill(Color.Yellow);

            // This border-only mode and the 50% transparency stay in force for all the shapes and
            // text below, until SetTransparencyPercentOFF at the end.
            canvas.SetCurrentBorderFillMode(true, false);
            canvas.SetTransparencyPercent(50.0);

            // lfac is the half-extent of the cross; with Radius 5, lfac is about 3.33, so each
            // diagonal runs from (xc-3.33, yc-3.33) to (xc+3.33, yc+3.33).
            double lfac = Radius / 1.5;

            if (DrawPointIsLink)
            {
                if (DrawShadow)
                {
                    // The shadow pass draws the same two diagonals first, so the coloured cross is
                    // drawn on top of it.
                    canvas.DrawShadowON(Color.Black, 50.0);
                    bool result1 = canvas.DrawLinePIXEL(xc - lfac, yc - lfac, xc + lfac, yc + lfac, LineWidth);
                    bool result2 = canvas.DrawLinePIXEL(xc - lfac, yc + lfac, xc + lfac, yc - lfac, LineWidth);
                    canvas.DrawShadowOFF();
                }

                canvas.SetCurrentColorBorder(LineColorLink);
                bool result3 = canvas.DrawLinePIXEL(xc - lfac, yc - lfac, xc + lfac, yc + lfac, LineWidth);
                bool result4 = canvas.DrawLinePIXEL(xc - lfac, yc + lfac, xc + lfac, yc - lfac, LineWidth);

                // The third pass draws a thinner YellowGreen stripe over the link-coloured cross;
                // with LineWidth 3 the inner lines are 1 pixel wide.
                canvas.SetCurrentColorBorder(Color.YellowGreen);

                canvas.DrawLinePIXEL(xc - lfac, yc - lfac, xc + lfac, yc + lfac, (LineWidth / 3.0));
                canvas.DrawLinePIXEL(xc - lfac, yc + lfac, xc + lfac, yc - lfac, (LineWidth / 3.0));
            }


            if (DrawPointIsOriginal)
            {
                // The circle radius equals the cross half-extent, so when both flags are set the
                // circle passes through the cross tips' bounding square corners' inscribed size.
                double localLongRadius = (Radius / 1.5);

                if (DrawShadow)
                {
                    canvas.DrawShadowON(Color.Black, 50.0);
                    bool result = canvas.DrawCirclePIXEL(xc, yc, localLongRadius, LineWidth);
                    canvas.DrawShadowOFF();
                }

                canvas.SetCurrentColorBorder(LineColorOriginal);
                canvas.DrawCirclePIXEL(xc, yc, localLongRadius, LineWidth);
            }

            double localOffset, localDistance;

            // Both text frames use Radius as their offset and distance: the start text gets
            // negative values and the end text the mirrored positive ones, with half the distance
            // as the last argument.
            localOffset = Radius;
            localDistance = Radius;

            // An empty string skips its frame; StartText and EndText must not be null, because
            // their Length is read.
            if (StartText.Length > 0)
            {

                drawDirectToCanvasTextFrame localText = new drawDirectToCanvasTextFrame();
                localText.SetData(this.OriginX, this.OriginY, StartText,
                    localOffset, (-localDistance), ((-localDistance) / 2.0));
                // The start text uses the green scheme and matrix point 9, and the end text uses
                // blue and matrix point 1, so the two labels differ in colour and anchor.
                localText.SetColorScheme(drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeGreen);
                localText.SetMatrixPoint(9);
                bool result2 = localText.DrawToDrawingCanvas(canvas);
            }

            if (EndText.Length > 0)
            {

                drawDirectToCanvasTextFrame localText = new drawDirectToCanvasTextFrame();
                localText.SetData(this.OriginX, this.OriginY, EndText,
                    localOffset, localDistance, (localDistance / 2.0));
                localText.SetColorScheme(drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeBlue);
                localText.SetMatrixPoint(1);

                localText.DrawToDrawingCanvas(canvas);
            }


            // Turns off the transparency set above, so later drawing on the same canvas is not
            // affected by it.
            canvas.SetTransparencyPercentOFF();

            return true;
        }

        /// <summary>
        /// Sets position, texts, size, width, flags and colours; Angle, ArrowMode, DrawShadow and
        /// Length keep their previous values or defaults.
        /// </summary>
        public void SetData(string startString, string endString,
                            double xc, double yc, double radius,
                            double linewidth,
                            bool drawIsLink,
                            Color linkColor,
                            bool drawIsOriginal,
                            Color originalColor)
        {
            this.StartText = startString;
            this.EndText = endString;

            this.OriginX = xc; this.OriginY = yc;
            this.Radius = radius;
            LineWidth = linewidth;
            this.DrawPointIsLink = drawIsLink;
            this.LineColorLink = linkColor;
            this.DrawPointIsOriginal = drawIsOriginal;
            this.LineColorOriginal = originalColor;

        }
        #endregion
    }
}

/*
 * Draws a reference line across the screen at world Y zero, with a label saying the cut reference
 * horizon lies on base 0, directly in pixel coordinates. drawObject only registers this object
 * with AddDrawDirectToCanvas, and the painting is done in DrawToDrawingCanvas.
 */
using solvino.lorlaZa.Interfaces;
using lorlaZa;
using static lorlaZa.graphicDataSourceModule;
using System.Drawing;

namespace bridaVik.FunctionHorizonCut
{
    public class drawDirectToCanvasNormalNull : garvotor_interface_drawable
        , GraphicCanvasDrawingLocalObjectInterface
        , GraphicCanvasDrawingObjectInterface
    {
        public drawDirectToCanvasNormalNull()
        {
        }

        public bool drawObject(localDisplayList GL)
        {
            GL.AddDrawDirectToCanvas(this);
            return true;
        }

        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            // Only the pixel Y of the world origin is used; X comes from the screen extents.
            canvas.TransformCoordWorldToPixel(0.0, 0.0, out double pixelX, out double pixelY);

            Extents2D extents = new Extents2D();
            canvas.GetScreenExtentsPIXEL(extents);

            //draw line
            canvas.SetCurrentColorBorder(Color.DarkGray);
            // Spans the visible width, inset 5 pixels on each side.
            canvas.DrawLinePIXEL(extents.ExtentsMinX + 5.0, pixelY, extents.ExtentsMaxX - 5.0, pixelY, 1.0);

            // Placed 20 pixels in from the left edge and 25 pixels off the line in Y; the return
            // value of DrawTextPIXEL is ignored and true is returned regardless.
            bool draw = canvas.DrawTextPIXEL("Der Bezugshorizont zur Berechnung des Schnitte liegt auf der Basis (0)", 20.0, extents.ExtentsMinX + 20.0, pixelY - 25.0, Color.DarkGray);

            return true;
        }
    }
}

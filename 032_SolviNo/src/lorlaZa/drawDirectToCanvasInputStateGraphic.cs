/*
 * Draws a cursor-style marker in pixels around a world position, directly on the canvas: a circle,
 * an upright cross, a diagonal cross or any mix of them. Each SetData method switches on its own
 * shape and overwrites the shared centre, radius and line width. No method switches a shape off,
 * so shapes from several calls are drawn together at the last centre. drawObject only registers
 * the object; the work happens when the canvas calls DrawToDrawingCanvas.
 */
using System.Windows.Forms;
using System.Windows;
using valtenia;
using ralvelin;
using caldero;
using solsaBex;
using telsaLor;
using solvino.lorlaZa.Interfaces;

namespace lorlaZa
{
    //==========================================================================
    public class drawDirectToCanvasInputStateGraphic : garvotor_interface_drawable, GraphicCanvasDrawingObjectInterface
    {
        //------------------------------------------------
        public bool DrawCircle = false;
        public bool DrawCross00 = false;
        public bool DrawCross45 = false;
        public double XC = 0.0;
        public double YC = 0.0;
        public double Radius = 0.0;
        public int LineWidth = 1;
        public bool UseInnerOffset = false;
        //------------------------------------------------
        public drawDirectToCanvasInputStateGraphic()
        {

        }
        public bool drawObject(localDisplayList GL)
        {
            // Only queues this object; drawing happens later through DrawToDrawingCanvas.
            GL.AddDrawDirectToCanvas(this);
            return true;
        }
        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            Radius = 15.0;

            double posXP, posYP;
            // The centre is converted to pixels, while the radius and line width stay pixel
            // values.
            canvas.TransformCoordWorldToPixel(XC, YC, out posXP, out posYP);

            if (DrawCircle == true)
            {
                // Outline only, no fill.
                canvas.SetCurrentBorderFillMode(true, false);
                bool ret = canvas.DrawCirclePIXEL(posXP, posYP, Radius, LineWidth);
            }
            if (DrawCross00 == true)
            {
                // Horizontal and vertical lines through the centre, each 2*Radius long.
                bool ret1 = canvas.DrawLinePIXEL(posXP - Radius, posYP, posXP + Radius, posYP, LineWidth);
                bool ret2 = canvas.DrawLinePIXEL(posXP, posYP + Radius, posXP, posYP - Radius, LineWidth);
            }
            if (DrawCross45 == true)
            {
                if (UseInnerOffset == true)
                {
                    // Leaves the centre open: with Radius 15, each of the four diagonal strokes
                    // runs from offset (7.5, 7.5) to (15, 15) in its own quadrant.
                    double open = Radius / 2.0;
                    bool ret1 = canvas.DrawLinePIXEL(posXP - open, posYP - open, posXP - Radius, posYP - Radius, LineWidth);
                    bool ret2 = canvas.DrawLinePIXEL(posXP + open, posYP - open, posXP + Radius, posYP - Radius, LineWidth);
                    bool ret3 = canvas.DrawLinePIXEL(posXP - open, posYP + open, posXP - Radius, posYP + Radius, LineWidth);
                    bool ret4 = canvas.DrawLinePIXEL(posXP + open, posYP + open, posXP + Radius, posYP + Radius, LineWidth);
                }
                else
                {
                    // Two full diagonals crossing at the centre, spanning the square of half-side
                    // Radius.
                    bool ret1 = canvas.DrawLinePIXEL(posXP - Radius, posYP - Radius, posXP + Radius, posYP + Radius, LineWidth);
                    bool ret2 = canvas.DrawLinePIXEL(posXP - Radius, posYP + Radius, posXP + Radius, posYP - Radius, LineWidth);
                }
            }
            return true;
        }
        //------------------------------------------------
        public void SetDataCircle(double xc, double yc, double radius, int linewidth)
        {
            DrawCircle = true;
            XC = xc;
            YC = yc;
            Radius = radius;
            LineWidth = linewidth;
        }
        public void SetDataCross00(double xc, double yc, double radius, int linewidth)
        {
            DrawCross00 = true;
            XC = xc;
            YC = yc;
            Radius = radius;
            LineWidth = linewidth;
        }
        /// <summary>
        /// useInnerOffset defaults to false, which gives full diagonals.
        /// </summary>
        public void SetDataCross45(double xc, double yc, double radius, int linewidth, bool useInnerOffset = false)
        {
            DrawCross45 = true;
            XC = xc;
            YC = yc;
            Radius = radius;
            LineWidth = linewidth;
            UseInnerOffset = useInnerOffset;
        }
        //------------------------------------------------
    }
}

/*
 * Draws a grey horizontal reference line labelled "Normalnull" across the visible width.
 * drawObject asks the display list to call DrawToDrawingCanvas, which converts world height 0
 * shifted by OffsetZ to a pixel row on every draw.
 */
using lorlaZa;
using solvino.lorlaZa.Interfaces;

namespace zendaZa.torvaRel
{
    /// <summary>
    /// Zeichnet eine Normalennullhöhe - in Scrrenkoordinatenmodus, d.h. verschiebt sich beim pan automatisch....
    /// 
    /// 
    /// </summary>
    public class drawDirectToCanvasNormalNull : lorlaZa.garvotor_interface_drawable, GraphicCanvasDrawingLocalObjectInterface, GraphicCanvasDrawingObjectInterface

    {
        public double OffsetZ = 0.0;
        public bool drawObject(localDisplayList GL)
        {
            GL.AddDrawDirectToCanvas(this);
            return true;
        }

        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            // The world height is -OffsetZ; for example, OffsetZ 2 puts the line at world y -2.
            // Only the resulting pixel row is used.
            canvas.TransformCoordWorldToPixel(0, 0 - this.OffsetZ, out var pixX, out var pixY);
            var ext = new graphicDataSourceModule.Extents2D();
            canvas.GetScreenExtentsPIXEL(ext);

            canvas.SetCurrentColorBorder(System.Drawing.Color.DarkGray);
            // The line is inset 5 px from each side of the screen; the label starts 20 px in and
            // 25 px above the line.
            var worked = canvas.DrawLinePIXEL(ext.ExtentsMinX + 5, pixY, ext.ExtentsMaxX - 5, pixY, 1);
            var worked1 = canvas.DrawTextPIXEL("Normalnull", 20, ext.ExtentsMinX + 20, pixY - 25, System.Drawing.Color.DarkGray);
            return true;
        }
    }
}

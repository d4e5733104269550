/*
 * Draws a pick marker in a graphic view, a circle set off from a picked point and joined to it by
 * a line, and lets that marker be selected. drawObject must run first: it picks the colour and
 * head offset from the coordinate flag, puts a small point at the centre into the display list and
 * registers the object for direct drawing. The canvas later calls DrawToDrawingCanvas, and the
 * selection pass calls IF_GetSelectionData. Both of these read the headPoint that the last
 * drawObject call set.
 */
using System.Linq;
using System.Drawing;

using GeometrieManager;
using solvino;
using fennoNor;

using solvino.lorlaZa.Interfaces;
using static lorlaZa.graphicDataSourceModule;



namespace zendaZa
{
    //---------------------------------------------------------------------------
    public class PickedNeedle : lorlaZa.garvotor_interface_drawable, GraphicCanvasDrawingObjectInterface, GraphicInputHandlerInterfaceSelection
    {
        /// <summary>
        /// World position of the circle. It is set only in drawObject, as centerPoint plus a fixed
        /// offset.
        /// </summary>
        GeoPoint headPoint;
        GeoPoint centerPoint;
        /// <summary>
        /// Chooses both the head offset and the fill colour in drawObject. The default of true is
        /// always replaced by the constructor argument.
        /// </summary>
        bool isUTM_Coord = true;
        public int ZoneNumber;
        /// <summary>
        /// Red is only the starting value, because drawObject assigns the colour again before any
        /// drawing.
        /// </summary>
        private Color FillCol = Color.Red;
        //-----------------------------------------------------------------------------
        public PickedNeedle(GeoPoint center, string description, bool isUTM)
        {
            // Keeps its own GeoPoint built from center, which is where the needle line starts.
            centerPoint = new GeoPoint(center);
            Description = description;
            isUTM_Coord = isUTM;
        }
        //-----------------------------------------------------------------------------
        public GeoPoint CenterPoint
        {
            get { return centerPoint; }
        }
        //-----------------------------------------------------------------------------
        public bool IsUTM
        {
            get { return isUTM_Coord; }
        }
        //-----------------------------------------------------------------------------
        public string Description = "";
        public override string ToString()
        {
            return Description;
        }
        //-----------------------------------------------------------------------------
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            // Example: a UTM point at (1000, 2000) gets its head at (31000, 52000) and a blue
            // fill. The same point with isUTM false gets (21000, 53000) and a red fill.
            if (isUTM_Coord)
            {
                FillCol = Color.Blue;
                headPoint = new GeoPoint(centerPoint.X + 30000, centerPoint.Y + 50000);
            }
            else
            {
                FillCol = Color.Red;
                headPoint = new GeoPoint(centerPoint.X + 20000, centerPoint.Y + 51000);
            }
            // Only the tiny point goes into the display list here. The circle and line are drawn
            // later by the canvas through DrawToDrawingCanvas.
            GL.AddPoint2D(centerPoint, 0.01, 0.01);
            GL.AddDrawDirectToCanvas(this);
            return true;
        }
        //-----------------------------------------------------------------------------
        // The GraphicCanvasDrawingObjectInterface
        //-----------------------------------------------------------------------------
        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            double circleRadius = 10.0;
            double lineWidth = 1.0;

            // this is the draw routine, which is called from the canvas
            // all geometrical information from the picked object which is required for
            // drawing must be stored localy
            //
            // the function is called from the canvas, so all attributes of the canvas are valid

            double xPix, yPix, xPixC, yPixC;
            // Both ends are converted to pixels at draw time, so the circle keeps its 10 pixel
            // radius at any zoom while its position follows the view.
            canvas.TransformCoordWorldToPixel(headPoint.X, headPoint.Y, out xPix, out yPix);
            canvas.TransformCoordWorldToPixel(centerPoint.X, centerPoint.Y, out xPixC, out yPixC);

            // Transparency and shadow are switched on just around the circle and switched off
            // again before the line, so the line is drawn opaque and without a shadow.
            canvas.SetTransparencyPercent(50.0);
            canvas.SetCurrentBorderFillMode(true, true);
            canvas.SetCurrentColorBorder(Color.DarkBlue);
            canvas.SetCurrentColorFill(FillCol);
            canvas.SetCurrentLineWidth(lineWidth);
            canvas.DrawShadowON(Color.Black, 50.0);
            bool retVal = canvas.DrawCirclePIXEL(xPix, yPix, circleRadius, lineWidth);
            canvas.DrawShadowOFF();
            canvas.SetTransparencyPercentOFF();
            // Linie zum Hinweis auf den originalen Punkt von pickedPoint
            bool retVal2 = canvas.DrawLinePIXEL(xPixC, yPixC, xPix, yPix, 2.0);
            
            return true;
        }
        //-----------------------------------------------------------------------------
        public void IF_GetSelectionData(SelectionData2D selectionData)
        {
            // The test uses the head rather than the picked centre, so the needle is selected by
            // clicking its circle. A distance exactly equal to the search radius still counts as a
            // hit.
            double searchRadis = selectionData.GetSearchRadius();
            double dist = selectionData.GetCoordDistance2DToCursor(headPoint.X, headPoint.Y);
            if (dist <= searchRadis)
            {
                selectionData.AddOriginalObject(headPoint.X, headPoint.Y);
            }
        }
    }
}

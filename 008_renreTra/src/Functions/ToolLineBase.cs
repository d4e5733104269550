/*
 * Base for the line-editing tools: it keeps the line being edited in _currentLine and offers
 * helpers to select a line and to find the segment or vertex of a screen polyline closest to the
 * mouse. Both helpers work in the canvas coordinates of the polyline passed in, so callers first
 * project the line's vertices onto the canvas.
 */
using SkiaSharp;
using System.Windows.Forms;
using renreTra.UserInterface;
using renreTra.DataStructures;
using GeometrieManager;
using solsaBex;
using torvaRel;
using solvino;
using ixderen.LineDataFunctions;
using renreTra.Functions.Face3D;
using System.Linq.Expressions;
using System.Diagnostics.Eventing.Reader;

namespace renreTra.Functions
{
    public class ToolLineBase : ToolBaseClass
    {
        protected ICloudLine _currentLine;

        public ToolLineBase() : base()
        {

        }

        /// <summary>
        /// Restricts selection to cloud lines before asking; the tools here call
        /// SetSelectionByTypeOff once a line is chosen.
        /// </summary>
        protected garvotor_selectableObject SelectLine()
        {
            GetInputHandler().SetSelectionByTypeOn();
            GetInputHandler().AddSelectionByType(typeof(ICloudLine));

            GetInputHandler().DisplayMessage("Wählen sie eine Linie aus");

            return SelectObject();

        }

        /// <summary>
        /// Ermittelt den nächsten Streckenabschnitt.
        /// </summary>
        /// <param name="mousex"></param>
        /// <param name="mousey"></param>
        /// <param name="distanceCursorToSegement"></param>
        /// <param name="indexNearestSegementStart"></param>
        /// <returns></returns>
        protected bool getNearestSegment(GeoObjectPolyline polylineView, float mousex, float mousey, out double distanceCursorToSegement, out int indexNearestSegementStart)
        {
            GeoTool gt = GeoTool.Get();

            // Defaults for the out values; the polyline call assigns them again, and its bool
            // result tells whether a segment was found.
            distanceCursorToSegement = double.MaxValue;
            indexNearestSegementStart = -1;

            return polylineView.GetClosestSegment(new GeoPoint(mousex, mousey), out distanceCursorToSegement, out indexNearestSegementStart);
        }

        protected bool getNearestVertex(GeoObjectPolyline polylineView, float mousex, float mousey, out double distanceToVertex, out int indexNearestVertex)
        {
            GeoPoint p1 = new(mousex, mousey);
            GeoPoint p2;
            return polylineView.GetClosestVertex(p1, out p2, out distanceToVertex, out indexNearestVertex);
        }
    }
}

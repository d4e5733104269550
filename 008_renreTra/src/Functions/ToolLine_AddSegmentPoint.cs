/*
 * Inserts picked cloud points into an existing line between two of its vertices. On every mouse
 * move the drag callback projects the line onto the canvas, finds the segment nearest the mouse
 * and stores its start index and a flag in fields. ToolFunction reads these when a point is
 * picked, so the new vertex goes into the segment hovered last. Inserted vertices go on an undo
 * stack that Backspace pops.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GeometrieManager;
using System.Drawing;
using renreTra.UserInterface;
using renreTra.DataStructures;
using torvaRel;
using System.Media;
using solsaBex;

namespace renreTra.Functions
{
    /// <summary>
    /// Tool zum Hinzufügen von Streckenabschnitte.
    /// </summary>
    public class ToolLine_AddSegmentPoint : ToolLineBase
    {

        /// <summary>
        /// Index of the start vertex of the hovered segment, written by the drag callback and valid
        /// only while _mouseoversegment is true.
        /// </summary>
        private int _posofinstertedpoint;
        /// <summary>
        /// The bottom entry is the null pushed in the constructor, so undo stops before vertices
        /// the line already had.
        /// </summary>
        private Stack<StackVertexPoint> _stack = new Stack<StackVertexPoint>();
        /// <summary>
        /// Cleared at the start of every mouse move and set only when a nearest segment was found.
        /// </summary>
        private bool _mouseoversegment = false;

        private float _x = float.MinValue;
        private float _y = float.MinValue;

        public ToolLine_AddSegmentPoint() : base()
        {
            _stack.Push(null);
        }

        private class StackVertexPoint
        {
            internal CommonDataLineVertex vertex;
            public StackVertexPoint(CommonDataLineVertex v)
            {
                this.vertex = v;
            }
        }

        /// <summary>
        /// Startet das Tool
        /// </summary>
        public void AddSegmentPoint()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            garvotor_selectableObject selectedObject = SelectLine();

            // Anything other than a cloud line, including no selection, ends the tool.
            if (selectedObject is ICloudLine == false) return;

            GetInputHandler().SetSelectionByTypeOff();
            GetInputHandler().SetKeyEventFunction(CallKeyEvent);
            GetInputHandler().SetDraggingFunction(CallDraggingMouseMove);

            _currentLine = (ICloudLine)selectedObject;

            GetInputHandler().DisplayMessage("Linie <" + _currentLine.GetName() + "> ausgewählt");

            Highlight(_currentLine);

            while (true)
            {
                ICloudPoint cloudpoint = SelectCloudPoint();

                if (cloudpoint == null)
                {
                    break;
                }

                IList<CommonDataLineVertex> vertices = _currentLine.GetVertexList();

                // A pick made while no segment is hovered adds nothing, and the loop waits for the
                // next pick.
                if (_mouseoversegment)
                {
                    CommonDataLineVertex v1 = vertices[_posofinstertedpoint];

                    // The new vertex is placed relative to v1, the start of the hovered segment;
                    // for example, hovering the segment between vertices 2 and 3 gives index 2.
                    CommonDataLineVertex newVertex = _currentLine.InsertVertex(v1, cloudpoint.X, cloudpoint.Y, cloudpoint.Z);
                    _stack.Push(new StackVertexPoint(newVertex));

                    _currentLine.SetImportStatus(ImportState.IsEdited);

                    RedrawTemp();

                    GetInputHandler().DisplayMessage("Punkt hinzugefügt! Für den nächsten Punkt klicken [Backspace=Letzte Aktion Rückgängig]");
                }
            }
        }

        /// <summary>
        /// Verwaltet die Bewegung der Maus über dem Zeichenfenster.
        /// </summary>
        /// <param name="canvas"></param>
        private void CallDraggingMouseMove(garvotor_drawingCanvas canvas)
        {
            _mouseoversegment = false;

            if (_currentLine != null)
            {
                Color drawcolor = Color.Yellow;
                _currentLine.drawObject(canvas);

                float mousex, mousey;
                canvas.GetCurrentMouseCoord(out mousex, out mousey);

                if (_currentLine.GetVertexCount() > 0)
                {
                    IList<CommonDataLineVertex> points = _currentLine.GetVertexList();

                    float px, py;
                    GeoObjectPolyline polyline = new();
                    // Vertices are converted to canvas coordinates so the segment search compares
                    // them with the mouse position in the same space.
                    foreach (CommonDataLineVertex v in points)
                    {
                        canvas.CoordTransformIN(v, out px, out py);
                        polyline.AddPoint(px, py);
                    }

                    // Suche nach dem nächsten Segment zum Mauspunkt

                    double nearestDistance = double.MinValue;
                    int nearestpointindex = -1;


                    if (getNearestSegment(polyline, mousex, mousey, out nearestDistance, out nearestpointindex))
                    {
                        _mouseoversegment = true;
                        // The segment index refers to this projected polyline, whose point order
                        // matches the vertex list. Index i and i+1 are the segment's ends, and i
                        // is also a valid vertex index for ToolFunction.
                        GeoPoint p1 = polyline.PL[nearestpointindex];
                        GeoPoint p2 = polyline.PL[nearestpointindex + 1];
                        GeoPoint p3 = new(mousex, mousey);

                        /* Visualisierung */
                        canvas.DrawLine(p1, p3, drawcolor, 1F);
                        canvas.DrawLine(p2, p3, drawcolor, 1F);

                        _posofinstertedpoint = nearestpointindex;
                        _x = mousex;
                        _y = mousey;
                    }
                }
            }
        }

        private void CallKeyEvent(InputHandlerInteractive inputhandler, KeyEventArgs e)
        {
            Keys abortkey = Keys.Back;

            if (e.KeyCode == abortkey)
            {
                // Backspace removes only vertices inserted by this tool, the most recent first.
                if (_stack.Peek() != null)
                {
                    StackVertexPoint svp = _stack.Pop();
                    _currentLine.DeletePoint(svp.vertex);
                    RedrawTemp();
                }
            }
        }
    }
}

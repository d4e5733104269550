/*
 * Extends an existing line chosen by the user by appending picked cloud points at its last vertex
 * or at its first vertex, depending on _mode. Each added vertex is pushed on an undo stack, and
 * Backspace pops it and deletes that vertex from the line. While picking, the drag callback
 * redraws the line and a yellow line from the current end vertex to the mouse.
 */
using System.Collections.Generic;
using GeometrieManager;
using System.Windows.Forms;
using System.Drawing;
using renreTra.UserInterface;
using renreTra.DataStructures;
using torvaRel;
using System.Media;
using solsaBex;

namespace renreTra.Functions
{
    /// <summary>
    /// Tool zum Hinzufügen von Endpunkten.
    /// </summary>
    public class ToolLine_AddPoint : ToolLineBase
    {
        /// <summary>
        /// Chooses which end the next point attaches to; the drag preview reads the same field, so
        /// the line it draws starts where the point will go.
        /// </summary>
        private AddPointMode _mode;

        private bool _skipfirst = true;
        /// <summary>
        /// Undo stack of added vertices. Its bottom entry is the null pushed in the constructor, so
        /// Peek returning null means nothing is left to undo. The stack lives as long as the tool
        /// instance, across runs.
        /// </summary>
        private Stack<StackVertexPoint> _stack = new Stack<StackVertexPoint>();

        public ToolLine_AddPoint() : base()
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

        enum AddPointMode
        {
            AddPointEnd,
            AddPointBegin
        }

        /// <summary>
        /// Verlängert die Strecke mit bestehenden Endpunkten. <br/>
        /// Neuer Punkt der am Endpunkt hinzugefügt wird: <see cref="AddPointMode.AddPointEnd"/>. <br/>
        /// Neuer Punkt der am Startpunkt hinzugefügt wird: <see cref="AddPointMode.AddPointBegin"/>. <br/>
        /// </summary>
        public void AddPoint()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            garvotor_selectableObject selectedObject = SelectLine();

            // Anything other than a cloud line, including no selection, ends the tool at once.
            if (selectedObject is ICloudLine == false) return;

            GetInputHandler().SetSelectionByTypeOff();
            GetInputHandler().SetKeyEventFunction(CallKeyEvent);
            GetInputHandler().SetDraggingFunction(CallDraggingMouseMove);


            _currentLine = (ICloudLine)selectedObject;

            GetInputHandler().DisplayMessage("Linie <" + _currentLine.GetName() + "> ausgewählt");

            Highlight(_currentLine);

            // Cleared once a line is chosen; until then the drag callback draws no line to the
            // mouse.
            if (_skipfirst)
            {
                _skipfirst = false;
            }

            while (true)
            {

                // A null pick ends the loop; the line keeps the points already added.
                ICloudPoint cloudpoint = SelectCloudPoint();

                if (cloudpoint == null)
                {
                    break;
                }

                CommonDataLineVertex newVertex;

                switch (_mode)
                {
                    case AddPointMode.AddPointEnd:
                        // The new vertex is attached relative to the current last vertex, and the
                        // returned vertex is kept for undo.
                        newVertex = _currentLine.AddVertexWithVertex((CommonDataLineVertex)_currentLine.GetLastVertex(), cloudpoint.X, cloudpoint.Y, cloudpoint.Z);
                        _stack.Push(new StackVertexPoint(newVertex));
                        break;
                    case AddPointMode.AddPointBegin:
                        newVertex = _currentLine.AddVertexWithVertex((CommonDataLineVertex)_currentLine.GetFirstVertex(), cloudpoint.X, cloudpoint.Y, cloudpoint.Z);
                        _stack.Push(new StackVertexPoint(newVertex));
                        break;
                }

                RedrawTemp();
                // Marks the line as edited after every added point.
                _currentLine.SetImportStatus(ImportState.IsEdited);

                GetInputHandler().DisplayMessage("Der gewählte Punkt wurde hinzugefügt. [" + AbortButton + "=Abbruch]");
            }
        }

        private void CallKeyEvent(InputHandlerInteractive inputhandler, KeyEventArgs e)
        {
            Keys abortkey = Keys.Back;

            if (e.KeyCode == abortkey)
            {
                // The null sentinel stops popping below the first added vertex, so Backspace
                // cannot delete vertices the line already had.
                if (_stack.Peek() != null)
                {
                    StackVertexPoint svp = _stack.Pop();
                    _currentLine.DeletePoint(svp.vertex);
                    RedrawTemp();
                }
            }
        }

        /// <summary>
        /// Verwaltet die Bewegung der Maus über dem Zeichenfenster.
        /// </summary>
        /// <param name="canvas"></param>
        private void CallDraggingMouseMove(garvotor_drawingCanvas canvas)
        {
            if (_currentLine != null)
            {
                Color drawcolor = Color.Yellow;
                _currentLine.drawObject(canvas);

                float mousex, mousey;
                canvas.GetCurrentMouseCoord(out mousex, out mousey);

                if (_skipfirst == false)
                {
                    // Defaults to the mouse position; the switch replaces it with the canvas
                    // position of the end vertex chosen by _mode.
                    float mx = mousex;
                    float my = mousey;

                    switch (_mode)
                    {
                        case AddPointMode.AddPointEnd:
                            canvas.CoordTransformIN(_currentLine.GetLastVertex(), out mx, out my);
                            break;
                        case AddPointMode.AddPointBegin:
                            canvas.CoordTransformIN(_currentLine.GetFirstVertex(), out mx, out my);
                            break;
                    }
                    // virtueller Strich
                    canvas.DrawLine(mx, my, mousex, mousey, drawcolor, 1F);
                }
            }
        }
    }
}

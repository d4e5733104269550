/*
 * Builds cloud lines from picked project points in three modes set by the public flags: a polyline
 * that is returned but not added to the project, a two-vertex line that is returned only when
 * complete, or repeated lines added to the project with default values. ToolFunction runs an outer
 * loop that starts one line per pass and an inner loop that appends one vertex per picked point.
 * The key callback can undo the last vertex, close the line (S) or finish it (E). S and E set
 * _skipped and cancel the pending selection, and a null pick with _skipped set counts as finishing
 * rather than aborting.
 */
using System.Linq;
using GeometrieManager;
using renreTra.UserInterface;
using renreTra.DataStructures;
using System.Windows.Forms;
using System.Drawing;
using solsaBex;

using torvaRel;
using solvino;

namespace renreTra.Functions
{
    /// <summary>
    /// Tool zum Erstellen einer oder mehrerer Linien, auf Basis der selektierten Projektpunkte.
    /// </summary>
    public class ToolInputLine : ToolLineBase
    {
        /// <summary>
        /// Flags read by ToolFunction; each entry method below sets all four of them before
        /// running.
        /// </summary>
        public bool OnlyTwoVertices = false;
        public bool AddLineToProject = true;
        public bool RepeatFunction = true;
        public bool UseMetaData = true;

        /// <summary>
        /// Null at the start of each run; set to the line being built once it has at least two
        /// vertices.
        /// </summary>
        public ICloudLine CreatedLine;

        /// <summary>
        /// True when the current null pick came from S or E instead of an abort; reset before every
        /// pick.
        /// </summary>
        private bool _skipped;

        public ToolInputLine() : base()
        {

        }


        /// <summary>
        /// Erstellt eine neue Polylinie auf Basis der selektierten Projektpunkte. Die erstellt Polylinie wird dabei nicht der Punktwolke hinzugefügt.
        /// </summary>
        /// <returns></returns>
        public ICloudLine CreateNewPolyline()
        {
            AddLineToProject = false;
            RepeatFunction = false;
            UseMetaData = false;
            OnlyTwoVertices = false;

            PerformToolFunction();

            return CreatedLine;

        }

        /// <summary>
        /// Erstellt eine neue Linie (Anzahl Vertices = 2) auf Basis der selektierten Projektpunkte. Die erstellt Linie wird dabei nicht der Punktwolke hinzugefügt.
        /// </summary>
        /// <returns></returns>
        public ICloudLine CreateNewSingleLine()
        {
            AddLineToProject = false;
            RepeatFunction = false;
            OnlyTwoVertices = true;
            UseMetaData = false;

            PerformToolFunction();

            if (CreatedLine != null && CreatedLine.GetVertexCount() == 2)
            {
                return CreatedLine;
            }

            return null;

        }

        /// <summary>
        /// Startet das Tool, die erstellte Linie wird automatisch der Punktwolke hinzugefügt.
        /// </summary>
        public void AddNewLine()
        {
            AddLineToProject = true;
            RepeatFunction = true;
            UseMetaData = true;
            OnlyTwoVertices = false;
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            _currentLine = PointCloudFactory.CreateCloudLine();
            CreatedLine = null;

            ICloudLine lastline = null;

            // lastline seeds the default values of the first new line from the project's most
            // recent line; it stays null for an empty project.
            if (PointCloudApplication.Instance.Project.CloudLines.Count > 0)
            {
                lastline = PointCloudApplication.Instance.Project.CloudLines.Last();
            }

            GetInputHandler().SetDraggingFunction(CallDraggingMouseMove);
            GetInputHandler().SetKeyEventFunction(CallKeyEvent);

            bool repeatfunction = true;

            while (repeatfunction)
            {
                // Cleared on each pass and set again only by S or E in repeat mode or by adding a
                // line in repeat mode. An abort with fewer than two vertices therefore stops the
                // tool, and the non-repeating modes always run a single pass.
                repeatfunction = false;
                GetInputHandler().DisplayMessage("Linienpunkt wählen: [" + AbortButton + "=Abbruch]");

                if (UseMetaData) PointCloudApplication.Instance.SetDefaultValuesForModulLine(_currentLine, lastline);

                while (true)
                {
                    _skipped = false;

                    ICloudPoint cloudpoint = SelectCloudPoint();

                    if (cloudpoint == null)
                    {
                        // S or E produced this null; in repeat mode the outer loop runs again
                        // after the line is handled below.
                        if (_skipped && RepeatFunction)
                        {
                            repeatfunction = true;
                            break;
                        }

                        break;
                    }

                    _currentLine.AddPoint(cloudpoint.X, cloudpoint.Y, cloudpoint.Z);
                    RedrawTemp();

                    // In two-vertex mode the second pick ends the inner loop on its own, without S
                    // or E.
                    if (OnlyTwoVertices)
                    {
                        if (_currentLine.GetVertexCount() == 2)
                        {
                            GetInputHandler().DisplayMessage("Es wurde nun eine Polylinie mi zwei Punkten erzeugt");
                            break;
                        }
                    }

                    GetInputHandler().DisplayMessage("Weiteren Punkt wählen oder [" + Keys.S + "=Schließen] [" + Keys.E + "=Fertigstellen] [" + AbortButton + "=Abbruch]");
                }

                // Example: three picks followed by E store the line in CreatedLine; with
                // AddLineToProject it is added, given default values, and a new empty line is
                // started for the next pass.
                if (_currentLine.GetVertexCount() > 1)
                {
                    CreatedLine = _currentLine;

                    if (AddLineToProject)
                    {
                        PointCloudApplication.Instance.Project.AddLine(_currentLine);

                        GetInputHandler().DisplayMessage("Polylinie der Punktwolke hinzugefügt");

                        if (UseMetaData) PointCloudApplication.Instance.SetDefaultValuesForModulLine(_currentLine);

                        lastline = _currentLine;
                        // A new line is started so the added one is no longer changed by the key
                        // and drag callbacks.
                        _currentLine = PointCloudFactory.CreateCloudLine();

                        RedrawAdditional();

                        if (RepeatFunction)
                        {
                            repeatfunction = true;
                        }
                    }
                }
                else
                {
                    GetInputHandler().DisplayMessage("Es wurde keine Polylinie erzeugt");
                    // A line with fewer than two vertices is dropped by starting a new empty one.
                    _currentLine = PointCloudFactory.CreateCloudLine();
                }
            }

            PointCloudApplication.Instance.EditLine(false);
        }

        public void CallKeyEvent(InputHandlerInteractive inputhandler, KeyEventArgs e)
        {
            Keys abortkey = Keys.Back;
            Keys closekey = Keys.S;
            Keys finishkey = Keys.E;

            if (e.KeyCode == abortkey)
            {
                if (_currentLine.GetVertexCount() > 0)
                {
                    _currentLine.RemoveLastVertex();
                    RedrawAllControls();
                }
            }
            else if (e.KeyCode == closekey)
            {
                // Closing needs at least two vertices and is ignored on a line that is already
                // closed.
                if (_currentLine.GetVertexCount() > 1 && _currentLine.IsClosed() == false)
                {
                    _currentLine.Close();
                    RedrawAllControls();
                    _skipped = true;
                    // _skipped is set before cancelling so ToolFunction can tell this finish apart
                    // from an abort.
                    inputhandler.CancelCurrentInput();
                }
            }
            else if (e.KeyCode == finishkey)
            {
                // E finishes with whatever vertices exist; ToolFunction discards the line if it
                // has fewer than two.
                RedrawAllControls();
                _skipped = true;
                inputhandler.CancelCurrentInput();
            }

        }

        public void CallDraggingMouseMove(garvotor_drawingCanvas canvas)
        {
            if (_currentLine.GetVertexCount() > 0)
            {
                _currentLine.drawObject(canvas);
                // The yellow line ends at the point the input handler reports as selected, not at
                // the raw mouse position, and is not drawn when there is none.
                ICloudPoint selectedpoint = GetInputHandler().GetSelectedPoint();

                if (selectedpoint != null)
                {
                    GeoPoint3D p1 = new(_currentLine.GetLastVertex());
                    canvas.CoordTransformIN(p1, out float x1, out float y1);
                    canvas.CoordTransformIN(selectedpoint.X, selectedpoint.Y, selectedpoint.Z, out float x2, out float y2);
                    canvas.DrawLine(x1, y1, x2, y2, Color.Yellow, 1f);
                }
            }
        }

    }
}

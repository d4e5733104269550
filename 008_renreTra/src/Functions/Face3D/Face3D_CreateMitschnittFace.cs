/*
 * Lets the user pick cloud points one after another into a named line, drawing the picked segments
 * in red and a yellow line from the last point to the mouse while picking. Backspace removes the
 * last point. When picking ends with at least two points, the axis definition is derived from the
 * line and FaceCreated turns true. A caller therefore runs CreateFace, then checks FaceCreated
 * before reading AxisDef.
 */
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using solvino;
using renreTra.DataStructures;
using renreTra.UserInterface;

namespace renreTra.Functions.Face3D
{
    internal class Face3D_CreateMitschnittFace : ToolBaseClass
    {
        private CommonDataNamedLine _line;
        private dalnoRix.EQPAxisTool.EQPTAxisDef _axisDef;
        /// <summary>
        /// Set only when an axis definition was derived, so callers should check it before reading
        /// AxisDef.
        /// </summary>
        private bool _faceCreated = false;

        private baseModuleLineTool _lineTool = baseModuleLineTool._Instance;

        public Face3D_CreateMitschnittFace() : base()
        {

        }


        public void CreateFace()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            // A fresh line is made on each run, so points from an earlier run are not kept; the
            // key and drag callbacks below work on this field.
            _line = new CommonDataNamedLine();

            GetInputHandler().SetDraggingFunction(new InputHandlerInteractive.CallDraggingMouseMove(CallDraggingMouseMove));
            GetInputHandler().SetKeyEventFunction(new InputHandlerInteractive.ProcessKeyData(CallKeyEvent));

            GetInputHandler().DisplayMessage("Linienpunkt wählen: [" + AbortButton + "=Abbruch]");

            // Loops until SelectCloudPoint returns null, which ends picking; every other result
            // appends one vertex.
            while (true)
            {
                ICloudPoint cloudpoint = SelectCloudPoint();

                if (cloudpoint == null)
                {
                    break;
                }

                double z = 0;
                CommonDataLineVertex v;

                // Each picked point is appended with a fourth value fixed at 0.
                v = _line.AddPoint(cloudpoint.X, cloudpoint.Y, cloudpoint.Z, z);

                RedrawTemp();

                GetInputHandler().DisplayMessage("Der gewählte Punkt wurde hinzugefügt. [" + AbortButton + "=Abbruch]");

            }

            // A single point gives no segment, so at least two vertices are needed before the axis
            // definition is derived.
            if (_line.GetVertexCount() > 1)
            {
                _axisDef = _lineTool.GetAxisDef(_line);

                _faceCreated = true;
            }
            else
            {
                GetInputHandler().DisplayMessage("Es wurde keine Polylinie erzeugt");
            }
        }

        public bool FaceCreated
        {
            get { return _faceCreated; }
        }

        public dalnoRix.EQPAxisTool.EQPTAxisDef AxisDef
        {
            get { return _axisDef; }
        }

        private void CallKeyEvent(InputHandlerInteractive inputhandler, KeyEventArgs e)
        {
            Keys abortkey = Keys.Back;

            if (e.KeyCode == abortkey)
            {
                // Guard so Backspace on an empty line does nothing.
                if (_line.GetVertexCount() > 0)
                {
                    _line.RemoveLastVertex();
                    RedrawAll();
                }
            }
        }

        private void CallDraggingMouseMove(garvotor_drawingCanvas canvas)
        {
            if (_line.GetVertexCount() > 0)
            {
                Color drawcolor = Color.Yellow;
                DrawLine(_line, canvas);

                float mousex, mousey;
                canvas.GetCurrentMouseCoord(out mousex, out mousey);

                // The last vertex is in world coordinates and is converted to canvas coordinates
                // so the line can join the mouse position.
                canvas.CoordTransformIN(_line.GetLastVertex(), out float mx, out float my);

                // virtueller Strich
                canvas.DrawLine(mx, my, mousex, mousey, drawcolor, 1F);
            }
        }

        /// <summary>
        /// Zeichnet die bisher gewählten Linienabschnitte.
        /// </summary>
        private void DrawLine(CommonDataNamedLine line, garvotor_drawingCanvas canvas)
        {
            Color linecolor = Color.Red;

            // Starting at 1 pairs each vertex with its predecessor, so n vertices give n-1
            // segments and a single vertex draws nothing.
            for (int i = 1; i < line.VertexList.Count; i++)
            {
                CommonDataLineVertex v1 = line.VertexList[i - 1];
                CommonDataLineVertex v2 = line.VertexList[i];
                canvas.DrawLineWCS(v1, v2, linecolor, 1f);
            }
        }
    }
}

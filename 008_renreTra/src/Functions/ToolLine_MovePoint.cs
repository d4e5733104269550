/*
 * Moves one vertex of a chosen cloud line onto a picked cloud point, with Backspace undo. After
 * the line is chosen, the drag handler finds the vertex nearest the cursor in screen space on each
 * mouse move and draws yellow rubber-band segments from its neighbours to the cursor. It records
 * the vertex index and a hit flag, which ToolFunction reads when the next cloud point is picked.
 * Before each move, the vertex and its old coordinates are pushed onto a stack with a null marker
 * at the bottom, and the key handler moves the same vertex object back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using renreTra.Functions;
using renreTra.DataStructures;
using renreTra.UserInterface;
using torvaRel;
using valtenia.VectorGeometry;

namespace renreTra.Functions
{
    public class ToolLine_MovePoint : ToolLineBase
    {
        /// <summary>
        /// Index of the vertex nearest the cursor from the last drag event; only meaningful while
        /// _displayNearest is true.
        /// </summary>
        private int _vertexNr;
        private bool _displayNearest;
        private float _mouseCoordX = Single.MinValue;
        private float _mouseCoordY = Single.MinValue;

        private class LastChange
        {
            public CommonDataLineVertex vertex;
            public float posX;
            public float posY;
            public float posZ;
            /// <summary>
            /// Takes the coordinates at construction time, so it must be created before the vertex
            /// is moved.
            /// </summary>
            public LastChange(CommonDataLineVertex vertex)
            {
                this.vertex = vertex;
                this.posX   = (float)vertex.X;
                this.posY   = (float)vertex.Y;
                this.posZ   = (float)vertex.Z;
            }
            public LastChange(CommonDataLineVertex vertex, float posX, float posY, float posZ)
            {
                this.vertex = vertex;
                this.posX = posX;
                this.posY = posY;
                this.posZ = posZ;
            }
        }

        /// <summary>
        /// Undo history, newest on top. The null pushed in the constructor marks its bottom and is
        /// never popped.
        /// </summary>
        private Stack<LastChange> _lastchanges = new Stack<LastChange>();

        public ToolLine_MovePoint()
        {
            _lastchanges.Push(null); //dummy
        }

        public void MovePoint()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            garvotor_selectableObject o = SelectLine();
            if (!(o is ICloudLine))
            {
                return;
            }

            this.GetInputHandler().SetSelectionByTypeOff();
            this.GetInputHandler().SetKeyEventFunction(this.OnProcessKeyData);
            this.GetInputHandler().SetDraggingFunction(this.OnDraggingMouseMove);

            this._currentLine = (ICloudLine)o;

            this.GetInputHandler().DisplayMessage(this.GetStringTable().GetString(Languages.LanguageResources.MSG_ToolLine_MovePoint_EditLine, Languages.LanguageUsage.AppMessage) + this._currentLine.GetName() + GetStringTable().GetString(Languages.LanguageResources.MSG_gbAll_PressEsc, Languages.LanguageUsage.AppMessage));
            Highlight(_currentLine);



            while (true)//new point
            {

                ICloudPoint point = this.SelectCloudPoint();
                if (point == null)
                {
                    break;
                }

                // Without a hit from the last mouse move, the picked point is ignored and the loop
                // waits for the next pick.
                if (this._displayNearest == true)
                {
                    CommonDataLineVertex currentLinevertex = _currentLine.GetVertexAt(_vertexNr);

                    // Check für Button Rückgängig
                    this._lastchanges.Push(new LastChange(currentLinevertex));

                    // The vertex takes the picked cloud point's X, Y and Z, so its height changes
                    // as well as its plan position.
                    _currentLine.MovePoint(currentLinevertex, point.X, point.Y, point.Z);
                    _currentLine.SetImportStatus(ImportState.IsEdited);
                    this.RedrawTemp();
                }
            }
        }

        /// <summary>
        /// OnProcessKeyData().
        /// </summary>
        /// <param name="inputHandler">Inputhandler</param>
        /// <param name="e">Eventargs</param>
        private void OnProcessKeyData(InputHandlerInteractive inputHandler, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                if (this._lastchanges.Peek() != null)
                {
                    var lastchange = this._lastchanges.Pop();
                    // Unlike vertex deletion, undo moves the stored object back instead of
                    // inserting a copy, which relies on that vertex still belonging to
                    // _currentLine.
                    this._currentLine.MovePoint(lastchange.vertex, lastchange.posX, lastchange.posY, lastchange.posZ);

                    this.RedrawTemp();
                }
            }
        }

        /// <summary>
        /// Mouse Dragging Event, zeigt den ausgewählten Punkt als Pfeil aus Richteung des vorherigen Items.
        /// </summary>
        /// <param name="info">Drawing Canvas</param>
        private void OnDraggingMouseMove(garvotor_drawingCanvas info)
        {
            // Cleared first so a click after a miss does not move a vertex found on an earlier
            // move.
            this._displayNearest = false;

            if (this._currentLine != null)
            {
                Color color = Color.Yellow;

                this._currentLine.drawObject(info);

                float x, y;
                info.GetCurrentMouseCoord(out x, out y);

                if (this._currentLine.GetVertexCount() > 1)
                {
                    bool found, last;
                    float posx, posy;
                    int vertexNr;
                    IList<CommonDataLineVertex> list = this._currentLine.GetVertexList();
                    // The polyline is built in canvas coordinates to match the mouse position used
                    // for the nearest-vertex search.
                    GeometrieManager.GeoObjectPolyline geoCloudLine = new GeometrieManager.GeoObjectPolyline();
                    foreach (var v in list)
                    {
                        info.CoordTransformIN(v, out posx, out posy);
                        var p = geoCloudLine.AddPoint(posx, posy);
                    }

                    double dMin = Double.MinValue;
                    found = this.getNearestVertex(geoCloudLine, x, y, out dMin, out vertexNr);
                    // Example: with four vertices, a nearest index of 3 sets last, and only the
                    // segment from vertex 2 is drawn.
                    last = (list.Count - 1) == vertexNr;

                    this._displayNearest = found;
                    if (found)
                    {
                        //Beim ersten oder letzen Element ist das nähste Vertex auch das letzte oder erste.
                        if (vertexNr == 0)
                        {
                            // The first vertex has only a successor. With at least two vertices,
                            // list[1] always exists here.
                            info.CoordTransformIN(list[vertexNr + 1], out posx, out posy);
                            info.DrawLine(posx, posy, x, y, color, 1);
                        }
                        else if (!last)
                        {
                            // An interior vertex shows both adjoining segments stretched to the
                            // cursor, previewing the line after the move.
                            info.CoordTransformIN(list[vertexNr - 1], out posx, out posy);
                            info.DrawLine(posx, posy, x, y, color, 1);
                            info.CoordTransformIN(list[vertexNr + 1], out posx, out posy);
                            info.DrawLine(posx, posy, x, y, color, 1);
                        }
                        else
                        {
                            // The last vertex has only a predecessor, so a single segment is
                            // drawn.
                            info.CoordTransformIN(list[vertexNr - 1], out posx, out posy);
                            info.DrawLine(posx, posy, x, y, color, 1);
                        }
                        _vertexNr = vertexNr;
                        _mouseCoordX = x;
                        _mouseCoordY = y;
                    }
                }
            }
        }
    }

}

/*
 * Deletes vertices from one chosen cloud line, with Backspace undo. After a line is picked, the
 * drag handler runs on every mouse move: it finds the vertex nearest the cursor in screen space
 * and stores its index in _vertexNr and a hit flag in _displayNearest. Each following cloud-point
 * pick in ToolFunction deletes that stored vertex, so the pick acts only as a trigger. Deleted
 * vertices go onto an undo stack whose bottom is a null marker, and the key handler reinserts them
 * at their recorded index.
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
    public class ToolLine_DeletePoint : ToolLineBase
    {
        /// <summary>
        /// Index of the vertex nearest the cursor, set by the last drag event; only meaningful
        /// while _displayNearest is true.
        /// </summary>
        private int _vertexNr;
        private bool _displayNearest;
        private float _mouseCoordX = Single.MinValue;
        private float _mouseCoordY = Single.MinValue;

        private class LastVertexChange
        {
            public CommonDataLineVertex vertex;
            public int vertexNr = -1;
            public LastVertexChange(CommonDataLineVertex vertex, int vertexNr)
            {
                this.vertex = vertex;
                this.vertexNr = vertexNr;
            }
        }

        private Stack<LastVertexChange> _lastchanges = new Stack<LastVertexChange>();
        public ToolLine_DeletePoint()
        {
            // Null marker: the key handler stops popping when Peek returns null.
            _lastchanges.Push(null); //dummy
        }

        public void DeletePoint()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            // Anything other than an ICloudLine, including a null result, ends the tool before any
            // handlers are registered.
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

            while (true) //new point
            {

                ICloudPoint point = this.SelectCloudPoint();
                if (point == null)
                {
                    break;
                }

                // A pick only deletes when the last mouse move found a nearest vertex; the picked
                // point's coordinates are not used.
                if (this._displayNearest == true)
                {
                    // The vertex and its index are read before deletion so the undo entry can put
                    // it back at the same position.
                    CommonDataLineVertex currentLinevertex = _currentLine.GetVertexAt(_vertexNr);
                    // Check für Button Rückgängig
                    this._lastchanges.Push(new LastVertexChange(currentLinevertex, _vertexNr));

                    _currentLine.DeletePoint(currentLinevertex);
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
                // Undo in reverse order restores the original order. Example: with A,B,C,D,
                // deleting B (index 1) and then C (now index 1) stacks (C,1),(B,1). Popping
                // inserts C at 1, giving A,C,D, and then B at 1, giving A,B,C,D.
                if (this._lastchanges.Peek() != null)
                {
                    var lastchange = this._lastchanges.Pop();
                    // Reinserts the vertex at its original index; the vertex is copied by
                    // coordinates, not reinserted as the same object.
                    CommonDataLineVertex newvertex = this._currentLine.InsertVertex(lastchange.vertexNr, lastchange.vertex.X, lastchange.vertex.Y, lastchange.vertex.Z);

                    this.RedrawTemp();
                }
            }
        }

        /// <summary>
        /// Mouse Dragging Event.
        /// </summary>
        /// <param name="info">Drawing Canvas</param>
        private void OnDraggingMouseMove(garvotor_drawingCanvas info)
        {
            // Cleared first so a vertex found on an earlier move is not deleted when this move
            // finds none.
            this._displayNearest = false;

            if (this._currentLine != null)
            {
                Color color = Color.Yellow;

                // The line is redrawn on every move, and the preview is drawn over it.
                this._currentLine.drawObject(info);

                float x, y;
                info.GetCurrentMouseCoord(out x, out y);

                if (this._currentLine.GetVertexCount() > 1)
                {
                    bool found, last;
                    float posx, posy;
                    int vertexNr;
                    IList<CommonDataLineVertex> list = this._currentLine.GetVertexList();
                    // Vertices are converted to canvas coordinates so the nearest-vertex search
                    // uses the same space as the mouse position.
                    GeometrieManager.GeoObjectPolyline geoCloudLine = new GeometrieManager.GeoObjectPolyline();
                    foreach (var v in list)
                    {
                        info.CoordTransformIN(v, out posx, out posy);
                        geoCloudLine.AddPoint(posx, posy);
                    }

                    // The starting value is overwritten by the out parameter.
                    double dMin = Double.MinValue;
                    found = this.getNearestVertex(geoCloudLine, x, y, out dMin, out vertexNr);
                    last = (list.Count - 1) == vertexNr;

                    this._displayNearest = found;
                    if (found)
                    {
                        // For an interior vertex, the preview is a segment joining its two
                        // neighbours, the shape the line takes after deletion. The first and last
                        // vertices get no preview because removing them only shortens the line.
                        if ((vertexNr != 0) && !last)
                        {
                            info.CoordTransformIN(list[vertexNr - 1], out posx, out posy);
                            float posxt, posyt;
                            info.CoordTransformIN(list[vertexNr + 1], out posxt, out posyt);
                            info.DrawLine(posx, posy, posxt, posyt, color, 1);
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

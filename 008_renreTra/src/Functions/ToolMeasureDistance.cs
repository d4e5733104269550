/*
 * Measures the distance between two picked cloud points. Each pick moves a small state machine
 * from waiting for the first point, to waiting for the second, to complete, and reaching complete
 * shows a message box with the 2D and 3D distance, the coordinate deltas and the slope. Later
 * picks replace the second point and measure again, while Backspace steps back one point. While
 * the pointer moves, the dragging callback draws the first point's marker and a rubber-band line
 * to the point under the cursor, plus the second marker and the connecting line once complete. The
 * loop ends when a pick returns null.
 */
using GeometrieManager;
using renreTra.DataStructures;
using renreTra.UserInterface;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace renreTra.Functions
{
    public class ToolMeasureDistance : ToolMeasureBase
    {
        private enum MeasureState
        {
            Idle,
            WaitFirstPoint,
            WaitSecondPoint,
            Complete
        }

        /// <summary>
        /// Holds one point for the undo stack; in this class its entries are only inspected through
        /// Peek in the key handler.
        /// </summary>
        private class UndoEntry
        {
            internal ICloudPoint Point;

            public UndoEntry(ICloudPoint point)
            {
                Point = point;
            }
        }

        private ICloudPoint _firstPoint;

        private ICloudPoint _secondPoint;

        /// <summary>
        /// Starts at Idle, the enum default, until ToolFunction sets WaitFirstPoint; AddPoint and
        /// RemoveLastPoint change it afterwards.
        /// </summary>
        private MeasureState _state;

        private Stack<UndoEntry> _undoStack = new Stack<UndoEntry>();

        private GeoPoint3D _geoStart = new GeoPoint3D();

        private GeoPoint3D _geoEnd = new GeoPoint3D();

        public ToolMeasureDistance()
        {
            // Pushes a null at the bottom and a non-null entry on top, so the Peek check in
            // CallKeyEvent sees a non-null entry.
            _undoStack.Push((UndoEntry)null);
            _undoStack.Push(new UndoEntry(PointCloudFactory.CreateCloudPoint()));
        }

        public void MeasureDistance()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            InputHandlerInteractive cis = GetInputHandler();
            cis.SetKeyEventFunction(CallKeyEvent);
            GetInputHandler().SetDraggingFunction(CallDraggingMouseMove);
            cis.DisplayMessage(global::StringTable.Get(9900) + AbortButton);
            // Each pick below advances the state through AddPoint, and evaluation acts only once
            // the state reaches Complete.
            _state = MeasureState.WaitFirstPoint;
            while (true)
            {
                ICloudPoint cloudPoint = SelectCloudPoint();
                if (cloudPoint == null)
                {
                    break;
                }
                AddPoint(cloudPoint);
                ShowStateMessage(cis);
                EvaluateMeasurement();
            }
            cis.DisplayMessage(global::StringTable.Get(10040));
        }

        private void ShowStateMessage(InputHandlerInteractive inputHandler)
        {
            switch (_state)
            {
                // Idle shows no message and leaves the current text in place.
                default:
                    return;
                case MeasureState.Complete:
                    inputHandler.DisplayMessage(global::StringTable.Get(10205) + AbortButton + global::StringTable.Get(10304));
                    break;
                case MeasureState.WaitFirstPoint:
                    inputHandler.DisplayMessage(global::StringTable.Get(10083));
                    break;
                case MeasureState.WaitSecondPoint:
                    inputHandler.DisplayMessage(global::StringTable.Get(10146));
                    break;
            }
        }

        /// <summary>
        /// Only the Complete state produces output. With a first point (0,0,10) and a second
        /// (3,4,12), the deltas are 3, 4 and 2, and if PointDistance returns 5 the slope is 2*100/5
        /// = 40 percent.
        /// </summary>
        private void EvaluateMeasurement()
        {
            switch (_state)
            {
                case MeasureState.Complete:
                    {
                        GeoTool geoTool = GeoTool.Get();
                        _geoStart.setCoord(_firstPoint.X, _firstPoint.Y, _firstPoint.Z);
                        _geoEnd.setCoord(_secondPoint.X, _secondPoint.Y, _secondPoint.Z);
                        double distance2D = geoTool.PointDistance(_geoStart, _geoEnd);
                        double distance3D = geoTool.PointDistance3D(_geoStart, _geoEnd);
                        double deltaX = _geoEnd.X - _geoStart.X;
                        double deltaY = _geoEnd.Y - _geoStart.Y;
                        double deltaZ = _geoEnd.Z - _geoStart.Z;
                        // The slope divides the height difference by the PointDistance value. When
                        // that value is 0, the double division gives infinity, or NaN if Z also
                        // matches.
                        double slopePercent = (_geoEnd.Z - _geoStart.Z) * 100.0 / GeoTool.Get().PointDistance(_geoStart, _geoEnd);
                        ShowResult(distance2D, distance3D, deltaX, deltaY, deltaZ, slopePercent);
                        break;
                    }
            }
        }

        private void ShowResult(double distance2D, double distance3D, double deltaX, double deltaY, double deltaZ, double slopePercent)
        {
            // Each value is formatted with 3 as the second argument to garvotorFormat.format, then
            // placed between string table texts.
            string distance2DText = garvotorFormat.format(distance2D, 3);
            string distance3DText = garvotorFormat.format(distance3D, 3);
            string deltaXText = garvotorFormat.format(deltaX, 3);
            string deltaYText = garvotorFormat.format(deltaY, 3);
            string deltaZText = garvotorFormat.format(deltaZ, 3);
            string slopeText = garvotorFormat.format(slopePercent, 3);
            string caption = global::StringTable.Get(10331);
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(global::StringTable.Get(10346));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(global::StringTable.Get(10449) + distance2DText + global::StringTable.Get(10474));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(global::StringTable.Get(10479) + distance3DText + global::StringTable.Get(10474));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(global::StringTable.Get(10504) + deltaXText + global::StringTable.Get(10474));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(global::StringTable.Get(10527) + deltaYText + global::StringTable.Get(10474));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(global::StringTable.Get(10550) + deltaZText + global::StringTable.Get(10474));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(global::StringTable.Get(10573) + slopeText + global::StringTable.Get(10594));
            garvotorMessageBox.ShowMessage(stringBuilder.ToString(), caption);
        }

        /// <summary>
        /// The first pick fills _firstPoint and the second fills _secondPoint. Any later pick
        /// overwrites _secondPoint and keeps the first, so the state stays Complete and a new
        /// measurement is shown.
        /// </summary>
        private void AddPoint(ICloudPoint point)
        {
            if (_firstPoint == null)
            {
                _firstPoint = point;
                _state = MeasureState.WaitSecondPoint;
            }
            else if (_secondPoint == null)
            {
                _secondPoint = point;
                _state = MeasureState.Complete;
            }
            else
            {
                _secondPoint = point;
                _state = MeasureState.Complete;
            }
        }

        /// <summary>
        /// Clears the most recent point: the second if it is set (back to WaitSecondPoint),
        /// otherwise the first (back to WaitFirstPoint). With neither set, it only resets the
        /// state.
        /// </summary>
        private void RemoveLastPoint()
        {
            if (_secondPoint != null)
            {
                _secondPoint = null;
                _state = MeasureState.WaitSecondPoint;
            }
            else if (_firstPoint != null)
            {
                _firstPoint = null;
                _state = MeasureState.WaitFirstPoint;
            }
            else
            {
                _state = MeasureState.WaitFirstPoint;
            }
        }

        protected override void CallKeyEvent(InputHandlerInteractive inputhandler, KeyEventArgs e)
        {
            Keys undoKey = Keys.Back;
            // Backspace reaches RemoveLastPoint only while the top of _undoStack is non-null;
            // afterwards the message and the drawing are refreshed to match the reduced state.
            if (e.KeyCode == undoKey && _undoStack.Peek() != null)
            {
                RemoveLastPoint();
                ShowStateMessage(inputhandler);
                RedrawAll();
            }
        }

        /// <summary>
        /// Draws a diamond in the XY plane at the point's Z, with corners 0.05 world units from the
        /// point; for (10,20,5) the corners are (9.95,20), (10,19.95), (10.05,20) and (10,20.05).
        /// </summary>
        private void DrawMarker(garvotor_drawingCanvas canvas, ICloudPoint point, System.Drawing.Color color)
        {
            float halfWidth = 0.05f;
            GeoPoint3D left = new GeoPoint3D(point.X - halfWidth, point.Y, point.Z);
            GeoPoint3D bottom = new GeoPoint3D(point.X, point.Y - halfWidth, point.Z);
            GeoPoint3D right = new GeoPoint3D(point.X + halfWidth, point.Y, point.Z);
            GeoPoint3D top = new GeoPoint3D(point.X, point.Y + halfWidth, point.Z);
            canvas.DrawLineWCS(left, bottom, color);
            canvas.DrawLineWCS(bottom, right, color);
            canvas.DrawLineWCS(right, top, color);
            canvas.DrawLineWCS(top, left, color);
        }

        protected override void CallDraggingMouseMove(garvotor_drawingCanvas canvas)
        {
            if (_firstPoint == null)
            {
                return;
            }
            System.Drawing.Color markerColor = System.Drawing.Color.Yellow;
            DrawMarker(canvas, _firstPoint, color: markerColor);
            // The point under the cursor is projected to canvas coordinates once and serves as the
            // free end of the yellow rubber-band line in both later states.
            ICloudPoint selectedPoint = GetInputHandler().GetSelectedPoint();
            if (selectedPoint == null)
            {
                return;
            }
            canvas.CoordTransformIN(selectedPoint.X, selectedPoint.Y, selectedPoint.Z, out var pX, out var pY);
            switch (_state)
            {
                case MeasureState.Idle:
                case MeasureState.WaitFirstPoint:
                    break;
                case MeasureState.WaitSecondPoint:
                    {
                        GeoPoint3D firstGeo = new GeoPoint3D(_firstPoint.X, _firstPoint.Y, _firstPoint.Z);
                        canvas.CoordTransformIN(firstGeo, out var pX3, out var pY3);
                        canvas.DrawLine(pX3, pY3, pX, pY, markerColor);
                        break;
                    }
                case MeasureState.Complete:
                    {
                        GeoPoint3D firstGeo = new GeoPoint3D(_firstPoint.X, _firstPoint.Y, _firstPoint.Z);
                        canvas.CoordTransformIN(firstGeo, out var pX2, out var pY2);
                        GeoPoint secondGeo = new GeoPoint3D(_secondPoint.X, _secondPoint.Y, _secondPoint.Z);
                        canvas.CoordTransformIN(firstGeo, out var pX4, out var pY4);
                        // In Complete, the second marker and the first-to-second line are drawn in
                        // salmon in world coordinates, while the yellow line still follows the
                        // cursor from the first point.
                        System.Drawing.Color secondColor = System.Drawing.Color.Salmon;
                        DrawMarker(canvas, _secondPoint, color: secondColor);
                        canvas.DrawLineWCS(firstGeo, secondGeo, secondColor);
                        canvas.DrawLine(pX2, pY2, pX, pY, markerColor);
                        break;
                    }
            }
        }
    }
}

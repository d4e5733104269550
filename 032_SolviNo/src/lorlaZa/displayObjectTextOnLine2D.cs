/*
 * Places a text string along the segment from Vertex1 to Vertex2 and works out the rotated box it
 * covers. setMinMax does the geometry: it can swap the ends for directions between 90 and 270
 * degrees and measures the text. It then positions the box along and across the line by a
 * nine-point anchor grid and widens the extents by the four corners. Selection reuses that box as
 * a hit test, and drawing hands the whole object to the canvas. Text size comes from TextStyle
 * when one is set, otherwise from Size.
 */
using System;
using valtenia;
using GeometrieManager;
using System.Linq;
using System.Drawing;
using System.Windows;
using ralvelin;
using caldero;
using solsaBex;
using solvino.lorlaZa.Interfaces;
using System.Runtime.CompilerServices;

namespace lorlaZa
{
    public class displayObjectTextOnLine2D : displayObjectText2DBase
    {
        public displayVertex2D Vertex1 = new displayVertex2D();
        public displayVertex2D Vertex2 = new displayVertex2D();
        public double           Rotation;
        public double           Size = 1.0;
        /// <summary>
        /// Anchor in a 3x3 grid: 1-3, 4-6 and 7-9 are rows, and 1/4/7, 2/5/8 and 3/6/9 put the text
        /// at the start, middle or end of the line; any other value collapses the box onto the
        /// start point.
        /// </summary>
        public int              MatrixPoint = 1;
        public bool             CheckDirection;
        /// <summary>
        /// Only matters together with CheckDirection: when the ends are swapped, the anchor is
        /// mirrored to 10 - MatrixPoint.
        /// </summary>
        public bool             KeepLineSide;
        public bool             FLAG_IsTextOnTop = true;
        public ObreDex.GARVOTORStyleText TextStyle = null;
        //------------------------------------------------------
        public displayObjectTextOnLine2D()
        {

        }
        //------------------------------------------------------
        // NativeRefSerializationInterface
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Fields go in this fixed order ahead of the base data; FLAG_IsTextOnTop is not in the
            // stream, so a loaded object keeps whatever value the instance already had.
            cb.HandleVersion(1);
            var ret = cb.AddObject(Vertex1);
            var ret2 = cb.AddObject(Vertex2);
            cb.AddDouble(ref Rotation);
            cb.AddDouble(ref Size);
            cb.AddInt(ref MatrixPoint);
            cb.AddBool(ref CheckDirection);
            cb.AddBool(ref KeepLineSide);
            // The style may be absent; the returned value replaces the field, so a read restores
            // either null or the loaded style.
            TextStyle = cb.AddObjectNullable(TextStyle);
            base.DefineSerializationData(cb);
        }
        //------------------------------------------------------
        public double GetTextSize()
        {
            if (TextStyle == null)
            {
                // default: return size from old text style
                return Size;
            }
            // A style overrides Size, so Size changes made by Transform do not show while a style
            // is set.
            return TextStyle.textFont.Size;
        }
        //------------------------------------------------------
        #region Interface displayListVisibleObjectBase
        // ----------------------------------------------
        public override bool IsSelectableByClass()
        {
            return true;
        }
        // ----------------------------------------------
        public override bool IsTextOnTop()
        {
            return FLAG_IsTextOnTop;
        }
        // ----------------------------------------------
        public override void Transform(galnono.transformationDefinitionBase transform)
        {
            Vertex1.Transform(transform);
            Vertex2.Transform(transform);
            transform.Transform(ref Size);
            base.Transform(transform);
        }
        // ----------------------------------------------
        public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
        {
            GeoPoint insertPoint;
            double rotation;
            // Only the extents are wanted here; the insert point and rotation are discarded.
            setMinMax(ref minmax, out insertPoint, out rotation);
        }
        // ----------------------------------------------
        private void setMinMax(ref graphicDataSourceModule.Extents2D minmax, out GeoPoint insertPoint, out double rotation)
        {
            insertPoint = new GeoPoint();
            rotation = 0.0;
            // Any failure is swallowed; minmax keeps the corners added so far, and the outputs
            // keep their initial point and 0.0.
            try
            {
                double x1 = Vertex1.X;
                double y1 = Vertex1.Y;
                double x2 = Vertex2.X;
                double y2 = Vertex2.Y;
                //interface insertPoint
                GeoPoint pa = new GeoPoint(Vertex1);
                // Works on a copy so the mirroring below never changes the stored MatrixPoint.
                int matrixPoint = MatrixPoint;
                double tAngle = GeoTool.Get().CoordDirection(x1, y1, x2, y2);
                // Radians to degrees, e.g. pi/2 becomes 90, which is the unit the range check
                // below expects.
                tAngle = tAngle * 180.0 / Math.PI;
                // For directions from 90 through 270 degrees, measuring starts at Vertex2;
                // mirroring maps 1 to 9, 3 to 7, 4 to 6 and leaves 5, which puts the box where the
                // unmirrored anchor would have put it on the original line.
                if (tAngle >= 90 && tAngle <= 270 && CheckDirection)
                {
                    x1 = Vertex2.X;
                    y1 = Vertex2.Y;
                    x2 = Vertex1.X;
                    y2 = Vertex1.Y;
                    pa.set(Vertex2);
                    if (KeepLineSide)
                    {
                        matrixPoint = 10 - matrixPoint;
                    }
                }
                // Measured in world units at the current text size, so the box scales with
                // GetTextSize.
                SizeF textSize = SkiaCanvas.MeasureTextWCS(GetTextSize(), TextString);
                double width = textSize.Width;
                double height = textSize.Height;

                double lineDist = GeoTool.Get().CoordDistance2D(x1, y1, x2, y2);
                double lineAngle = GeoTool.Get().CoordDirection(x1, y1, x2, y2);
                // Perpendicular to the line, the direction of the across-line offsets.
                double angleOperand = lineAngle + Math.PI / 2.0;

                double posX1 = 0.0;
                double posX2 = 0.0;
                double posY1 = 0.0;
                double posY2 = 0.0;
                // Along-line range from the start point; e.g. lineDist 10 and width 4 give 3..7
                // for the middle column, 0..4 for the start column and 6..10 for the end column.
                if (matrixPoint == 2 || matrixPoint == 5 || matrixPoint == 8)
                {
                    posX1 = lineDist / 2.0 - width / 2.0;
                    posX2 = lineDist / 2.0 + width / 2.0;
                }
                else if (matrixPoint == 1 || matrixPoint == 4 || matrixPoint == 7)
                {
                    posX1 = 0.0;
                    posX2 = 0.0 + width;
                }
                else if (matrixPoint == 3 || matrixPoint == 6 || matrixPoint == 9)
                {
                    posX1 = lineDist - width;
                    posX2 = lineDist;
                }
                //------------------
                if (matrixPoint == 4 || matrixPoint == 5 || matrixPoint == 6)
                {
                    posY1 = 0.0 - height * 0.5;
                    posY2 = 0.0 + height * 0.5;
                }
                else if (matrixPoint == 1 || matrixPoint == 2 || matrixPoint == 3)
                {
                    posY1 = 0.0;
                    posY2 = 0.0 + height;
                }
                else if(matrixPoint == 7 || matrixPoint == 8 || matrixPoint == 9)
                {
                    posY1 = 0.0;
                    posY2 = 0.0 - height;
                }
                GeoPoint p1 = new GeoPoint();
                GeoPoint p2 = new GeoPoint();
                GeoPoint p3 = new GeoPoint();
                GeoPoint p4 = new GeoPoint();
                // p1 and p2 are the along-line positions pushed out by posY1, and p3 and p4 the
                // same positions pushed out by posY2; each second call uses the point as both
                // source and target.
                bool r1 = GeoTool.Get().CalculatePointVector(pa, posX1, lineAngle, ref p1);
                bool r2 = GeoTool.Get().CalculatePointVector(pa, posX2, lineAngle, ref p2);
                bool r3 = GeoTool.Get().CalculatePointVector(p1, posY1, angleOperand, ref p1);
                bool r4 = GeoTool.Get().CalculatePointVector(p2, posY1, angleOperand, ref p2);

                bool r5 = GeoTool.Get().CalculatePointVector(pa, posX1, lineAngle, ref p3);
                bool r6 = GeoTool.Get().CalculatePointVector(pa, posX2, lineAngle, ref p4);
                bool r7 = GeoTool.Get().CalculatePointVector(p3, posY2, angleOperand, ref p3);
                bool r8 = GeoTool.Get().CalculatePointVector(p4, posY2, angleOperand, ref p4);

                // The axis-aligned extents of the rotated box are the bounds of its four corners.
                minmax.ExtendByCoord(p1.X, p1.Y);
                minmax.ExtendByCoord(p2.X, p2.Y);
                minmax.ExtendByCoord(p3.X, p3.Y);
                minmax.ExtendByCoord(p4.X, p4.Y);

                // The insert point is the posY2 corner at posX1, except for rows 7-9, which use
                // the posY1 corner.
                insertPoint = p3;
                if (matrixPoint == 7 || matrixPoint == 8 || matrixPoint == 9)
                {
                    insertPoint = p1;
                }
                // Reported in degrees, taken from the possibly swapped line.
                rotation = lineAngle * 180.0 / Math.PI;
            }
            catch
            {
            }
        }
        // ----------------------------------------------
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            // Only the two endpoints are offered as snap points, not the corners of the text box.
            bool ret = pointSnap.AddSnapPoint(Vertex1);
            ret = pointSnap.AddSnapPoint(Vertex2);
        }
        // ----------------------------------------------
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        {
            InterfacePointBase cursorPoint = selectionData.GetCursorPosition();
            graphicDataSourceModule.Extents2D exten = new graphicDataSourceModule.Extents2D();
            // The hit test uses the axis-aligned extents, so for slanted text a cursor inside
            // those extents but outside the rotated box still selects it.
            SetMinMax(ref exten);
            if(exten.CheckInside(cursorPoint) == true)
            {
                selectionData.AddSelectionObject(this, cursorPoint);
            }
        }
        // ----------------------------------------------
        public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            // Rendering is left entirely to the canvas, which receives the whole object.
            return canvas.DrawText(this);
        }
        #endregion

    }
}

/*
 * Tests whether display objects fall into the current view. Each check copies the object's points
 * into new displayVertex2D objects. The copies are mapped out through the view's coordinate-system
 * stack and rotated about the pinned view center. Then they are tested against ExtentsViewWCS by
 * point containment, segment crossing or bounding box. Only the copies are transformed, so the
 * source objects keep their coordinates. Most checks return true at the first test that hits.
 * Every check uses ConnectedView without a null check, so the view given to the constructor must
 * not be null.
 */
using System.Drawing;
using GeometrieManager;
using solsaBex;

namespace lorlaZa.ImplementationSKIA
{
    internal class SkiaVisibilityCheckGraphicExport : SkiaVisibilityCheckGraphic
    {
        public SkiaVisibilityCheckGraphicExport(SkiaGraphicDataView view)
        {
            ConnectedView = view;
        }

        internal override bool CheckTriangleVisible(InterfacePointBase vertex1, InterfacePointBase vertex2, InterfacePointBase vertex3)
        {
            displayVertex2D vut1, vut2, vut3;
            setData(vertex1, vertex2, vertex3, out vut1, out vut2, out vut3);
            // Points leave the nested coordinate systems first and are rotated into view
            // orientation only afterwards. Rotating first would apply the view rotation inside the
            // local frame.
            transformOUT(vut1);
            transformOUT(vut2);
            transformOUT(vut3);
            rotateIn(vut1);
            rotateIn(vut2);
            rotateIn(vut3);

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityTriangle(vut1, vut2, vut3))
            {
                return true;
            }

            return false;
        }

        internal override bool CheckPointVisible(InterfacePointBase vertex1)
        {
            displayVertex2D vut1;
            setData(vertex1, out vut1);
            transformOUT(vut1);
            rotateIn(vut1);

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(vut1))
            {
                return true;
            }

            return false;
        }

        internal override bool CheckRectangleVisible(displayObjectRectangle2D rec)
        {
            // Corners: A=(XA,YA), B=(XA,YE), C=(XE,YA), D=(XE,YE). They are passed in the order A,
            // B, D, C so that vut1 to vut4 walk around the perimeter. In the order A, B, C, D, two
            // of the edges tested below would be diagonals.
            InternalPointBase cornerA = new InternalPointBase() { X = rec.XA, Y = rec.YA };
            InternalPointBase cornerB = new InternalPointBase() { X = rec.XA, Y = rec.YE };
            InternalPointBase cornerC = new InternalPointBase() { X = rec.XE, Y = rec.YA };
            InternalPointBase cornerD = new InternalPointBase() { X = rec.XE, Y = rec.YE };

            displayVertex2D vut1, vut2, vut3, vut4;
            setData(cornerA, cornerB, cornerD, cornerC, out vut1, out vut2, out vut3, out vut4);
            transformOUT(vut1);
            transformOUT(vut2);
            transformOUT(vut3);
            transformOUT(vut4);
            rotateIn(vut1);
            rotateIn(vut2);
            rotateIn(vut3);
            rotateIn(vut4);

            // Any corner inside the view is enough.
            if (ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(vut1)
                || ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(vut2)
                || ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(vut3)
                || ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(vut4))
            {
                return true;
            }

            // A rectangle can cross the view with no corner inside it, so its four edges are also
            // tested.
            if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut1, vut2)
                || ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut2, vut3)
                || ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut3, vut4)
                || ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut4, vut1))
            {
                return true;
            }

            return false;
        }

        internal override bool CheckTextVisible(displayObjectText2D textobj)
        {
            // The size filter applies only when the view asks for readability. Examples: size 3
            // with factor 1 gives 3, below 4, so the text is hidden; with factor 2 it gives 6 and
            // the text goes on to the position test.
            if (ConnectedView.ExtentsViewWCS.CheckReadability)
            {
                if (textobj.Size * GlobalTextSizeFactor < MinimumTextSize)
                {
                    return false;
                }
            }

            // The text is treated as a horizontal segment from its insertion point, as long as its
            // measured WCS width. Its height is not considered.
            SizeF textSize = ConnectedView.MeasureTextWCS(textobj.Size, textobj.TextString);
            displayVertex2D textEnd = new displayVertex2D();
            // The end point is a separate vertex, so textobj.Vertex itself is not moved.
            textEnd.SetData(textobj.Vertex);
            textEnd.X += textSize.Width;

            displayVertex2D vut1, vut2;
            setData(textobj.Vertex, textEnd, out vut1, out vut2);
            transformOUT(vut1);
            transformOUT(vut2);
            rotateIn(vut1);
            rotateIn(vut2);

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut1, vut2))
            {
                return true;
            }

            return false;
        }

        internal override bool CheckTextVisible(displayObjectTextOnLine2D textobj)
        {
            if (ConnectedView.ExtentsViewWCS.CheckReadability)
            {
                if (textobj.Size * GlobalTextSizeFactor < MinimumTextSize)
                {
                    return false;
                }
            }

            displayVertex2D vut1, vut2;
            // Text placed on a line is tested as the segment between its two vertices.
            setData(textobj.Vertex1, textobj.Vertex2, out vut1, out vut2);
            transformOUT(vut1);
            transformOUT(vut2);
            rotateIn(vut1);
            rotateIn(vut2);

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut1, vut2))
            {
                return true;
            }

            return false;
        }

        internal override bool CheckArcVisible(displayObjectArc2D arc)
        {
            displayVertex2D vut1, vut2;
            // The arc is tested in steps: its two ends, the chord between them, and then a point
            // from CalculateArcPoint together with the two segments through that point.
            setData(arc.Arc.SP, arc.Arc.EP, out vut1, out vut2);
            transformOUT(vut1);
            transformOUT(vut2);
            rotateIn(vut1);
            rotateIn(vut2);

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(vut1) || ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(vut2))
            {
                return true;
            }

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut1, vut2))
            {
                return true;
            }

            // The extra arc point is computed only after the cheaper endpoint and chord tests have
            // failed.
            displayVertex2D arcPoint = new displayVertex2D();
            arc.Arc.CalculateArcPoint(arcPoint);
            transformOUT(arcPoint);
            rotateIn(arcPoint);

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(arcPoint))
            {
                return true;
            }

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut1, arcPoint))
            {
                return true;
            }

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(arcPoint, vut2))
            {
                return true;
            }

            return false;
        }

        internal override bool CheckCircleVisible(displayObjectCircle2D circle2D)
        {
            displayVertex2D center = new displayVertex2D();
            // The center is copied into a new vertex, so circle2D.Center is not transformed.
            center.SetData(circle2D.Center);
            transformOUT(center);
            rotateIn(center);

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(center))
            {
                return true;
            }

            // A square box of ±radius is built around the transformed center. For example, center
            // (10,10) with radius 2 gives the corners (12,12) and (8,8).
            displayVertex2D upperCorner = new displayVertex2D() { X = center.X + circle2D.Radius, Y = center.Y + circle2D.Radius };
            displayVertex2D lowerCorner = new displayVertex2D() { X = center.X - circle2D.Radius, Y = center.Y - circle2D.Radius };

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityExtents(upperCorner, lowerCorner))
            {
                return true;
            }

            return false;
        }

        internal override bool CheckPolylineVisible(displayObjectPolyline2D polyline)
        {
            bool isVisible = false;
            displayVertex2D vut1, vut2;

            // Starts at 1 so that each vertex is paired with the one before it. A polyline with
            // fewer than two vertices is reported as not visible.
            for (int i = 1; i < polyline.Polyline.PL.Count; i++)
            {
                InterfacePointBase startVertex = polyline.Polyline.PL[i - 1];
                InterfacePointBase endVertex = polyline.Polyline.PL[i];
                setData(startVertex, endVertex, out vut1, out vut2);
                transformOUT(vut1);
                transformOUT(vut2);
                rotateIn(vut1);
                rotateIn(vut2);

                if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut1, vut2))
                {
                    isVisible = true;
                    break;
                }
            }

            return isVisible;
        }

        internal override bool CheckConnectedCurveVisible(displayObjectConnectedCurve2D displayobj)
        {
            bool isVisible = false;
            displayVertex2D vut1, vut2;

            // Each curve is tested through its start and end points. An empty CurveList is
            // reported as not visible.
            foreach (GeoCurve curve in displayobj.ConnectedCurve.CurveList)
            {
                setData(curve.GetStartpoint(), curve.GetEndpoint(), out vut1, out vut2);
                transformOUT(vut1);
                transformOUT(vut2);
                rotateIn(vut1);
                rotateIn(vut2);

                if (ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(vut1))
                {
                    isVisible = true;
                    break;
                }

                if (ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(vut2))
                {
                    isVisible = true;
                    break;
                }

                if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut1, vut2))
                {
                    isVisible = true;
                    break;
                }

                // Only curves with a positive radius get the extra box test. The box spans ±radius
                // around the transformed start point vut1.
                if (curve.GetRadius() > 0)
                {
                    double radius = curve.GetRadius();
                    displayVertex2D upperCorner = new displayVertex2D() { X = vut1.X + radius, Y = vut1.Y + radius };
                    displayVertex2D lowerCorner = new displayVertex2D() { X = vut1.X - radius, Y = vut1.Y - radius };

                    if (ConnectedView.ExtentsViewWCS.CheckVisibilityExtents(upperCorner, lowerCorner))
                    {
                        isVisible = true;
                        break;
                    }
                }
            }

            return isVisible;
        }

        internal override bool CheckLineVisible(displayObjectLine3D line)
        {
            displayVertex2D vut1, vut2;
            setData(line.Vertex1, line.Vertex2, out vut1, out vut2);
            transformOUT(vut1);
            transformOUT(vut2);
            rotateIn(vut1);
            rotateIn(vut2);

            if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(vut1, vut2))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// X and Y are read out, transformed by reference and written back with SetCoord. Z is left
        /// unchanged.
        /// </summary>
        private void transformOUT(displayVertex2D vertexUT)
        {
            double x = vertexUT.X;
            double y = vertexUT.Y;
            ConnectedView.CoordsysStack.TransformOut(ref x, ref y);
            vertexUT.SetCoord(x, y);
        }

        /// <summary>
        /// The rotation pivot is the view's pinned center, so the same point can end up elsewhere
        /// once the pinned center changes.
        /// </summary>
        private void rotateIn(displayVertex2D vertexUT)
        {
            double x = vertexUT.X;
            double y = vertexUT.Y;
            ConnectedView.CalculateRotationIN(ref x, ref y, ConnectedView.ExtentsViewWCS.PinnedCenterX, ConnectedView.ExtentsViewWCS.PinnedCenterY);
            vertexUT.SetCoord(x, y);
        }

        /// <summary>
        /// Every setData overload creates new vertices and copies the source points into them. The
        /// transforms that follow therefore change only these copies.
        /// </summary>
        private void setData(InterfacePointBase originVertex1, InterfacePointBase originVertex2, InterfacePointBase originVertex3, InterfacePointBase originVertex4,
            out displayVertex2D vut1, out displayVertex2D vut2, out displayVertex2D vut3, out displayVertex2D vut4)
        {
            vut1 = new displayVertex2D();
            vut2 = new displayVertex2D();
            vut3 = new displayVertex2D();
            vut4 = new displayVertex2D();
            vut1.SetData(originVertex1);
            vut2.SetData(originVertex2);
            vut3.SetData(originVertex3);
            vut4.SetData(originVertex4);
        }

        private void setData(InterfacePointBase orignvertex1, InterfacePointBase orignvertex2, InterfacePointBase orignvertex3,
            out displayVertex2D vut1, out displayVertex2D vut2, out displayVertex2D vut3)
        {
            vut1 = new displayVertex2D();
            vut2 = new displayVertex2D();
            vut3 = new displayVertex2D();
            vut1.SetData(orignvertex1);
            vut2.SetData(orignvertex2);
            vut3.SetData(orignvertex3);
        }

        private void setData(InterfacePointBase orignvertex1, InterfacePointBase orignvertex2, out displayVertex2D vut1, out displayVertex2D vut2)
        {
            vut1 = new displayVertex2D();
            vut2 = new displayVertex2D();
            vut1.SetData(orignvertex1);
            vut2.SetData(orignvertex2);
        }

        private void setData(InterfacePointBase orignvertex1, out displayVertex2D vut1)
        {
            vut1 = new displayVertex2D();
            vut1.SetData(orignvertex1);
        }

        /// <summary>
        /// A minimal point type used to build the rectangle corners. Is3D always returns true,
        /// although the corners only ever get X and Y, so Z stays 0.
        /// </summary>
        private class InternalPointBase : InterfacePointBase
        {
            private double _x;
            private double _y;
            private double _z;

            public double X
            {
                get { return _x; }
                set { _x = value; }
            }

            public double Y
            {
                get { return _y; }
                set { _y = value; }
            }

            public double Z
            {
                get { return _z; }
                set { _z = value; }
            }

            public bool Is3D
            {
                get { return true; }
            }
        }
    }
}

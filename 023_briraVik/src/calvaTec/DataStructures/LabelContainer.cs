/*
 * Keeps text labels for the edges and triangles of a triangulation, each label placed relative to
 * its own reference line segment. CalculateAllLabels rebuilds the neighbour edge and triangle
 * lists, sorts them by centre position, and fills the label lists index by index. Labels kept from
 * an earlier run keep their offset factors, and labels left over beyond the new counts are
 * removed. A Label turns its X and Y factors (fractions of the line length) into a grip point.
 * Dragging that grip writes the factors back, and drawing re-centres the text on the grip.
 * Serialization stores only the two label lists.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.lorlaZa.Interfaces;
using lorlaZa;
using caldero;
using fennoNor;
using galnono;
using zalroRia;
using GripPoint = lorlaZa.graphicInteractiveGripTool.GripPoint;
using CurrentFunctionDef = lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef;
using NeighbourEdge = zalroRia.TriangulationNeighbourTool.NeighbourEdge;
using NeighbourTriangle = zalroRia.TriangulationNeighbourTool.NeighbourTriangle;

namespace calvaTec.DataStructures
{
    public class LabelContainer : SerializationInterface
    {
        /// <summary>
        /// A label tied to the segment LineStartPoint→LineEndPoint. Its position is kept as factors
        /// of the segment length, so it moves with the segment when the segment is transformed or
        /// rebuilt.
        /// </summary>
        public class Label : SerializationInterface, garvotor_interface_drawable, garvotor_interface_transformable, garvotor_interface_grip, garvotor_interface_interactiveSelection, GraphicInputHandlerInterfaceSelectionPriority
        {
            /// <summary>
            /// Index of the edge or triangle in the container's sorted list that this label was
            /// last filled for.
            /// </summary>
            private int _nbToolIndex = -1;
            private GeometrieManager.GeoPoint _lineStartPoint = new GeometrieManager.GeoPoint();
            private GeometrieManager.GeoPoint _lineEndPoint = new GeometrieManager.GeoPoint();

            /// <summary>
            /// Fraction of the line length along the line from LineStartPoint; the default 0.5 puts
            /// the grip on the midpoint.
            /// </summary>
            private double _xOffsetFactor = X_OFFSET_FACTOR_DEFAULT;
            /// <summary>
            /// Fraction of the line length at right angles to the line (positive at angle + π/2);
            /// the default 0 keeps the grip on the line.
            /// </summary>
            private double _yOffsetFactor = Y_OFFSET_FACTOR_DEFAULT;
            private bool _isValid = true;

            private GeometrieManager.GeoTool _geo = GeometrieManager.GeoTool.Get();
            /// <summary>
            /// Cached grip position. GripFunction refreshes it and uses it as the pivot when the
            /// rotation grip is moved.
            /// </summary>
            private GeometrieManager.GeoPoint _gripPoint = new GeometrieManager.GeoPoint();
            private gmInternalText _internalText;
            private gmObjectBase _parentObject;

            private const double X_OFFSET_FACTOR_DEFAULT = 0.5;
            private const double Y_OFFSET_FACTOR_DEFAULT = 0.0;

            public Label()
            {
            }



            public int NBToolIndex { get => _nbToolIndex; set => _nbToolIndex = value; }

            public GeometrieManager.GeoPoint LineStartPoint { get => _lineStartPoint; set => _lineStartPoint = value; }
            public GeometrieManager.GeoPoint LineEndPoint { get => _lineEndPoint; set => _lineEndPoint = value; }
            public double XOffsetFactor { get => _xOffsetFactor; set => _xOffsetFactor = value; }
            public double YOffsetFactor { get => _yOffsetFactor; set => _yOffsetFactor = value; }
            /// <summary>
            /// Forwards to the text object, so it only works after SetEdgeText or AddTriangleText
            /// has created one.
            /// </summary>
            public double TextSize { get => _internalText.TextSize; set => _internalText.TextSize = value; }
            public bool IsValid { get => _isValid; set => _isValid = value; }

            public void ResetOffetFactors()
            {
                _xOffsetFactor = X_OFFSET_FACTOR_DEFAULT;
                _yOffsetFactor = Y_OFFSET_FACTOR_DEFAULT;
            }

            public double GetLineLength()
            {
                return _geo.PointDistance(LineStartPoint, LineEndPoint);
            }

            public double GetLineAngle()
            {
                double alpha = _geo.PointDirection(LineStartPoint, LineEndPoint);
                return alpha;
            }

            public void GetMidPoint(InterfacePointBase midpoint)
            {
                var p1 = new GeometrieManager.GeoPoint();
                bool ret = _geo.CalculateMidPoint(LineStartPoint, LineEndPoint, ref p1);

                midpoint.SetCoord2D(p1);
            }

            /// <summary>
            /// Example: line (0,0)→(10,0) with factors 0.5 and 0.2 gives 5 along the line, then 2
            /// at angle + π/2, which is point (5,2).
            /// </summary>
            public void GetGripPoint(InterfacePointBase grippoint)
            {
                GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint();

                double paralleloffset;
                double orthooffset;

                CalculateOffsetsAbsolute(out paralleloffset, out orthooffset);

                double alpha = GetLineAngle();
                _geo.CalculatePointVector(LineStartPoint, paralleloffset, alpha, ref p1);

                _geo.CalculatePointVector(p1, orthooffset, alpha + Math.PI / 2, ref p1);

                grippoint.SetCoord2D(p1);
            }

            public void CalculateOffsetsAbsolute(out double xoffset, out double yoffset)
            {
                double linelength = GetLineLength();
                xoffset = linelength * XOffsetFactor;
                yoffset = linelength * YOffsetFactor;
            }

            /// <summary>
            /// Replaces any earlier text object but leaves the offset factors untouched, so a
            /// position set by hand survives a refresh of the value.
            /// </summary>
            public void SetEdgeText(bool forTriangles, InterfacePointBase lpa, InterfacePointBase lpe, double value, int decimalPlaces, string prefix, int edgeindex, double textsize = 0.5, int matrixpoint = 2)
            {
                var internaltext = new gmInternalDecimalValueText();

                LineStartPoint.set(lpa);
                LineEndPoint.set(lpe);

                internaltext.LinePA.set(lpa);
                internaltext.LinePE.set(lpe);

                internaltext.MatrixPoint = matrixpoint;

                internaltext.Value = value;
                internaltext.Prefix = prefix;
                internaltext.TextSize = textsize;

                internaltext.DecimalPlaces = decimalPlaces;
                if (forTriangles)
                {
                    internaltext.SetOptionSourceGlobalTriangle();

                }
                else
                {
                    internaltext.SetOptionSourceGlobalLine();
                }

                NBToolIndex = edgeindex;


                _internalText = internaltext;
            }

            /// <summary>
            /// Builds a horizontal reference line through the centre, spanning ±trianglesize in X.
            /// Example: centre (10,5), size 3 gives (7,5)→(13,5), length 6, so the default grip
            /// lands on the centre itself.
            /// </summary>
            public void AddTriangleText(double trianglesize, InterfacePointBase center, double value, string prefix, int triindex, int matrixpoint = 5)
            {
                var internaltext = new gmInternalValueText();

                internaltext.LinePA.set(center);

                internaltext.LinePA.X -= trianglesize;

                internaltext.LinePE.set(center);

                internaltext.LinePE.X += trianglesize;

                LineStartPoint.set(internaltext.LinePA);
                LineEndPoint.set(internaltext.LinePE);

                internaltext.MatrixPoint = matrixpoint;

                internaltext.Value = value;
                internaltext.Prefix = prefix;

                NBToolIndex = triindex;
                internaltext.SetOptionSourceGlobalTriangle();


                _internalText = internaltext;
            }

            /// <summary>
            /// The order of the Add calls defines the stored layout, and reading and writing must
            /// follow the same order.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddInt(ref _nbToolIndex);

                var p1 = cb.AddObject(LineStartPoint);
                var p2 = cb.AddObject(LineEndPoint);

                cb.AddDouble(ref _xOffsetFactor);
                cb.AddDouble(ref _yOffsetFactor);
                _internalText = cb.AddObjectNullable(_internalText);
                cb.AddBool(ref _isValid);

                // After reading, an X factor outside 0..1 falls back to 0.5; the Y factor is taken
                // as stored.
                if (cb.IsReadMode())
                {
                    if (_xOffsetFactor < 0 || _xOffsetFactor > 1)
                    {
                        _xOffsetFactor = X_OFFSET_FACTOR_DEFAULT;
                    }
                }
            }

            /// <summary>
            /// SetTextLine runs first so the text follows the current grip position before it is
            /// drawn.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {
                SetTextLine();
                return (bool)_internalText?.drawObject(GL, this);
            }

            public GraphicInputHandlerInterfaceSelectionPriorityClass.PriorityDefinition IF_GetSelectionPriority()
            {
                return _internalText?.IF_GetSelectionPriority() ?? default;
            }

            public string IF_GetSelectionText()
            {
                return _internalText?.IF_GetSelectionText();
            }

            /// <summary>
            /// GetObjectGripData publishes grip 0, the label position, and, when rotation is
            /// allowed, grip 1 for turning the line. ChangeObjectByGrip applies the moved grips.
            /// </summary>
            public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
            {
                if (grip.gripTool.currentFunction == CurrentFunctionDef.GetObjectGripData)
                {
                    GetGripPoint(_gripPoint);

                    grip.AddGripPoint(_gripPoint, 0);


                    if (_internalText.AllowRotation)
                    {
                        grip.AddGripPointRotationAngle(_gripPoint, LineEndPoint, 1);
                    }
                }
                else if (grip.gripTool.currentFunction == CurrentFunctionDef.ChangeObjectByGrip)
                {
                    foreach (var item in grip.ChangedGrippoints)
                    {
                        GripPoint currentGripPoint = item;

                        if (currentGripPoint.index == 0)
                        {
                            // The new factors come from projecting the dragged point onto the
                            // line; _gripPoint is then recomputed from them.
                            CalculateOffsetFactors(currentGripPoint);

                            GetGripPoint(_gripPoint);
                        }
                        else if (currentGripPoint.index == 1)
                        {
                            // Rotation keeps the line length and the end point's distance from the
                            // grip. Example: line length 10 with the grip 5 from the end; the new
                            // end is 5 from the grip toward the dragged point, and the new start
                            // is 10 back from there along the same angle.
                            double distance = GeometrieManager.GeoTool.Get().PointDistance(LineStartPoint, LineEndPoint);
                            double distance2 = GeometrieManager.GeoTool.Get().PointDistance(_gripPoint, LineEndPoint);

                            double angle = GeometrieManager.GeoTool.Get().PointDirection(_gripPoint, currentGripPoint);

                            bool ret = _geo.CalculatePointVector(_gripPoint, distance2, angle, ref _lineEndPoint);

                            ret = _geo.CalculatePointVector(LineEndPoint, -distance, angle, ref _lineStartPoint);
                        }
                    }

                    _parentObject?.GetDrawDataBuffer().Redraw();
                }
            }

            public void Transform(galnono.transformationDefinitionBase transformation)
            {
                LineStartPoint.Transform(transformation);
                LineEndPoint.Transform(transformation);
                _internalText?.Transform(transformation);
            }

            public void TransformProject(transformationDefinitionBase transformation)
            {
                LineStartPoint.Transform(transformation);
                LineEndPoint.Transform(transformation);
                _internalText?.TransformProject(transformation);
            }

            /// <summary>
            /// Starts from the default factors, so a point that the check does not report as
            /// MeetAbsolute leaves the label at the midpoint.
            /// </summary>
            public void CalculateOffsetFactors(InterfacePointBase point)
            {
                ResetOffetFactors();

                GeometrieManager.GeoPoint meetpoint = new GeometrieManager.GeoPoint();
                double distance = 0;
                var pointResultDef = _geo.CheckPointOnLineDistance(LineStartPoint, LineEndPoint, point, ref meetpoint, out distance);

                if (pointResultDef == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                {
                    double linelength = GetLineLength();
                    double xOffset = GeometrieManager.GeoTool.Get().PointDistance(LineStartPoint, meetpoint);

                    // Example: line (0,0)→(10,0) and point (3,2) give the foot (3,0). The X factor
                    // is 3/10 = 0.3 and the Y factor is 2/10 = 0.2, negated when the point is not
                    // on the left side.
                    XOffsetFactor = xOffset == 0 ? 0 : xOffset / linelength;
                    YOffsetFactor = distance == 0 ? 0 : distance / linelength;

                    if (!GeometrieManager.GeoTool.Get().GetIsLeftSide(LineStartPoint, LineEndPoint, point))
                    {
                        YOffsetFactor *= -1;
                    }
                }
            }

            /// <summary>
            /// Sets the text's own line to a segment of length 2 centred on the grip point and
            /// parallel to the reference line.
            /// </summary>
            private void SetTextLine()
            {
                double alpha = GetLineAngle();

                GeometrieManager.GeoPoint p = new GeometrieManager.GeoPoint();
                GetGripPoint(p);

                bool ret = _geo.CalculatePointVector(p, -1, alpha, ref _internalText.LinePA);
                ret = _geo.CalculatePointVector(p, 1, alpha, ref _internalText.LinePE);
            }
        }


        /// <summary>
        /// Labels are matched to edges and triangles by position in these lists, which follow the
        /// sorted _edgelist and _trianglelist.
        /// </summary>
        private List<Label> _edgeLabel = new List<Label>();
        private List<Label> _triangleLabel = new List<Label>();


        /// <summary>
        /// Working lists rebuilt by CalculateAllLabels and not serialized.
        /// </summary>
        private List<NeighbourTriangle> _trianglelist = new List<NeighbourTriangle>();


        private List<NeighbourEdge> _edgelist = new List<NeighbourEdge>();


        public LabelContainer()
        {
        }

        static private void SetLabelValidity(List<Label> labels, bool isValid)
        {
            labels.ForEach(l => l.IsValid = isValid);
        }

        /// <summary>
        /// Drops labels that CalculateAllLabels did not mark valid again, which are those beyond
        /// the current edge or triangle count.
        /// </summary>
        private void RemoveInvalidLabel(List<Label> labels)
        {
            labels.RemoveAll(l => l.IsValid == false);
        }

        public bool GetEdgeLabel(int index, out Label edgelabel)
        {
            edgelabel = null;

            if (index >= 0 && index < _edgeLabel.Count)
            {
                edgelabel = _edgeLabel[index]; return true;
            }
            return false;
        }

        /// <summary>
        /// A negative or out-of-range index appends a new label at the end, not at that index. In
        /// CalculateAllLabels the indices rise one by one, so the new label lands exactly at index.
        /// </summary>
        public Label GetOrCreateEdgeLabel(int index)
        {
            if (index >= 0)
            {
                if (index < _edgeLabel.Count)
                {
                    return _edgeLabel[index];
                }
            }

            Label edgelabel = new Label();
            _edgeLabel.Add(edgelabel);

            return edgelabel;
        }

        /// <summary>
        /// Does nothing when the list holds one label or none, so at least one edge label always
        /// remains.
        /// </summary>
        public void RemoveFirstEdgeLabelOfTow()
        {
            if (_edgeLabel.Count > 1)
            {
                _edgeLabel.RemoveAt(0);
            }
        }

        /// <summary>
        /// Keeps only the label at position 0; with one label or none nothing changes.
        /// </summary>
        public void RemoveEdgeLabelExceptFirst()
        {
            if (_edgeLabel.Count > 1)
            {
                _edgeLabel.RemoveRange(1, _edgeLabel.Count - 1);
            }
        }


        public bool GetTriangleLabel(int index, out Label trianglelabel)
        {
            trianglelabel = null;

            if (index >= 0)
            {
                if (index < _triangleLabel.Count)
                {
                    trianglelabel = _triangleLabel[index]; return true;
                }
            }
            return false;
        }

        public Label GetOrCreateTriangleLabel(int index)
        {
            if (index >= 0)
            {
                if (index < _triangleLabel.Count)
                {
                    return _triangleLabel[index];
                }
            }

            Label edgelabel = new Label();
            _triangleLabel.Add(edgelabel);

            return edgelabel;
        }

        /// <summary>
        /// Orders the endpoints so the start has the smaller X and the label line runs toward
        /// larger X. When both X values are equal, EndPoint becomes the start.
        /// </summary>
        private void GetAlignedEdgeVertices(NeighbourEdge edge, out InterfacePointBase startpoint, out InterfacePointBase endpoint)
        {
            if (edge.StartPoint.X < edge.EndPoint.X)
            {
                startpoint = edge.StartPoint;
                endpoint = edge.EndPoint;
            }
            else
            {
                startpoint = edge.EndPoint;
                endpoint = edge.StartPoint;
            }
        }

        public void ResetLabelData()
        {
            _edgeLabel.ForEach(l => l.ResetOffetFactors());
            _triangleLabel.ForEach(l => l.ResetOffetFactors());
        }

        public void CalculateAllLabels(TriangulationContainer tricon, string prefix)
        {
            // The decimal-place count is read from the option's description text, and int.Parse
            // throws if that text is not a number.
            int lineDecimalplaces = int.Parse(gmModuleInterface._Instance._InternalOptions.LineDecimalPlaces.GetDescription());

            var nbtool = new TriangulationNeighbourTool();
            nbtool.SetData(tricon);

            _edgelist.Clear();
            _edgelist.AddRange(nbtool.ListOfNeighbourEdges);
            // Sorting by centre X, then Y, gives a position-based order, so an edge keeps its
            // index and its label across recalculations while the geometry stays the same.
            SortNeighbourEdges();

            // Every label is first marked invalid; only those reached by the loop become valid
            // again, and the rest are removed at the end.
            SetLabelValidity(_edgeLabel, false);
            for (int index = 0; index < _edgelist.Count; index++)
            {
                NeighbourEdge edge = _edgelist[index];

                Label edgelabel = GetOrCreateEdgeLabel(index);
                edgelabel.IsValid = true;

                GetAlignedEdgeVertices(edge, out var startpoint, out var endpoint);

                var linelength = edge.GetLength();
                // The label's value is the edge length, shown with the configured decimal places
                // and an empty prefix.
                edgelabel.SetEdgeText(true, startpoint, endpoint, linelength, lineDecimalplaces, "", index);
            }

            _trianglelist.Clear();
            _trianglelist.AddRange(nbtool.NeighbourTriangleList);
            SortNeighbourTriangles();

            SetLabelValidity(_triangleLabel, false);
            GeometrieManager.GeoPoint gridpoint = new GeometrieManager.GeoPoint();

            for (int index = 0; index < _trianglelist.Count; index++)
            {
                Label label = GetOrCreateTriangleLabel(index);
                label.IsValid = true;


                NeighbourTriangle d = _trianglelist[index];

                // Triangles are numbered from 1 in sorted order, and the reference line is twice
                // the longest side wide.
                label.AddTriangleText(d.GetLongestSide2D(), d.GetCenter(), index + 1, prefix, index);
                label.GetGripPoint(gridpoint);

                //wenn das label nicht innerhalb des Dreiecks enthalten ist, wird der Lenkungsfaktor zurückgesetzt
                if (!d.CheckInside(gridpoint))
                    label.ResetOffetFactors();
            }
            RemoveInvalidLabel(_edgeLabel);
            RemoveInvalidLabel(_triangleLabel);
        }

        /// <summary>
        /// The comparator compares X with exact equality, so only centres with identical X are
        /// ordered by Y.
        /// </summary>
        private void SortNeighbourEdges()
        {
            _edgelist.Sort((edge1, edge2) =>
            {
                var p1 = edge1.CalculateCenter();
                var p2 = edge2.CalculateCenter();

                if (p1.X == p2.X)
                    return p1.Y.CompareTo(p2.Y);
                else
                    return p1.X.CompareTo(p2.X);

            });
        }
        private void SortNeighbourTriangles()
        {
            _trianglelist.Sort((tri1, tri2) =>
            {
                var p1 = tri1.GetCenter();
                var p2 = tri2.GetCenter();

                if (p1.X == p2.X)
                    return p1.Y.CompareTo(p2.Y);
                else
                    return p1.X.CompareTo(p2.X);
            });
        }

        /// <summary>
        /// All edge labels are drawn first, then the triangle labels, and the bool results are
        /// discarded.
        /// </summary>
        public void DrawLabel(localDisplayList GL)
        {
            _edgeLabel.ForEach(l => _ = l.drawObject(GL));
            _triangleLabel.ForEach(l => _ = l.drawObject(GL));
        }

        /// <summary>
        /// Only the label lists are stored; the edge and triangle lists are rebuilt by the next
        /// CalculateAllLabels.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(_edgeLabel);
            cb.AddGenericObjectList(_triangleLabel);
        }
    }
}

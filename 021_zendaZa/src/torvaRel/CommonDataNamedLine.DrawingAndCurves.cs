/*
 * Turns the vertex list of a named line into drawable and computable geometry, and appends
 * vertices to that list. Each consecutive vertex pair becomes one segment, and the first vertex of
 * the pair decides its kind: a straight line, an arc built from its radius, or nothing when that
 * vertex is not Solid, which only marks the curve as having gaps. The draw methods build this 2D
 * curve and push it, together with mode, colour and style entries, into a localDisplayList. They
 * then tie those entries to an owner object for picking, and add labels and a 3D stitch polyline
 * on top. Other methods flatten arcs into point sequences and split the line into parts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using GeometrieManager;
using ixderen;
using solsaBex;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using dalbetia;
using telsaLor;
using caldero;
using fennoNor.Extensions.Generic;
using galnono;
using static jaldavex.UndoBaseSolution;
using alveRo;
using ObreDex;

namespace torvaRel
{
    /// <summary>
    /// Simple polyshape based on CommonDataLineVertex, wich is collected in a list
    /// </summary>
    public partial class CommonDataNamedLine : BaseClassReferenceGUID, SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable, isl_interface_property, garvotor_interface_grip, garvotor_interface_grip_selection, garvotor_interface_named_curve, garvotor_interface_remove, InterfaceComplexCurve, InterfaceCurveBase, IFGeometricCurveComplex, IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase, isl_interface_commonDataNamedLine, isl_interface_dwgdxf_CHECKEXPORT, garvotor_interface_interactiveSelection, dalbetia_interface, isl_interface_UndoObject, IGeoInsideSelection, ILinkedObjects, IUndoConnection, IInteractiveObjectStateAccess, IBufferedDrawableEmbedded, ICalleViaImportUpdatable
    {
        /// <summary>
        /// Drawing the object, line and points
        /// </summary>
        /// <param name="GL">Class Gl-control</param>
        /// <returns>true</returns>
        public virtual bool drawObject(localDisplayList GL)
        {
            SetVertexParentReference();

            GeometrieManager.GeoConnectedCurve gcc = CreateGeoConnectedCurve(vertexList);

            // Highlight has two looks. Standard mode draws border and fill at half the line width;
            // the other mode draws the border only and adds direction and line-information
            // overlays.
            if (GL.PerformingHighlight)
            {
                if (GL.PerformingHighlightStandardMode)
                {
                    GL.AddBorderFillModes(true, true, true);
                    GL.AddConnectedCurve2D(gcc, GetLineWidth() / 2.0);
                    GL.SetConnectedObject(this);
                }
                else
                {
                    GL.AddBorderFillModes(true, false, true);
                    GL.AddConnectedCurve2D(gcc, GetLineWidth() / 2.0);
                    GL.SetConnectedObject(this);
                    showDirectionInHighlightMode(GL);
                    showLineInformationInHighlightMode(GL);
                }
            }
            else
            {
                // With a line style, all drawing goes through drawInternalStyle. Without one,
                // vertex markers and a plain curve are drawn, and the curve is closed when the
                // built curve reports itself closed.
                if (LineStyle != null)
                {
                    drawInternalStyle(GL, this);
                }
                else
                {
                    drawVertices(GL);

                    GL.AddConnectedCurve2D(gcc, gcc.isClosed());
                    GL.SetConnectedObject(this);
                }

                if (showLabel == VisibleState.Enable)
                {
                    drawSegmentLabel(GL);
                }

                // In the special 3D mode the line is also drawn as a densified 3D polyline.
                // Colour, dash and width default to black, solid and 1, unless a line style
                // supplies them; the style's width is multiplied by 100.
                if (GL.IsSpecialMode3D)
                {
                    Color lineColor = Color.Black;
                    DashStyle style = DashStyle.Solid;
                    double width = 1;
                    if (LineStyle != null)
                    {
                        lineColor = LineStyle.Linienfarbe;
                        style = LineStyle.Linienstrich;
                        width = LineStyle.Linienbreite * 100;
                    }
                    var stitch = CreateArcPolyline3D(5, 0.02);
                    // Zip with Skip(1) pairs each point with its successor, so n points give n-1
                    // edges; for example P0,P1,P2 give (P0,P1) and (P1,P2).
                    var paths = stitch.PL.Zip(stitch.PL.Skip(1), (a, b) => (a.ToMediaPoint(), b.ToMediaPoint()));
                    // Edges and points receive the same group object, so both are added to one
                    // group.
                    var group = new TopMostGroupSpace(true);
                    GL.AddEdgeCollection3D(paths, lineColor, width, this, group, style);
                    GL.AddPoints3D(stitch.PL.Select(p => p.ToMediaPoint()), 5.0f, lineColor, this, group);
                }
            }
            return true;
        }

        /// <summary>
        /// Draws the plain curve with an explicit width entry, without vertex markers, highlight
        /// handling, style or labels.
        /// </summary>
        public virtual bool drawObjectLinewidth(localDisplayList GL, double linewidth)
        {
            SetVertexParentReference();
            GL.AddLineWidth(linewidth);
            GL.AddConnectedCurve2D(CreateGeoConnectedCurve(vertexList));
            GL.SetConnectedObject(this);
            return true;
        }

        public virtual bool drawObjectAsClosedLine(localDisplayList GL)
        {
            SetVertexParentReference();

            GeoConnectedCurve curve = CreateGeoConnectedCurve(vertexList);
            // Close acts on the freshly built curve, so the vertex list stays unchanged; the line
            // appears closed only in this drawing.
            curve.Close();

            if (GL.PerformingHighlight == true)
            {
                GL.AddBorderFillModes(true, false, true);
                GL.AddConnectedCurve2D(curve, GetLineWidth() / 2.0);
                GL.SetConnectedObject(this);

                showDirectionInHighlightMode(GL);
                showLineInformationInHighlightMode(GL);
            }
            else
            {
                drawVertices(GL);

                GL.AddConnectedCurve2D(curve, true);
                GL.SetConnectedObject(this);
            }

            return true;

        }

        /// <summary>
        /// Follows the drawObject path without labels and 3D, but every entry is tied to connobj
        /// instead of this line, so picking reports that object. In highlight mode a fixed width of
        /// 0.01 is used.
        /// </summary>
        public void drawObjectWithoutConnectedObject(localDisplayList GL, object connobj)
        {
            SetVertexParentReference();

            GeoConnectedCurve gcc = CreateGeoConnectedCurve(vertexList);


            if (GL.PerformingHighlight)
            {
                GL.AddConnectedCurve2D(gcc, 0.01);
                GL.SetConnectedObject(connobj);
            }
            else
            {
                if (LineStyle != null)
                {
                    drawInternalStyle(GL, connobj);
                }
                else
                {
                    drawVertices(GL);
                    GL.AddConnectedCurve2D(gcc, gcc.isClosed());
                    GL.SetConnectedObject(connobj);
                }
            }
        }

        /// <summary>
        /// Draws the vertex markers and the curve with the style's colour, dash and width. The area
        /// is filled with the surface colour only when a surface style exists and the line is
        /// closed.
        /// </summary>
        protected void drawInternalStyle(localDisplayList GL, object connobj)
        {
            GARVOTORStyleLine lineStyle = LineStyle;
            GARVOTORStyleSurface surfaceStyle = SurfaceStyle;

            if (lineStyle != null)
            {
                drawVertices(GL);

                Pen mStylePen = (Pen)lineStyle.getLinePen().Clone();
                bool fill = false;
                if (surfaceStyle != null && IsClosed())
                {
                    GL.AddBorderFillModes(true, true);
                    GL.AddColorDef(lineStyle.Linienfarbe, surfaceStyle.Flaechenfarbe);
                    fill = true;
                }
                if (fill == false)
                {
                    GL.AddBorderFillModes(true, false);
                    GL.AddColorDef(lineStyle.Linienfarbe);
                }
                GL.AddLineStyle(lineStyle);

                GL.AddConnectedCurve2D(CreateGeoConnectedCurve(vertexList), lineStyle.Linienbreite);
                GL.SetConnectedObject(connobj);
                // After a filled curve the mode is set back to border-only, so later entries in
                // the display list are not filled.
                if (fill == true)
                {
                    GL.AddBorderFillModes(true, false);
                }
            }
        }

        /// <summary>
        /// draw only the points over the lines
        /// </summary>
        /// <param name="GL">Class Gl-control</param>
        public void drawVertices(localDisplayList GL)
        {
            // Markers are drawn only when the global option is set. Each marker is tied to its own
            // vertex, so it can be picked separately from the line.
            if (baseModuleInterface._Instance._InternalOptions.DrawLineVertices == InterfaceOptionsGlobal.YesNoDef.ja)
            {
                foreach (CommonDataLineVertex vertex in vertexList)
                {
                    GL.AddPoint3D(vertex.X, vertex.Y, vertex.Z, 0.0001);
                    GL.SetConnectedObject(vertex);
                }
            }
        }

        /// <summary>
        /// Returns a buffer of 3D-Points (buffer of graphicInterface)
        /// </summary>
        public DrawDataBuffer GetDrawDataBuffer()
        {
            // The buffer belongs to the parent line group; a line without a parent has none, and
            // null is returned.
            return (ParentLinegroup == null) ? null : ParentLinegroup.GetDrawDataBuffer();
        }

        /// <summary>
        /// (static) Draws a list of points as connected curve of straight lines 
        /// </summary>
        /// <param name="GL">localDisplayList</param>
        /// <param name="listOfVertices">Points (List of CommonDataLineVertex)</param>
        /// <returns>true</returns>
        static public bool drawObject(localDisplayList GL, List<CommonDataLineVertex> listOfVertices)
        {
            // Adds only the curve, with no mode, style or owner object, so nothing is set for
            // picking.
            GL.AddConnectedCurve2D(CreateGeoConnectedCurve(listOfVertices)); 
            return true;
        }

        /// <summary>
        /// (static) Draws a list of points as connected curve of straight lines 
        /// </summary>
        /// <param name="GL">localDisplayList</param>
        /// <param name="listOfVertices">Points (List of CommonDataLineVertex)</param>
        /// <returns>true</returns>
        static public bool drawObject(localDisplayList GL, List<CommonDataLineVertexContainer> listOfVertices)
        {
            // Container vertices carry no segment type, so every pair becomes a segment and no
            // gaps arise.
            GL.AddConnectedCurve2D(CreateCurve(listOfVertices));
            return true;
        }


        /// <summary>
        /// Zeichnet die Strecken
        /// </summary>
        /// <param name="GL"></param>
        protected void drawSegmentLabel(localDisplayList GL, bool showPrefix = false)
        {
            if (lengthLabeling != LengthLabelState.Disable)
            {
                // i is the index of the start vertex of the current segment. colorMode 2 marks
                // single labels; 8 marks the 3D label when both labels are shown.
                int i = 0;
                int colorMode = 2;
                double length1 = 0;
                double length2 = 0;
                GeoPoint a = new GeoPoint();
                GeoPoint b = new GeoPoint();
                GL.AddColorDef(Color.Black);
                // Each segment is built from the same vertex rules as CreateGeoConnectedCurve(),
                // so i is advanced past gap vertices to stay the start vertex of each curve.
                foreach (GeoCurve curve in CreateGeoConnectedCurve().CurveList)
                {
                    // Example: for vertices 0 Solid, 1 gap, 2 Solid, 3, the curves are 0-1 and
                    // 2-3. After the first label i becomes 1, and this loop moves it to 2, the
                    // start of the second curve.
                    while (VertexList[i].SegmentType != CommonDataLineVertex.SegmentTypeDef.Solid)
                    {
                        i++;
                    }
                    length1 = curve.GetLength();
                    // For arcs, the text baseline runs from 50 units before to 50 units after the
                    // arc's midpoint, along the direction there, so the label follows the arc
                    // tangent. Lines use their own end points.
                    if (curve is GeoArc)
                    {
                        GeoArc arc = (GeoArc)curve;
                        GeoPoint midPoint = new GeoPoint();
                        double direction = 0;

                        // Punkt und Winkel bestimmen.
                        arc.GetPointAndAngleByValue(length1 / 2, ref midPoint, ref direction);

                        // Punkt zu Koordinate berechnen
                        bool p1 = GeoTool.Get().CalculatePointVector(midPoint, -50, direction, ref a);
                        bool p2 = GeoTool.Get().CalculatePointVector(midPoint, 50, direction, ref b);
                    }
                    else if (curve is GeoLine)
                    {
                        GeoLine line = (GeoLine)curve;
                        a = line.SP;
                        b = line.EP;
                    }

                    string prefix = "";
                    if (lengthLabeling == LengthLabelState.TwoDimensional || lengthLabeling == LengthLabelState.Both)
                    {
                        colorMode = 2;
                        if (showPrefix)
                        {
                            prefix = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125078);
                        }

                        if (length1 != 0)
                        {
                            // The 2D label shows the plan length of the curve; segments of zero
                            // plan length get no 2D label.
                            GL.AddTextOnLine2D(prefix + string.Format(getFormatStr(), length1), a, b, baseModuleInterface._Instance._InternalOptions.LineDimensionSize, colorMode, true);
                        }
                    }

                    if (lengthLabeling == LengthLabelState.ThreeDimensional || lengthLabeling == LengthLabelState.Both)
                    {
                        // The 3D length combines plan length with the height difference between
                        // the segment's two vertices. The distance from (0,0,z1) to (length1,0,z2)
                        // is sqrt(length1² + dz²); for example, plan length 3 and Z from 10 to 14
                        // give 5.
                        length2 = GeoTool.Get().CoordDistance3D(0, 0, VertexList[i].Z, length1, 0, VertexList[i+1].Z);

                        colorMode = 2;

                        if (lengthLabeling == LengthLabelState.Both)
                        {
                            // When both labels are shown, the 3D value uses colour mode 8 to set
                            // it apart from the 2D value drawn on the same baseline.
                            colorMode = 8;
                        }

                        if (showPrefix)
                        {
                            prefix = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125087);
                        }
                        if (length1 != 0) // not vertical
                        {
                            GL.AddTextOnLine2D(prefix + string.Format(getFormatStr(), length2), a, b, baseModuleInterface._Instance._InternalOptions.LineDimensionSize, colorMode, true);
                        }
                        else if (length2 != 0) // vertical
                        {
                            // Calculate direction of tangent in the middle of vertical
                            bool p1 = GeoTool.Get().CalculatePointVector(b, -1, GetMiddleVectorDirection(i), ref a);
                            // A purely vertical segment has no plan direction, so the label lies
                            // along the averaged direction of the neighbouring segments through
                            // point b. Point a is computed before b is overwritten; swapping the
                            // two calls would start the baseline at the already shifted point.
                            bool p2 = GeoTool.Get().CalculatePointVector(b, 1, GetMiddleVectorDirection(i), ref b);

                            GL.AddTextOnLine2D(prefix + string.Format(getFormatStr(), length2), a, b, baseModuleInterface._Instance._InternalOptions.LineDimensionSize, colorMode, true);
                        }
                    }
                    // Moves to the vertex after the segment's start; if that vertex starts a gap,
                    // the while loop above skips past it.
                    i++;
                }
            }
        }

        /// <summary>
        /// Calculates tangent direction of a vertice at the given index in the middle of two vector endpoints.
        /// </summary>
        /// <param name="vertexIndex"></param>
        /// <returns></returns>
        private double GetMiddleVectorDirection(int vertexIndex)
        {
            // Direction into the vertex from its predecessor; it stays 0 for the first vertex.
            double tangentPreviousVertex = 0;
            
            double tangentNextVertex = 0;

            if (vertexIndex - 1 >= 0) // current vertex is not the first vertex of the polyline
            {
                tangentPreviousVertex = GeoTool.Get().PointDirection(VertexList[vertexIndex - 1], VertexList[vertexIndex]);
            }

            // Direction of the segment after the one starting at vertexIndex, from vertexIndex+1
            // to vertexIndex+2, which skips the vertical segment itself. It stays 0 when
            // vertexIndex+1 is the last vertex.
            if (vertexIndex + 2 < VertexList.Count) // current vertex is not the last vertex of the polyline
            {
                tangentNextVertex = GeoTool.Get().PointDirection(VertexList[vertexIndex + 1], VertexList[vertexIndex+2]);
            }

            // When only one neighbour gives a direction, that direction is used for both, so the
            // result equals it. A direction of exactly 0 is handled the same as a missing
            // neighbour.
            if (tangentPreviousVertex == 0 || tangentNextVertex == 0) // one vertex of the vector is at the beginning or the end of the polyline
            {   
                if(tangentPreviousVertex != 0)
                {
                    tangentNextVertex = tangentPreviousVertex;
                }
                else if(tangentNextVertex != 0)
                {
                    tangentPreviousVertex = tangentNextVertex;
                }
            }

            // Plain arithmetic mean: 30 and 50 give 40. With no neighbouring directions at all,
            // the result is 0.
            return (tangentPreviousVertex + tangentNextVertex) / 2;
        }

        protected string getFormatStr()
        {
            // The format is assembled from text pieces: a leading piece, then one piece when the
            // decimal setting is 0 or that many repetitions of another piece, then a closing
            // piece.
            string format = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(14454);

            // The decimal count is the description text of the LineDecimalPlaces option, parsed as
            // an integer; int.Parse throws if that text is not numeric.
            int nachkommaStellen = int.Parse(fennoNor.Erweiterungsmethoden.GetDescription(baseModuleInterface._Instance._InternalOptions.LineDecimalPlaces));
            if (nachkommaStellen == 0)
            {
                format += A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76565);
            }
            for (int i = 0; i < nachkommaStellen; i++)
            {
                format += A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5360);
            }

            format += A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125096);

            return format;
        }

        public virtual GeometrieManager.GeoConnectedCurve CreateGeoConnectedCurve()
        {
            return CreateGeoConnectedCurve(vertexList);
        }

        /// <summary>
        /// Each pair (i-1, i) becomes at most one segment, decided by the first vertex. Only X and
        /// Y are used, so heights do not affect this curve, and fewer than two vertices give an
        /// empty curve.
        /// </summary>
        static public GeoConnectedCurve CreateGeoConnectedCurve(List<CommonDataLineVertex> listOfVertices)
        {
            GeoConnectedCurve gccObjekt = new GeoConnectedCurve();

            for (int i = 1; i < listOfVertices.Count; i++)
            {
                var pe = listOfVertices[i - 1];
                var pn = listOfVertices[i];

                if (pe.SegmentType == CommonDataLineVertex.SegmentTypeDef.Solid)
                {
                    double distance = GeoTool.Get().PointDistance(pe, pn);
                    // A radius below 0.0001 in magnitude means straight. End points closer than
                    // 0.0001 also become a line, whatever the radius. Example: A(r=0), B(r=5), C
                    // gives a line A-B and an arc B-C of radius 5.
                    if (Math.Abs(pe.Radius) < 0.0001 || distance < 0.0001)
                    {
                        GeometrieManager.GeoLine gelObjekt = new GeometrieManager.GeoLine(pe.X, pe.Y, pn.X, pn.Y);
                        gccObjekt.AddCurve(gelObjekt);
                    }
                    else
                    {
                        GeometrieManager.GeoArc geaObjekt = new GeometrieManager.GeoArc();

                        geaObjekt.Create(pe.X, pe.Y, pn.X, pn.Y, pe.Radius);

                        gccObjekt.AddCurve(geaObjekt);
                    }
                }
                else
                {
                    // Gap pairs add no curve, so the curve list can be shorter than the number of
                    // vertex pairs. Code that maps curves back to vertices has to skip non-Solid
                    // vertices, as drawSegmentLabel does.
                    gccObjekt.HasGaps = true;
                }
            }

            return gccObjekt;
        }

        public virtual GeoConnectedCurve CreateCurve()
        {
            return CreateCurve(vertexList);
        }

        /// <summary>
        /// Builds the same segments as CreateGeoConnectedCurve, with the same gap and tolerance
        /// rules.
        /// </summary>
        static public GeoConnectedCurve CreateCurve(List<CommonDataLineVertex> listOfVertices)
        {
            GeoConnectedCurve gccObjekt = new GeoConnectedCurve();

            for (int i = 1; i < listOfVertices.Count; i++)
            {
                var pe = listOfVertices[i - 1];
                var pn = listOfVertices[i];

                // Wenn wir einen normalen Punkt haben
                if (pe.SegmentType == CommonDataLineVertex.SegmentTypeDef.Solid)
                {
                    double distance = GeoTool.Get().PointDistance(pe, pn);
                    if (Math.Abs(pe.Radius) < 0.0001 || distance < 0.0001)
                    {
                        GeometrieManager.GeoLine gelObjekt = new GeometrieManager.GeoLine(pe.X, pe.Y, pn.X, pn.Y);
                        gccObjekt.AddCurve(gelObjekt);
                    }
                    else
                    {
                        GeometrieManager.GeoArc geaObjekt = new GeometrieManager.GeoArc();

                        geaObjekt.Create(pe.X, pe.Y, pn.X, pn.Y, pe.Radius);

                        gccObjekt.AddCurve(geaObjekt);
                    }
                }
                else
                {
                    gccObjekt.HasGaps = true;
                }
            }

            return gccObjekt;
        }


        static public GeoConnectedCurve CreateCurve(List<CommonDataLineVertexContainer> listOfVertices)
        {
            GeoConnectedCurve gccObjekt = new GeoConnectedCurve();

            for (int i = 1; i < listOfVertices.Count; i++)
            {
                var pe = listOfVertices[i - 1];
                var pn = listOfVertices[i];

                // Only the radius decides here; there is no segment type and no distance check, so
                // near-coincident points with a radius still produce an arc.
                if (Math.Abs(pe.Radius) < 0.0001)
                {
                    GeometrieManager.GeoLine gelObjekt = new GeometrieManager.GeoLine(pe.X, pe.Y, pn.X, pn.Y);
                    gccObjekt.AddCurve(gelObjekt);
                }
                else
                {
                    GeometrieManager.GeoArc geaObjekt = new GeometrieManager.GeoArc();

                    geaObjekt.Create(pe.X, pe.Y, pn.X, pn.Y, pe.Radius);

                    gccObjekt.AddCurve(geaObjekt);
                }
            }

            return gccObjekt;
        }

        public void AddPolyline3D(GeoObjectPolyline3D polyline)
        {
            foreach (var p in polyline.PL)
            {
                var pv = AddPoint(p.X, p.Y, p.Z);

                // A slope point's flag is copied onto the last vertex in the list, the one just
                // created for this point.
                if (p is GeoObjectPolyline3D.GeoSlopePoint3D sp)
                {
                    this.vertexList.Last().UseSlopeAngle = sp.useSlopeAngle;
                }
            }
        }

        public IReadOnlyList<valtenia.VectorGeometry.Point> CreatePointSequenceWithoutArcs(double angle)
        {
            // Arcs are first flattened with the given angle step, then every vertex of that copy
            // is wrapped as a point.
            return CreateCopyWithoutArcs(angle).VertexList.Select(v => new valtenia.VectorGeometry.Point(v)).AsReadOnly();
        }

        public CommonDataNamedLine CreateCopyWithoutArcs(double angle, bool fullCopy = false)
        {
            CommonDataNamedLine line = new CommonDataNamedLine();
            CommonDataLineVertex pe = null;
            CommonDataLineVertex pn = null;
            for (int i = 1; i < VertexList.Count; i++)
            {
                pe = VertexList[i - 1];
                // A start vertex is copied unchanged unless it begins an arc. In that case the
                // points of the arc, approximated by AddArc with the angle step and the heights of
                // both end vertices, are added instead.
                if (pe.IsArc())
                {
                    GeoObjectPolyline3D pl3 = new GeoObjectPolyline3D();

                    pn = VertexList[i];
                    GeometrieManager.GeoArc arc = new GeometrieManager.GeoArc();
                    arc.Create(pe.X, pe.Y, pn.X, pn.Y, pe.Radius);
                    pl3.AddArc(arc, pe.Z, pn.Z, angle);

                    foreach (GeoPoint3D geoPoint3D in pl3.PL)
                    {
                        var pv = line.AddPoint(geoPoint3D.X, geoPoint3D.Y, geoPoint3D.Z);
                    }
                }
                else
                {
                    line.AddPoint(pe);
                }
            }

            // The final vertex is appended after the loop, because the loop handles only segment
            // starts.
            line.AddPoint(VertexList.Last());

            // Other properties are copied onto the new line only on request; by default it holds
            // just the vertices.
            if (fullCopy)
            {
                CopyProperties(line);
            }

            return line;
        }

        /// <summary>
        /// Trennt diese Linie am Anfang und am Ende jedes Auftretens von IsLine() == false
        /// Dabei werden die entstehenden Linien-Fragmente durchnumeriert. 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CommonDataNamedLine> CreateSubLinesByGaps()
        {
            CommonDataNamedLine sub = null;
            int j = 1;
            // Walks the vertices while holding one open part. The first vertex opens part 1, named
            // after this line with a running "_part_" number.
            for (int i = 0; i < VertexList.Count; i++)
            {
                var v = VertexList[i];
                if (sub == null)
                {
                    sub = new CommonDataNamedLine();
                    sub.Name = Name + "_part_" + j;
                    j++;
                }

                sub.AddVertex(v.X, v.Y, v.Z);
                // An interior vertex for which IsArc is true closes the current part: the part
                // gets the vertex and then its predecessor, is yielded, and a new part starting at
                // the same vertex is opened. The first and last vertices never split, and the part
                // still open after the loop is yielded last.
                if (v.IsArc() && i > 0 && i < VertexList.Count - 1)
                {
                    sub.AddVertex(VertexList[i - 1].X, VertexList[i - 1].Y, VertexList[i - 1].Z);
                    yield return sub;
                    sub = new CommonDataNamedLine();
                    sub.Name = Name + "_part_" + j;
                    j++;
                    sub.AddVertex(v.X, v.Y, v.Z);
                }
            }
            yield return sub;
        }

        public IEnumerable<GeoObjectPolyline3D> CreateArcPolylines3D(double angle)
        {
            // Yields exactly one polyline when the line has at least two vertices, otherwise
            // nothing.
            if (VertexList.Count >= 2)
            {
                yield return CreateArcPolyline3D(angle);
            }
        }

        public GeoObjectPolyline3D CreateArcPolyline3D(double angle = 5.0, double stitch = 0.02, bool forceStitchMeth = false)
        {
            GeoObjectPolyline3D pl3 = new GeoObjectPolyline3D();

            // Fewer than two vertices give an empty polyline.
            if (VertexList.Count < 2)
            {
                return pl3;
            }
            CommonDataLineVertex pe = null;
            CommonDataLineVertex pn = null;
            for (int i = 1; i < VertexList.Count; i++)
            {
                pe = VertexList[i - 1];
                // An arc segment is replaced by its approximated points, passing both end heights.
                // Angle and stitch are handed to AddArc to control the density.
                if (pe.IsArc())
                {
                    var count = pl3.PL.Count;
                    pn = VertexList[i];
                    GeometrieManager.GeoArc arc = new GeometrieManager.GeoArc();
                    arc.Create(pe.X, pe.Y, pn.X, pn.Y, pe.Radius);
                    var success = pl3.AddArc(arc, pe.Z, pn.Z, angle, stitch, true, forceStitchMeth);
                    // Only the points this arc just added get slope relations. All of them take
                    // the start vertex's UseSlopeAngle except the last, which takes the end
                    // vertex's; for example, if points 4 to 7 were added, 4 to 6 get pe's flag and
                    // 7 gets pn's.
                    for (int j = count; j < pl3.PL.Count; j++)
                    {
                        if (j < pl3.PL.Count - 1)
                        {
                            pl3.AddSlopeRelation(j, pe.UseSlopeAngle);
                        }
                        else
                        {
                            pl3.AddSlopeRelation(j, pn.UseSlopeAngle);
                        }
                    }
                }
                else
                {
                    // A straight segment contributes only its start vertex with that vertex's
                    // flag; its end is added as the start of the next pair.
                    GeoPoint3D dp = pl3.AddPoint(pe.X, pe.Y, pe.Z);
                    pl3.AddSlopeRelation(pl3.PL.Count - 1, pe.UseSlopeAngle);
                }
            }

            // The final vertex is added separately with its own flag, since the loop adds only
            // segment starts.
            pn = VertexList.Last();
            GeoPoint3D gp3 = pl3.AddPoint(pn.X, pn.Y, pn.Z);
            pl3.AddSlopeRelation(pl3.PL.Count - 1, pn.UseSlopeAngle);
            return pl3;
        }

        public GeoObjectPolyline3D CreatePolyline3D()
        {
            return CreatePolyline3D(vertexList);
        }

        static public GeoObjectPolyline3D CreatePolyline3D(List<CommonDataLineVertex> listOfVertices)
        {
            GeoObjectPolyline3D pl3 = new GeoObjectPolyline3D();

            // Copies every vertex as a plain 3D point. Radii and segment types are ignored, so
            // arcs become straight chords and gaps are bridged.
            for (int i = 0; i < listOfVertices.Count; i++)
            {
                CommonDataLineVertex pn = listOfVertices[i];
                GeoPoint3D gp3 = pl3.AddPoint(pn.X, pn.Y, pn.Z);
            }

            return pl3;
        }

        public GeoObjectPolyline CreatePolyline2Dpositiv()
        {
            var pl = ToGeoLine();
            // Only closed outlines are normalized: a negative signed area reverses the point order
            // so the area becomes positive. Open lines are returned as built.
            if (pl.isClosed())
            {
                if (pl.CalculateArea() < 0)
                {
                    pl.Reverse();
                }
            }
            return pl;
        }

        [Obsolete("Verwende ToGeoLine()")]
        public GeoObjectPolyline CreatePolyline2D()
        {
            return ToGeoLine();
        }

        /// <summary>
        /// Adds a point to the CommonDataLineVertexList - as the vertices define this polyline
        /// </summary>
        /// <returns>new added CommonDataLineVertex</returns> 
        public CommonDataLineVertex AddVertex(object addobj, double xc, double yc, double zc, double radius = 0)
        {
            CommonDataLineVertex np = null;

            if (addobj != null)
            {
                // A point link is resolved to its original named point. The vertex takes its X and
                // Y from that point but Z and radius from the arguments, so xc and yc are not used
                // here.
                if (addobj is CommonDataPointLink)
                {
                    var pl = (CommonDataPointLink)addobj;
                    np = CreateVertex((CommonDataNamedPoint)pl.GetOriginal());
                    np.Radius = radius;
                    np.Z = zc;
                }
                else if (addobj is CommonDataNamedPoint)
                {
                    np = CreateVertex((CommonDataNamedPoint)addobj);
                    np.Radius = radius;
                    np.Z = zc;
                }
            }

            // A null object or an unhandled type falls back to a free vertex at the given
            // coordinates.
            if (np == null)
            {
                np = CreateVertex();

                np.X = xc;
                np.Y = yc;
                np.Z = zc;
                np.Radius = radius;
            }

            // When the object is a line vertex, its construction type is carried over to the new
            // vertex.
            if (addobj is CommonDataLineVertex cdlV)
            {
                np.ConstructionType = cdlV.ConstructionType;
            }

            VertexList.Add(np);

            return np;
        }

        /// <summary>
        /// Adds a point to the CommonDataLineVertexList - as the vertices define this polyline
        /// </summary>
        /// <returns>new added CommonDataLineVertex</returns> 
        public CommonDataLineVertex AddVertexWithDoublePointCheck(object addobj, double xc, double yc, double zc, double radius)
        {
            CommonDataLineVertex np = null;

            bool createPoint = true;

            var last = GetLastVertex();
            // A position within 0.00001 in plan of the last vertex adds no vertex. Only the last
            // vertex's radius is overwritten and null is returned, so callers have to handle null.
            if (this.vertexList.Count > 0)
            {
                if (GeoTool.Get().CoordDistance2D(last.X, last.Y, xc, yc) < 0.00001)
                {
                    last.Radius = radius;
                    createPoint = false;
                }
            }

            if (createPoint)
            {
                if (addobj != null)
                {
                    if (addobj is CommonDataPointLink cdpLinkObj)
                    {
                        // Unlike AddVertex, a vertex created from a named point keeps that point's
                        // own Z, and zc is not applied.
                        np = CreateVertex((CommonDataNamedPoint)cdpLinkObj.GetOriginal());
                        np.Radius = radius;
                    }
                    else if (addobj is CommonDataNamedPoint)
                    {
                        np = CreateVertex((CommonDataNamedPoint)addobj);
                        np.Radius = radius;
                    }
                }

                if (np == null)
                {
                    np = CreateVertex();

                    np.X = xc;
                    np.Y = yc;
                    np.Z = zc;
                    np.Radius = radius;
                }

                VertexList.Add(np);
            }

            return np;
        }

        /// <summary>
        /// Fügt diesem Linienzug PolyArcline einen Punkt hinzu (Liste)
        /// </summary>
        /// <param name="point"></param>
        public void AddPointToList(CommonDataLineVertex point)
        {
            // Adds the given instance without copying, so later changes to that object show up in
            // this line.
            VertexList.Add(point);
        }

        public void AddPoint(InterfacePointNamed original, double radius = 0)
        {
            CommonDataLineVertex newPointLineVertex = null;
            // The vertex is created from the named point and also takes that point's name and
            // code.
            newPointLineVertex = CreateVertex(original);
            newPointLineVertex.Radius = radius;
            newPointLineVertex.SetName(original.Name);
            newPointLineVertex.SetCode(original.Code);

            VertexList.Add(newPointLineVertex);
        }

        public void AddPoint(CommonDataNamedPoint original, double radius = 0)
        {
            CommonDataLineVertex newPointLineVertex = null;

            // A link is resolved, so the vertex is created from the linked original point rather
            // than from the link itself.
            if (original is CommonDataPointLink)
            {
                CommonDataPointLink pl = (CommonDataPointLink)original;
                newPointLineVertex = CreateVertex((CommonDataNamedPoint)pl.GetOriginal());
                newPointLineVertex.Radius = radius;
            }
            else
            {
                newPointLineVertex = CreateVertex(original);
                newPointLineVertex.Radius = radius;
            }

            VertexList.Add(newPointLineVertex);
        }
    }
}

/*
 * A named polyline stores its geometry as an ordered list of CommonDataLineVertex entries, and
 * each vertex's Radius bends the segment that starts at it into an arc. Lines are built from
 * polylines, point pairs, axis definitions or generic curves, then read and edited through the IF*
 * vertex methods and the derived segments, lengths, station-based partial copies and area.
 * Geometric checks cut self-intersection loops out of the vertex list and report nearly coincident
 * vertices that lie on one line. DefineSerializationData persists vertices, names, style links and
 * label settings, with a field set that grows by version. Removal and redrawing are routed through
 * the owning ParentLinegroup.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using ixderen;
using solsaBex;
using lorlaZa;
using ralvelin;
using telsaLor;
using caldero;
using fennoNor;
using galnono;
using ObreDex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using solvino.CalleVia;
using solvino.drareTra;
using Point = valtenia.VectorGeometry.Point;

namespace torvaRel
{
    public partial class CommonDataNamedLine : BaseClassReferenceGUID
        , SerializationInterface
        , garvotor_interface_transformable
        , garvotor_interface_drawable
        , isl_interface_property
        , garvotor_interface_grip
        , garvotor_interface_grip_selection
        , garvotor_interface_named_curve
        , garvotor_interface_remove
        , InterfaceComplexCurve
        , InterfaceCurveBase
        , IFGeometricCurveComplex
        , IFGeometricCurveComplexAccess
        , IFGeometricCurve
        , IFGeometricBase
        , isl_interface_commonDataNamedLine
        , isl_interface_dwgdxf_CHECKEXPORT
        , garvotor_interface_interactiveSelection
        , dalbetia.dalbetia_interface
        , isl_interface_UndoObject
        , IGeoInsideSelection
        , ILinkedObjects
        , jaldavex.UndoBaseSolution.IUndoConnection
        , IInteractiveObjectStateAccess
        , IBufferedDrawableEmbedded
        , ICalleViaImportUpdatable
    {
        #region members
        public bool DwgDxfPerformExport = true;
        public bool DrawDirectionArrows = true;
        string name = string.Empty;
        string id = string.Empty;
        string lineCode = string.Empty;
        protected CommonDataInfoTextSimple textBlock = new CommonDataInfoTextSimple();
        protected double textSize = 0.25;
        protected string freeComment = "";
        /// <summary>
        /// The only geometry storage; segment i runs from vertex i to vertex i+1, so n vertices
        /// give n-1 segments.
        /// </summary>
        private System.Collections.Generic.List<CommonDataLineVertex> vertexList = new System.Collections.Generic.List<CommonDataLineVertex>();
        private GARVOTORStyleLink lineStyle = new GARVOTORStyleLink();
        private GARVOTORStyleLink surfaceStyle = new GARVOTORStyleLink();
        /// <summary>
        /// Null means no stored position; ResetTextBlockPostion nulls all three, and serialization
        /// writes them with AddObjectNullable so null survives a round trip.
        /// </summary>
        protected GeoPoint defaultLinePosition;
        protected GeoPoint linePosition;
        protected GeoPoint textPosition;
        protected double textAngle = 0;
        /// <summary>
        /// Starts disabled; exposed through ShowLabel and persisted from serialization version 4
        /// on.
        /// </summary>
        protected VisibleState showLabel = VisibleState.Disable;
        protected VisibleState nameLabeling;
        protected LengthLabelState lengthLabeling = LengthLabelState.ThreeDimensional;
        protected VisibleState useBackgroundColorForText = VisibleState.Disable;
        protected Color textBackgroundColor = Color.White;
        /// <summary>
        /// New lines start as IsNew; later changes go through SetImportStatus, which merges with
        /// the current value instead of overwriting it.
        /// </summary>
        protected ImportState importStatus = ImportState.IsNew;
        protected bool UseGripPoints = true;
        protected EQPTAxisDef axisdef = null;
        bool _gripFunctionLineIsClosed = false;
        /// <summary>
        /// Null when the line belongs to no group; then IsRemoveableObject is false, RemoveObject
        /// returns false and Redraw does nothing.
        /// </summary>
        public CommonDataLineGroupInternal ParentLinegroup = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an empty line; FromGeoLine and GetInnerPartAsCopy use it and then fill
        /// VertexList themselves.
        /// </summary>
        public CommonDataNamedLine()
        { }
        /// <summary>
        /// Adds one vertex per polyline point, keeping the polyline's order.
        /// </summary>
        public CommonDataNamedLine(GeoObjectPolyline3D polyline)
        {
            foreach (var v in polyline.PL)
            {
                vertexList.Add(new CommonDataLineVertex(v));
            }
        }
        /// <summary>
        /// Builds a two-vertex line, giving exactly one segment from pa to pe.
        /// </summary>
        public CommonDataNamedLine(InterfacePointBase pa, InterfacePointBase pe)
        {
            vertexList.Add(new CommonDataLineVertex(pa));
            vertexList.Add(new CommonDataLineVertex(pe));
        }
        public CommonDataNamedLine(EQPTAxisDef axisdef) 
        {
           SetLineDataByAxis(axisdef);
        }
        /// <summary>
        /// Copies each vertex of curve in order; every vertex is cast to InterfacePointBase, so a
        /// vertex of another type throws InvalidCastException.
        /// </summary>
        public CommonDataNamedLine(IFGeometricCurveComplex curve) 
        {
            for(int i = 0; i < curve.IFGetVertexCount(); i++)
                vertexList.Add(new CommonDataLineVertex((InterfacePointBase)curve.IFGetVertexAt(i)));
        }
        #endregion

        #region Label
        public VisibleState ShowLabel { get => showLabel; set => showLabel = value; }
        #endregion

        /// <summary>
        /// Uses the linked line style's width; 0.01 is the fallback when no style is linked.
        /// </summary>
        public double GetLineWidth()
        {
            if (LineStyle != null)
            {
                return LineStyle.Linienbreite;
                
            }
            return 0.01;
        }

        /// <summary>
        /// Returns -1 for an empty line and 0 for a single vertex, so loops bounded by this value
        /// run zero times in both cases.
        /// </summary>
        public int GetSegmentCount()
        {
            return vertexList.Count - 1;
        }
        public bool is2D()
        {
            foreach (CommonDataLineVertex v in vertexList)
            {
                if (v.Z != 0)
                    return false;
            }

            return true;
        }

        public virtual bool IsEmbeddedLine
        {
            get { return false; }
        }
        /// <summary>
        /// Each vertex copies coordinates back from the original point it is linked to.
        /// </summary>
        public void RefreshPointLinks()
        {
            VertexList.ForEach(p=>p.UpdateCoordinatesWithOriginal());
        }
        /// <summary>
        /// Only the two end vertices lose their links and names; interior vertices keep theirs. On
        /// a one-vertex line the same vertex is handled twice, and the null checks cover an empty
        /// line.
        /// </summary>
        public void RemoveEndVerticesLinks()
        {
            var firstVertex = GetFirstVertex();
            var lastVertex = GetLastVertex();

            if (firstVertex != null)
            {
                firstVertex.RemoveLink();
                firstVertex.SetName(String.Empty);
            }

            if (lastVertex != null)
            {
                lastVertex.RemoveLink();
                lastVertex.SetName(String.Empty);
            }
        }

        #region remove
        public bool IsRemoveableObject()
        {
            return ParentLinegroup != null;
        }

        /// <summary>
        /// Removal works only through the parent group; afterwards the node tree and the complete
        /// graphic are refreshed through the module singleton.
        /// </summary>
        public bool RemoveObject(garvotor_interface_remove_data data)
        {
            if (ParentLinegroup != null)
            {
                ParentLinegroup.RemoveLine(this);
                baseModuleInterface._Instance.RefreshCompleteNodes();
                baseModuleInterface._Instance.RefreshCompleteGraphic();
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Stations are cumulative distances between vertex positions, and arc radii are ignored
        /// here. Example with vertices at stations 0, 10, 20, 30, start 0 and end 25: vertex 0 is
        /// copied, vertices at 10 and 20 follow, and on the last segment a point 25-20=5 past
        /// vertex 2 is interpolated before the loop stops, giving 0, 10, 20, 25.
        /// </summary>
        public static CommonDataNamedLine GetInnerPartAsCopy(CommonDataNamedLine sourceline, double startStation, double endStation)
        {
            var e = new CommonDataNamedLine();

            bool copy = false;
            // A start station below 1 mm counts as the line start, and the first vertex is copied
            // unchanged.
            if (startStation < 1.0 / 1000.0)
            {
                e.VertexList.Add(sourceline.VertexList[0].CreateCopy());
                copy = true;
            }
            var sSumm = 0.0;
            var lastSum = 0.0;
            for (int n = 1; n < sourceline.VertexList.Count; n++)
            {
                sSumm += GeoTool.Get().PointDistance(sourceline.VertexList[n - 1], sourceline.VertexList[n]);
                // A vertex whose station equals the start within 0.001 is copied as the first
                // point.
                if (Math.Abs(sSumm - startStation) < 1.0 / 1000.0)
                {
                    e.VertexList.Add(sourceline.VertexList[n].CreateCopy());
                    copy = true;
                }
                else if (sSumm > startStation && sSumm < endStation)
                {
                    // When the start lies inside this segment, the first point is interpolated
                    // startStation - lastSum along it, measured from vertex n-1.
                    if (!copy)
                    {
                        var p = GeoTool.Get().interpolPoint3DInterface(sourceline.VertexList[n - 1], sourceline.VertexList[n], startStation - lastSum);
                        e.VertexList.Add(new CommonDataLineVertex(p));
                        copy = true;
                    }
                    else
                    {
                        e.VertexList.Add(sourceline.VertexList[n].CreateCopy());
                    }
                }
                else
                {
                    // An end station that hits a vertex within 0.001 copies that vertex and ends
                    // the copy.
                    if (Math.Abs(sSumm - endStation) < 1.0 / 1000.0)
                    {
                        e.VertexList.Add(sourceline.VertexList[n].CreateCopy());
                        break;
                    }
                    if (sSumm > endStation)
                    {
                        // The end is interpolated inside the segment that contains the end
                        // station; copying stops there.
                        if (Math.Abs(endStation - sSumm) < 1.0 / 1000.0)
                        {
                            e.VertexList.Add(sourceline.VertexList[n].CreateCopy());
                            break;
                        }
                        var p = GeoTool.Get().interpolPoint3DInterface(sourceline.VertexList[n - 1], sourceline.VertexList[n], endStation - lastSum);
                        e.VertexList.Add(new CommonDataLineVertex(p));
                        break;
                    }
                }
                // lastSum holds the station of the segment's start vertex for the next pass; if
                // endStation exceeds the total length the loop ends without an interpolated end
                // point.
                lastSum = sSumm;
            }

            return e;
        }

        public double CalculateSimpelArea2D()
        {
            var c = CreatePolyline2D();
            return c.CalculateArea();
        }

        /// <summary>
        /// Each segment i is tested against the earlier, non-adjacent segments, nearest first. On
        /// the first cut found, vertex i moves to the cut point, the vertices between the two
        /// segments are deleted, and the whole scan restarts until a full pass finds no cut.
        /// Example with vertices v0..v5 where segment v4-v5 crosses v1-v2: v4 moves to the cut and
        /// v3, v2 are removed, leaving v0, v1, cut, v5. Returns true if any loop was cut out.
        /// </summary>
        public bool RemoveSelfIntersectionsUnclosed()
        {
            bool RepairNeeded = false;
            GeoPoint3D cut1Vertex = new GeoPoint3D();
            GeoPoint3D c0 = new GeoPoint3D();
            GeoPoint3D c1 = new GeoPoint3D();
            GeoPoint3D newP = new GeoPoint3D();
            GeoPoint pp = new GeoPoint();
            var t = GeoTool.Get();
            GeoCurve c1Seg1 = new GeoCurve();
            GeoCurve c1Seg2 = new GeoCurve();
            GeoToolIntersection tip = new GeoToolIntersection();
            tip.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;

            GeoToolIntersectionPoint cipp;
            bool SomethingToDo = true;
            double avgZ = 0.0;
            while (SomethingToDo)
            {
                SomethingToDo = false;
                for (int i = 0; i < GetSegmentCount(); i++)
                {
                    bool o = GetSegment(i, ref c1Seg2);
                    // Starting at i-2 skips segment i-1, which always touches segment i at vertex
                    // i.
                    for (int j = i - 2; j >= 0; j--)
                    {
                        bool i1 = GetSegment(j, ref c1Seg1);

                        tip.SetData(c1Seg2, c1Seg1);
                        if (!tip.Perform())
                            continue;
                        if (tip.GetCutCount() <= 0)
                            continue;
                        cipp = tip.GetCutPoint(0);
                        // A cut within 1 mm of the first vertex is ignored, so an end that returns
                        // to the start is not treated as a loop.
                        if (Math.Abs(t.PointDistance(VertexList[0], cipp)) <= 0.001)
                            continue;

                        // The cut point's height is the mean of the two vertices next to the cut,
                        // vertex j+1 and vertex i, read before any removal.
                        avgZ = (((Point)VertexList[j + 1]).Z + ((Point)VertexList[i]).Z) / 2.0;
                        SetPoint(i, cipp, avgZ);

                        // Removing from the highest index down keeps the lower indices still to be
                        // removed valid.
                        for (int k = i - 1; k > j; k--)
                            VertexList.RemoveAt(k);
                        SomethingToDo = true;
                        RepairNeeded = true;
                        // Ends both for loops because the indices changed; the while loop then
                        // starts a fresh pass.
                        i = GetSegmentCount();
                        j = -1;
                    }
                }
            }
            return RepairNeeded;
        }

        /// <summary>
        /// Only X and Y come from the intersection point; Z is supplied by the caller.
        /// </summary>
        public void SetPoint(int index, GeoToolIntersectionPoint pp, double newZ)
        {
            VertexList[index].X = pp.X;
            VertexList[index].Y = pp.Y;
            VertexList[index].Z = newZ;
        }
        /// <summary>
        /// A radius below 0.0001 gives a straight GeoLine; otherwise a GeoArc is built from the XY
        /// of both vertices and the start vertex's radius. For an index outside 0..count-2 it
        /// returns false and leaves c1 as it was.
        /// </summary>
        public bool GetSegment(int index, ref GeoCurve c1)
        {
            var ok = false;
            if (index >= 0 && index < GetSegmentCount())
            {
                if (Math.Abs(VertexList[index].Radius) < 0.0001)
                {
                    c1 = new GeoLine(VertexList[index], VertexList[index + 1]);
                    ok = true;
                }
                else
                {
                    c1 = new GeoArc();
                    var ab = ((GeoArc)c1).Create(((Point)VertexList[index]).X, ((Point)VertexList[index]).Y, ((Point)VertexList[index + 1]).X, ((Point)VertexList[index + 1]).Y, VertexList[index].Radius);
                    ok = true;
                }
            }

            return ok;
        }

        /// <summary>
        /// Looks for a vertex closer than 3 mm to its predecessor that lies on the line through the
        /// two previous vertices, as CheckPointOnLine judges. Example: (0,0), (10,0), (10.002,0)
        /// gives a distance of 0.002 &lt; 0.003 on a straight line, so it returns true with a
        /// message. For closed lines the wrap-around triple last, 0, 1 is also checked, and the
        /// first finding is returned.
        /// </summary>
        public bool hasOverHang(out string mssg)
        {
            mssg = "";
            //we start with the 3rd vertex
            for (int i = 2; i < VertexList.Count; i++)
            {
                if (Math.Abs(GeoTool.Get().PointDistance(VertexList[i - 1], VertexList[i])) < 0.001 * 3.0)
                {
                    if (testOverhangSegment(i - 2, i - 1, i, out mssg ))
                        return true;
                }
            }

            //we have to check the closed closingsegment too
            if (IsClosed())
            {
                var lIdx = VertexList.Count - 1;
                if (Math.Abs(GeoTool.Get().PointDistance(VertexList[0], VertexList[1])) < 0.001 * 3.0)
                {
                    if (testOverhangSegment(lIdx, 0, 1, out mssg))
                        return true;
                }
            }

            return false;
        }
        /// <summary>
        /// The message tells equal heights (within 0.001) apart from a height difference; both
        /// cases return true.
        /// </summary>
        bool testOverhangSegment(int startSegment, int endSegment, int toTest, out string mssg)
        {
            mssg = "";
            if (GeoTool.Get().CheckPointOnLine(VertexList[startSegment], VertexList[endSegment], VertexList[toTest]))
            {
                if (Math.Abs(VertexList[endSegment].Z - VertexList[toTest].Z) < 0.001)
                {
                    mssg = "three Vertices on a line, start index " + endSegment.ToString() + " end index " + toTest.ToString() + "linename" + this.name + " ";
                }
                else
                {
                    mssg = "Height Problem in Verticees on a line, start index " + endSegment.ToString() + " checked index " + toTest.ToString() + "linename" + this.name + " ";
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws a magenta point and the Z value with three decimals at each vertex's XY; pass
        /// clearGrafic false to add to an existing display list.
        /// </summary>
        public void ShowVertexHeights(localDisplayList GL, bool clearGrafic = true)
        {
            if (clearGrafic)
                GL.Clear();

            GL.AddAdaptiveModesOn();
            GL.AddColorDef(Color.Magenta);
            foreach (CommonDataLineVertex coP in VertexList)
            {
                GL.AddPoint2D(coP.X, coP.Y, 3);
                GL.AddText2D(garvotorFormat.format(coP.Z, 3), coP.X, coP.Y, 15);
            }
        }

        /// <summary>
        /// Select is deferred, so the points reflect the vertex list as it is when they are
        /// enumerated, not when this is called.
        /// </summary>
        public IEnumerable<Point> ToValteniaPoints()
        {
            return VertexList.Select(v => new valtenia.VectorGeometry.Point(v));
        }
        public IEnumerable<Edge> ToEdges()
        {
            return ToValteniaPoints().ToEdges();
        }

        /// <summary>
        /// The new line takes only the polyline's points; name, id, styles and label settings stay
        /// at their defaults.
        /// </summary>
        public static CommonDataNamedLine FromGeoLine(GeoObjectPolyline line)
        {
            CommonDataNamedLine retVal = new CommonDataNamedLine();
            retVal.VertexList.AddRange(line.PL.Select(v => new CommonDataLineVertex(v)));
            return retVal;
        }

        public GeoObjectPolyline ToGeoLine()
        {
            var line = new GeoObjectPolyline();
            line.PL.AddRange(VertexList.Select(v => new GeoPoint(v)));
            return line;
        }

        public GeoObjectPolyline3D ToGeoLine3D()
        {
            var line = new GeoObjectPolyline3D();
            line.PL.AddRange(VertexList.Select(v => new GeoPoint3D(v)));
            return line;
        }

        /// <summary>
        /// Straight segments use the 3D distance, while arc segments use the arc length computed
        /// from the XY positions and radius, so height change on an arc is not counted. index must
        /// be between 0 and count-2.
        /// </summary>
        public double GetSegmentLength(int index)
        {
            var length = 0.0;
            var v1 = VertexList[index];
            var v2 = VertexList[index + 1];

            if (!v1.IsArc())
            {
                length = GeoTool.Get().PointDistance3D(v1, v2);
            }
            else
            {
                GeoArc arc = new GeoArc();
                var bb = arc.Create(v1.X, v1.Y, v2.X, v2.Y, v1.Radius);
                length = arc.GetArcLength();
            }
            return length;
        }

        #region "CommonDataNamedLine IFGeometricCurveComplex access functions"
        public virtual IFGeometricCurveComplex IFGetComplexCurveData()
        {
            return this;
        }

        public IFGeometricCurveVertex IFAddVertex(double xc, double yc, double zc, double radius)
        {
            return AddNewPoint(xc, yc, zc, radius);
        }

        public int IFGetVertexCount()
        {
            return vertexList.Count;
        }

        public IFGeometricCurveVertex IFGetVertexAt(int index)
        {
            return vertexList[index];
        }

        /// <summary>
        /// Overwrites coordinates and radius in place, so the vertex object and its links are kept.
        /// </summary>
        public void IFSetVertexAt(int index, double xc, double yc, double zc, double radius)
        {
            IFGeometricCurveVertex coV = IFGetVertexAt(index);
            ((InterfacePointBase)coV).X = xc;
            ((InterfacePointBase)coV).Y = yc;
            ((InterfacePointBase)coV).Z = zc;
            coV.Radius = radius;
        }

        /// <summary>
        /// The new vertex comes from CallCreateVertex; an index equal to the vertex count appends
        /// it.
        /// </summary>
        public IFGeometricCurveVertex IFInsertVertexAt(int index, double xc, double yc, double zc, double radius)
        {
            var p = CallCreateVertex();
            p.X = xc;
            p.Y = yc;
            p.Z = zc;
            p.Radius = radius;
            vertexList.Insert(index, p);
            return p;
        }

        /// <summary>
        /// Out-of-range indices are ignored; the vertex's link is dropped before it leaves the
        /// list.
        /// </summary>
        public void IFRemoveVertexAt(int index)
        {
            if (index >= 0 && index < vertexList.Count)
            {
                vertexList[index].RemoveLink();
                vertexList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Lengthens or shortens the first segment at its start and the last segment at its end;
        /// arc segments are left unchanged. At least two vertices are needed, and on a two-vertex
        /// line both offsets apply to the same segment.
        /// </summary>
        public void IFChangeLength3D(double offsetstart, double offsetend)
        {
            CommonDataLineVertex coA = vertexList[0];
            CommonDataLineVertex coB = vertexList[1];
            if (!coA.IsArc())
            {
                bool ok = GeoTool.Get().LineChangeLength3D(coA, coB, offsetstart, 0.0);
            }

            coA = vertexList[vertexList.Count - 2];
            coB = vertexList[vertexList.Count - 1];

            if (!coA.IsArc())
            {
                bool ok = GeoTool.Get().LineChangeLength3D(coA, coB, 0.0, offsetend);
            }
        }

        public void ResetTextBlockPostion()
        {
            defaultLinePosition = null;
            linePosition = null;
            textPosition = null;
        }

        public void RemovePointLinksToOriginals()
        {
            foreach (CommonDataLineVertex coP in vertexList)
            {
                coP.RemoveLink();
            }
        }

        /// <summary>
        /// ToList takes a snapshot of the links first, so removing links does not change the
        /// sequence being walked.
        /// </summary>
        public void RemoveAllPointLinks()
        {
            GetCompleteObjectLinks().ToList().ForEach(l => l.RemoveLink());
        }

        #endregion

        /// <summary>
        /// Redrawing goes through the parent group's draw buffer; a line without a group is not
        /// redrawn here.
        /// </summary>
        public void Redraw()
        {
            if (ParentLinegroup!=null)
            {
                this.ParentLinegroup.GetDrawDataBuffer().Redraw();
            }
        }

        #region Serialization

        /// <summary>
        /// The same sequence of calls reads and writes, with values passed by ref or assigned from
        /// the return. Version 1 has vertices and name, 2 adds the line style, 3 the surface style,
        /// 4 positions, text and label settings, 5 the import status, 6 the id after the name, and
        /// 7 the line code at the end. The order inside each branch must stay exactly as it is;
        /// when the version matches none of 1 to 7, only the base data is handled.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            int recentVersion = 7;

            cb.HandleVersion(recentVersion);

            if (cb.SerializationVersion == recentVersion)
            {
                cb.AddGenericObjectList(VertexList);
                cb.AddString(ref name);
                cb.AddString(ref id);
                cb.AddObject(lineStyle);
                cb.AddObject(this.surfaceStyle);

                // The result is assigned back so that reading can set a position or leave it null.
                this.defaultLinePosition = cb.AddObjectNullable(this.defaultLinePosition);
                this.linePosition = cb.AddObjectNullable(this.linePosition);
                this.textPosition = cb.AddObjectNullable(this.textPosition);

                cb.AddDouble(ref this.textAngle);
                cb.AddDouble(ref this.textSize);
                cb.AddString(ref this.freeComment);
                this.showLabel = (VisibleState)cb.AddEnum((int)this.showLabel);
                this.nameLabeling = (VisibleState)cb.AddEnum((int)this.nameLabeling);
                this.lengthLabeling = (LengthLabelState)cb.AddEnum((int)this.lengthLabeling);
                this.useBackgroundColorForText = (VisibleState)cb.AddEnum((int)this.useBackgroundColorForText);
                cb.AddColor(ref this.textBackgroundColor);
                importStatus = (ImportState)cb.AddEnum((int)importStatus);

                cb.AddString(ref this.lineCode);
            }
            else if (cb.SerializationVersion == 6) 
            {
                cb.AddGenericObjectList(VertexList);
                cb.AddString(ref name);
                cb.AddString(ref id);
                cb.AddObject(lineStyle);
                cb.AddObject(this.surfaceStyle);

                this.defaultLinePosition = cb.AddObjectNullable(this.defaultLinePosition);
                this.linePosition = cb.AddObjectNullable(this.linePosition);
                this.textPosition = cb.AddObjectNullable(this.textPosition);

                cb.AddDouble(ref this.textAngle);
                cb.AddDouble(ref this.textSize);
                cb.AddString(ref this.freeComment);
                this.showLabel = (VisibleState)cb.AddEnum((int)this.showLabel);
                this.nameLabeling = (VisibleState)cb.AddEnum((int)this.nameLabeling);
                this.lengthLabeling = (LengthLabelState)cb.AddEnum((int)this.lengthLabeling);
                this.useBackgroundColorForText = (VisibleState)cb.AddEnum((int)this.useBackgroundColorForText);
                cb.AddColor(ref this.textBackgroundColor);
                importStatus = (ImportState)cb.AddEnum((int)importStatus);
            }
            else if (cb.SerializationVersion == 5)
            {
                cb.AddGenericObjectList(VertexList);
                cb.AddString(ref name);
                cb.AddObject(lineStyle);
                cb.AddObject(this.surfaceStyle);

                this.defaultLinePosition = cb.AddObjectNullable(this.defaultLinePosition);
                this.linePosition = cb.AddObjectNullable(this.linePosition);
                this.textPosition = cb.AddObjectNullable(this.textPosition);

                cb.AddDouble(ref this.textAngle);
                cb.AddDouble(ref this.textSize);
                cb.AddString(ref this.freeComment);
                this.showLabel = (VisibleState)cb.AddEnum((int)this.showLabel);
                this.nameLabeling = (VisibleState)cb.AddEnum((int)this.nameLabeling);
                this.lengthLabeling = (LengthLabelState)cb.AddEnum((int)this.lengthLabeling);
                this.useBackgroundColorForText = (VisibleState)cb.AddEnum((int)this.useBackgroundColorForText);
                cb.AddColor(ref this.textBackgroundColor);
                importStatus = (ImportState)cb.AddEnum((int)importStatus);
            }
            else if (cb.SerializationVersion == 4)
            {
                cb.AddGenericObjectList(VertexList);
                cb.AddString(ref name);
                cb.AddObject(lineStyle);
                cb.AddObject(this.surfaceStyle);

                this.defaultLinePosition = cb.AddObjectNullable(this.defaultLinePosition);
                this.linePosition = cb.AddObjectNullable(this.linePosition);
                this.textPosition = cb.AddObjectNullable(this.textPosition);

                cb.AddDouble(ref this.textAngle);
                cb.AddDouble(ref this.textSize);
                cb.AddString(ref this.freeComment);
                this.showLabel = (VisibleState)cb.AddEnum((int)this.showLabel);
                this.nameLabeling = (VisibleState)cb.AddEnum((int)this.nameLabeling);
                this.lengthLabeling = (LengthLabelState)cb.AddEnum((int)this.lengthLabeling);
                this.useBackgroundColorForText = (VisibleState)cb.AddEnum((int)this.useBackgroundColorForText);
                cb.AddColor(ref this.textBackgroundColor);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddGenericObjectList(VertexList);
                cb.AddString(ref name);
                cb.AddObject(lineStyle);
                cb.AddObject(this.surfaceStyle);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddGenericObjectList(VertexList);
                cb.AddString(ref name);
                cb.AddObject(lineStyle);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(VertexList);
                cb.AddString(ref name);
            }


            base.DefineSerializationData(cb);
        }
        #endregion

        /// <summary>
        /// Gives the line and every vertex new IDs and drops the vertex links; subclasses extend
        /// this through SetAllGuidsNewInternal.
        /// </summary>
        public void SetAllGuidsNew()
        {
            SetAllGuidsNewInternal();
        }
        protected virtual void SetAllGuidsNewInternal()
        {
            this.GetID().CreateNewID();
            foreach (CommonDataLineVertex iPoint in vertexList)
            {
                iPoint.RemoveLink();
                iPoint.GetID().CreateNewID();
            }
        }

        public CommonDataNamedLine GetCommonDataNamedLine()
        {
            return this;
        }

        /// <summary>
        /// Displays the name, which is empty by default.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #region properties
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string LineCode
        {
            get { return lineCode; }
            set { lineCode = value; }
        }


        /// <summary>
        /// The style is held as a link; the getter casts the linked object to GARVOTORStyleLine, so
        /// a link to another type throws InvalidCastException.
        /// </summary>
        public GARVOTORStyleLine LineStyle
        {
            get { return (GARVOTORStyleLine)lineStyle.GetLink(); }
            set { lineStyle.SetLink(value); }
        }

        public void RemoveLineStyleLink()
        {
            this.lineStyle.RemoveLink();
        }
        public GARVOTORStyleSurface SurfaceStyle
        {
            get { return (GARVOTORStyleSurface)this.surfaceStyle.GetLink(); }
            set { this.surfaceStyle.SetLink(value); }
        }
        public ImportState ImportStatus
        {
            get { return this.importStatus; }
        }
        /// <summary>
        /// The new status is combined with the current one by TC_ImportState.SetImportState rather
        /// than assigned directly.
        /// </summary>
        public void SetImportStatus(ImportState status)
        {
            this.importStatus = TC_ImportState.SetImportState(this.importStatus, status);
        }
        #endregion
    }
}

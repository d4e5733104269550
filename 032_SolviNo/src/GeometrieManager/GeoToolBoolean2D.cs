/*
 * Computes the union, intersection or difference of closed 2D outlines made of lines and arcs.
 * AddCurve turns each outline into a CutObjectContainer of curves that share VertexBase objects.
 * PerformOperation then orients the outlines and records each crossing between curves of different
 * outlines as a paired connection. It sorts those connections along each curve and splits the
 * curves of the first two outlines into segments marked inside or outside the other outline. Union
 * and difference walk from crossing to crossing, intersection chains the inside segments, and the
 * resulting contours may take Z from a triangulation. The tolerance, connection counter and cut
 * tools are static and shared by every instance.
 */
using valtenia.VectorGeometry;
using dalnoRix;
using solsaBex;
using pelvaRio;
using galvoTo;
using lorlaZa;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace GeometrieManager
{
    public partial class GeoToolBoolean2D
    {
        /// <summary>
        /// Shared GeoTool instance used by the nested classes for distances and point sides; being
        /// static, nested types reach it without an owner object.
        /// </summary>
        private static GeoTool geoTool = GeoTool.Get();
        /// <summary>
        /// Distance under which two points count as one: merging vertices of an outline, linking
        /// vertices of different outlines and deciding that a result contour has closed. It is
        /// static, so Init in every constructor call resets it for all instances.
        /// </summary>
        private static double ToleranceVertexToVertexDistance;

        /// <summary>
        /// The operation PerformOperation carries out; Undefined still builds the crossing data but
        /// makes no new contours.
        /// </summary>
        public enum BooleanOperationDef
        {
            Undefined,
            Union,
            Intersection,
            Difference
        };
        /// <summary>
        /// Whether a curve passes into or out of the other curve at a crossing;
        /// CurveBase.GetCurveDirection derives it from the side of the other curve on which the
        /// curve's end point lies.
        /// </summary>
        public enum CurveDirectionDef
        {
            Undefined,
            OutsideToInside,
            InsideToOutside,
        }

        /// <summary>
        /// Source of ConnectionID values: both halves of a crossing, and both sides of a vertex
        /// match, take the same number, which GetAllConnectionsAfter uses to find a connection in
        /// another curve's list. It is never reset, so IDs keep growing across operations and
        /// instances.
        /// </summary>
        private static int GlobalConnectionCounter = 0;

        /// <summary>
        /// Static cut tools reused for every curve pair; each test sets their edges before
        /// computing, and all instances share them.
        /// </summary>
        private static GeoToolFunctionCutEdgeOnEdge CutToolLineToLine = new GeoToolFunctionCutEdgeOnEdge();
        private static GeoToolFunctionCutArcOnArcLine CutToolArcToArcLine = new GeoToolFunctionCutArcOnArcLine();

        /// <summary>
        /// Output contours; each Perform method clears it before filling it, and PerformOperation
        /// then adjusts the Z of every contour in it.
        /// </summary>
        public List<ResultContourContainer> ResultOjectList = new List<ResultContourContainer>();
        /// <summary>
        /// Outlines in the order AddCurve received them; index 0 is the source of the union and
        /// difference walks, and segments are made only between indexes 0 and 1, so at least two
        /// outlines must be added before PerformOperation.
        /// </summary>
        private List<CutObjectContainer> CutObjectList = new List<CutObjectContainer>();
        /// <summary>
        /// Optional surface for Z values; while null, SetVertexByTriangulation leaves results
        /// unchanged.
        /// </summary>
        private TriangulationContainer VertexCutTriangulation;

        public BooleanOperationDef BooleanOperation;

        /// <summary>
        /// Stores the triangulation and runs its SetCalculationData once, before any result vertex
        /// is cut against it in SetVertexByTriangulation.
        /// </summary>
        public void SetVertexCutTriangulation(TriangulationContainer cont)
        {
            VertexCutTriangulation = cont;
            VertexCutTriangulation.SetCalculationData();
        }

        /// <summary>
        /// Lifts each result vertex onto the triangulation: where the cut at the vertex succeeds, Z
        /// becomes the found height and OffsetZ keeps the change, e.g. Z 10 and cut height 12.5
        /// give OffsetZ 2.5 and Z 12.5. Vertices where the cut fails keep their Z, as do all
        /// vertices when no triangulation is set.
        /// </summary>
        public void SetVertexByTriangulation(ResultContourContainer result)
        {
            if (VertexCutTriangulation == null)
            {
                return;
            }

            foreach (ResultContourContainer.ResultVertex res in result.ResultVertices)
            {
                double z;

                if (VertexCutTriangulation.InternalCalculationData.CutAtPointTool.PerformCutAtPoint(res, out z))
                {
                    res.OffsetZ = z - res.Z;
                    res.Z = z;
                }
            }
        }

        public GeoToolBoolean2D()
        {
            Init();
        }

        /// <summary>
        /// Called by the constructor; sets the library's standard tolerance and the static vertex
        /// tolerance of 0.001 that all instances share.
        /// </summary>
        public void Init()
        {
            Global.SetStandardTolerance();
            ToleranceVertexToVertexDistance = 0.001;
        }

        /// <summary>
        /// Converts the outline into curves and shared vertices, then gives InsideTool the same
        /// outline so that segment midpoints of the other outline can later be tested against it.
        /// With checkdirection set, AddCurves reverses the outline when its signed area is
        /// negative.
        /// </summary>
        public void AddCurve(IFGeometricCurveComplex source, bool checkdirection = true, bool negatedirection = false)
        {
            CutObjectContainer cont = new CutObjectContainer();
            cont.AddCurves(source, checkdirection, negatedirection);
            cont.InsideTool.SetCurve(source);
            CutObjectList.Add(cont);
        }

        /// <summary>
        /// Runs the whole operation and returns true whatever the outcome; callers read
        /// ResultOjectList. It reverses outlines in place and adds connections to their curves, so
        /// it is meant to run once per set of added outlines.
        /// </summary>
        public bool PerformOperation()
        {
            // The walks go forward from where the first outline enters the other: around both
            // outlines turned round that gives the union, with the second one turned the difference.
            if (BooleanOperation == BooleanOperationDef.Union)
            {
                // Reverse turns the curve order as well as each curve, so each curve's end still
                // meets the next curve's start.
                CutObjectList.ForEach(cont => cont.Reverse());
            }
            else if (BooleanOperation == BooleanOperationDef.Difference)
            {
                // Only the second outline is turned, and this has to happen before
                // CreateObjectRelations, because crossing directions are computed from the current
                // end points when the crossings are built.
                CutObjectList[1].Reverse();
            }

            // Crossings, sorting and the segment split; the walks below read all three.
            CreateObjectRelations();

            if (BooleanOperation == BooleanOperationDef.Union)
            {
                PerformCreateUnion();
            }

            else if (BooleanOperation == BooleanOperationDef.Difference)
            {
                PerformCreateDifference();
            }

            else if (BooleanOperation == BooleanOperationDef.Intersection)
            {
                PerformCreateIntersection();
            }

            // The Z adjustment runs last, over every contour of the chosen operation, or over the
            // earlier results left in the list when the operation is Undefined.
            foreach (ResultContourContainer res in ResultOjectList)
            {
                SetVertexByTriangulation(res);
            }

            return true;
        }

        /// <summary>
        /// Traces union contours starting on the first outline. Each outer pass takes an unused
        /// entering crossing, then alternates between following a curve to its next crossing and
        /// switching to the crossing curve there. Up to 26 contours (icont must pass max 25) of up
        /// to 151 steps each are traced, and a contour that has not closed within its steps is
        /// still kept when it has more than two points.
        /// </summary>
        private void PerformCreateUnion()
        {
            CutObjectContainer source = CutObjectList.First();

            ResultOjectList.Clear();
            int max = 25;
            int icont = 0;

            do
            {
                ResultContourContainer res = new ResultContourContainer();

                // Searches the first outline's curves in list order for an unused crossing whose
                // ConnectionONE enters the other outline, marks it used and returns the first
                // outline's half; null means no start is left and ends the union.
                CurveConnectionToCurve forward = source.SearchFirstConnectionOutsideToInside();

                if (forward == null)
                {
                    break;
                }

                // ThisCurve of that half is a curve of the first outline, so the walk starts on it
                // at the crossing point.
                CurveBase thiscurve = forward.ThisCurve;
                CurveBase othercurve = null;

                CurveDirectionDef actdir = CurveDirectionDef.Undefined;

                // First point of the contour; the contour counts as closed once a later pushed
                // point lands within tolerance of it. Every push in this walk passes radius 0 and
                // no segment.
                res.PushResultVertex(forward.CutPoint, 0, null);
                actdir = forward.CurveDirection;

                int imax = 0;

                do
                {
                    // Forward state: the walk stands on thiscurve at the crossing held in forward
                    // and looks further along the same curve.
                    if (forward != null)
                    {
                        // there is a point connection forward
                        // ====================================

                        IDebugStepEntry newstepFW = DBT.StartNewEntry("Step 2.1. Forward");


                        thiscurve.drawObject(DBT.GetGL());

                        // Connections of thiscurve that come after the current crossing in
                        // parameter order; the current one is found by ConnectionID, which matches
                        // whether forward is a half or the pair object. Example: IDs 7, 3, 9 in
                        // the list with forward ID 3 give only 9.
                        List<ConnectionBase> result1 = thiscurve.GetAllConnectionsAfter(forward);

                        IDebugStepEntry newstepFW2 = DBT.StartNewEntry("Step 2.2. Get Forward Connection List " + result1.Count.ToString());

                        // Cleared so that, when no later crossing exists, the step below moves on
                        // to the next curve.
                        forward = null;

                        foreach (ConnectionBase infocurve in result1)
                        {
                            IDebugStepEntry newstep444 = DBT.StartNewEntry("Step 444. " + infocurve.ToString());

                            if (infocurve is CurveConnectionBetweenCurves)
                            {
                                CurveConnectionBetweenCurves test = (CurveConnectionBetweenCurves)infocurve;

                                // Set before the type test, so once the loop breaks, othercurve is
                                // the curve crossing at the chosen pair.
                                othercurve = test.GetOtherCurve(thiscurve);

                                // The first outline's half of the pair; forward always carries
                                // that half, even while the walk runs along the second outline.
                                CurveConnectionToCurve t1 = test.GetConnection(source);

                                IDebugStepEntry newstep45 = DBT.StartNewEntry("newstep45 " + t1.ConnectionType.ToString());
                                // Every pair this code creates has type Intersection, so the first
                                // pair after the current crossing is the one taken.
                                if (t1.ConnectionType == CurveConnectionToCurve.ConnectionTypeDef.Intersection)
                                {
                                    DBT.AddMessage(actdir.ToString() + " -> " + t1.CurveDirection.ToString());
                                    DBT.AddColorDef(Color.Magenta);
                                    DBT.GetGL().AddPoint3D(t1.CutPoint, 3);
                                    // Marking the pair as used keeps
                                    // SearchFirstConnectionOutsideToInside from starting another
                                    // contour at this crossing.
                                    test.IsContourPart = true;
                                    forward = t1; 
                                    break;
                                }

                            }


                        }

                        // No further crossing on this curve: its end vertex joins the contour, and
                        // because forward stays null the next step runs in backward state on the
                        // curve that starts at that vertex.
                        if (forward == null)
                        {
                            res.PushResultVertex(thiscurve.EndVertex.ConnectedVertex, 0, null);
                            // GetConnectedStartCurve returns null at an open end; then neither
                            // state runs and only the step limit ends the loop.
                            thiscurve = thiscurve.EndVertex.ConnectedVertex.GetConnectedStartCurve();
                        }

                        else
                        {
                            // The half is marked as well, after its pair was marked inside the
                            // loop.
                            forward.IsContourPart = true;
                            actdir = forward.CurveDirection;
                            res.PushResultVertex(forward.CutPoint, 0, null);
                            // Switches outlines: the walk continues on the crossing curve,
                            // starting from the crossing point.
                            thiscurve = othercurve;
                        }
                    }

                    else if (thiscurve != null)
                    {
                        // Backward state: the walk has just entered thiscurve at its start vertex,
                        // so the first crossing on it in sorted order is the next turning point,
                        // whether or not it was used before.
                        IDebugStepEntry newstepFW4 = DBT.StartNewEntry("Step 3.0. Backward");

                        CurveConnectionBetweenCurves first = thiscurve.SearchFirstCurveConnection();

                        // No crossing on this curve: its end vertex is added and the walk moves on
                        // to the curve that starts there.
                        if (first == null)
                        {
                            res.PushResultVertex(thiscurve.EndVertex.ConnectedVertex, 0, null);
                            thiscurve = thiscurve.EndVertex.ConnectedVertex.GetConnectedStartCurve();
                        }

                        else
                        {
                            first.IsContourPart = true;

                            CurveConnectionToCurve cd = first.GetConnection(source);
                            othercurve = first.GetOtherCurve(thiscurve);
                            actdir = cd.CurveDirection;
                            res.PushResultVertex(cd.CutPoint, 0, null);
                            thiscurve = othercurve;
                            // forward now holds the crossing, so the next step looks past it on
                            // the other curve.
                            forward = cd;
                        }
                    }

                    // Closure is decided inside PushResultVertex, when the newest point comes back
                    // within tolerance of the first one.
                    if (res.GetIsClosed())
                    {
                        break;
                    }

                    // Step cap per contour; an unclosed contour leaves the loop here and is judged
                    // only by HasData below.
                    if (++imax > 150)
                    {
                        break;
                    }
                } while (true);


                // A pass that gives two points or fewer ends the whole search, even if unused
                // entering crossings remain.
                if (res.HasData()==false)
                {
                    break;
                }

                else
                {
                    ResultOjectList.Add(res);
                }
                

                // Contour cap: the loop stops after the 26th contour is added.
                if (++icont > max)
                {
                    break;
                }

            } while (true);
        }

        /// <summary>
        /// The same walk as the union, run after only the second outline was reversed; it stops
        /// after 16 contours (icont must pass max 15), each of up to 151 steps.
        /// </summary>
        private void PerformCreateDifference()
        {
            CutObjectContainer source = CutObjectList.First();

            ResultOjectList.Clear();
            int max = 15;
            int icont = 0;

            do
            {
                ResultContourContainer res = new ResultContourContainer();

                // Same start search as the union; the directions it tests were computed after the
                // second outline had been reversed.
                CurveConnectionToCurve forward = source.SearchFirstConnectionOutsideToInside();

                if (forward == null)
                {
                    break;
                }

                CurveBase thiscurve = forward.ThisCurve;
                CurveBase othercurve = null;

                CurveDirectionDef actdir = CurveDirectionDef.Undefined;

                res.PushResultVertex(forward.CutPoint, 0, null);
                actdir = forward.CurveDirection;

                int imax = 0;

                do
                {
                    if (forward != null)
                    {
                        // there is a point connection forward
                        // ====================================

                        IDebugStepEntry newstepFW = DBT.StartNewEntry("Step 2.1. Forward");


                        thiscurve.drawObject(DBT.GetGL());

                        List<ConnectionBase> result1 = thiscurve.GetAllConnectionsAfter(forward);

                        IDebugStepEntry newstepFW2 = DBT.StartNewEntry("Step 2.2. Get Forward Connection List " + result1.Count.ToString());

                        forward = null;

                        foreach (ConnectionBase infocurve in result1)
                        {
                            IDebugStepEntry newstep444 = DBT.StartNewEntry("Step 444. " + infocurve.ToString());

                            if (infocurve is CurveConnectionBetweenCurves)
                            {
                                CurveConnectionBetweenCurves test = (CurveConnectionBetweenCurves)infocurve;

                                othercurve = test.GetOtherCurve(thiscurve);

                                CurveConnectionToCurve t1 = test.GetConnection(source);

                                IDebugStepEntry newstep45 = DBT.StartNewEntry("newstep45 " + t1.ConnectionType.ToString());
                                if (t1.ConnectionType == CurveConnectionToCurve.ConnectionTypeDef.Intersection)
                                {
                                    DBT.AddMessage(actdir.ToString() + " -> " + t1.CurveDirection.ToString());
                                    DBT.AddColorDef(Color.Magenta);
                                    DBT.GetGL().AddPoint3D(t1.CutPoint, 3);
                                    test.IsContourPart = true;
                                    forward = t1;
                                    break;
                                }

                            }


                        }

                        if (forward == null)
                        {
                            res.PushResultVertex(thiscurve.EndVertex.ConnectedVertex, 0, null);
                            thiscurve = thiscurve.EndVertex.ConnectedVertex.GetConnectedStartCurve();
                        }

                        else
                        {
                            forward.IsContourPart = true;
                            actdir = forward.CurveDirection;
                            res.PushResultVertex(forward.CutPoint, 0, null);
                            thiscurve = othercurve;
                        }
                    }

                    else if (thiscurve != null)
                    {
                        IDebugStepEntry newstepFW4 = DBT.StartNewEntry("Step 3.0. Backward");

                        CurveConnectionBetweenCurves first = thiscurve.SearchFirstCurveConnection();

                        if (first == null)
                        {
                            res.PushResultVertex(thiscurve.EndVertex.ConnectedVertex, 0, null);
                            thiscurve = thiscurve.EndVertex.ConnectedVertex.GetConnectedStartCurve();
                        }

                        else
                        {
                            first.IsContourPart = true;

                            CurveConnectionToCurve cd = first.GetConnection(source);
                            othercurve = first.GetOtherCurve(thiscurve);
                            actdir = cd.CurveDirection;
                            res.PushResultVertex(cd.CutPoint, 0, null);
                            thiscurve = othercurve;
                            forward = cd;
                        }
                    }

                    if (res.GetIsClosed())
                    {
                        break;
                    }

                    if (++imax > 150)
                    {
                        break;
                    }
                } while (true);


                if (res.HasData() == false)
                {
                    break;
                }

                else
                {
                    ResultOjectList.Add(res);
                }


                if (++icont > max)
                {
                    break;
                }

            } while (true);
        }

        /// <summary>
        /// Builds intersection contours from the curve segments that lie inside the other outline.
        /// All such segments are pooled from every outline, though only the first two outlines have
        /// segments. They are then chained end to start, closed chains are kept, and chains that
        /// cannot be continued are dropped along with the segments they used.
        /// </summary>
        private void PerformCreateIntersection()
        {
            List<InternalCurveSegment> list = new List<InternalCurveSegment>();

            foreach (CutObjectContainer one in CutObjectList)
            {
                one.GetAllInternalSegments(list);
            }

            ResultOjectList.Clear();

            // Each pass starts a new contour; an empty contour always accepts a segment, so each
            // pass removes at least one segment from the pool and the loop ends.
            while (list.Count > 0)
            {
                ResultContourContainer res = new ResultContourContainer();

                do
                {
                    bool added = false;

                    // The first matching segment found from the end of the pool is taken and
                    // removed, and the scan restarts from the new end.
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        if (res.AddSegment(list[i]))
                        {
                            list.RemoveAt(i);
                            added = true;
                            break;
                        }
                    }

                    // A chain is kept as soon as its last point returns to its first.
                    if (res.CheckIsClosed())
                    {
                        ResultOjectList.Add(res);
                        break;
                    }

                    // No remaining segment touches the chain's last point: the open chain is
                    // dropped and its segments do not go back into the pool.
                    if (added == false)
                    {
                        break;
                    }
                } while (list.Count != 0);
            }
        }

        /// <summary>
        /// Builds the data the walks read, in a fixed order. Vertex matches and curve crossings are
        /// found for every pair of outlines, and each curve's connections are then sorted by
        /// parameter, which CreateConnectionSegments needs to cut the curves into consecutive
        /// pieces. Segments are made only for outlines 0 and 1, each tested against the other's
        /// InsideTool.
        /// </summary>
        private void CreateObjectRelations()
        {
            for (int i = 0; i < CutObjectList.Count; i++)
            {
                for (int j = i + 1; j < CutObjectList.Count; j++)
                {
                    CheckVertexRelations(CutObjectList[i], CutObjectList[j]);
                }
            }

            for (int i = 0; i < CutObjectList.Count; i++)
            {
                for (int j = i + 1; j < CutObjectList.Count; j++)
                {
                    CheckCurveRelations(CutObjectList[i], CutObjectList[j]);
                }
            }

            foreach (CutObjectContainer cont in CutObjectList)
            {
                cont.SortConnections();
            }

            CutObjectContainer first = CutObjectList[0];
            CutObjectContainer second = CutObjectList[1];

            first.CreateConnectionSegments(second);
            second.CreateConnectionSegments(first);
        }

        /// <summary>
        /// Links every vertex of one outline to every vertex of the other that lies within the
        /// tolerance, e.g. (1,1) and (1.0005,1) at distance 0.0005, which is under 0.001. Both
        /// vertices get a VertexConnectionToVertex with one shared ID and the measured distance;
        /// the test covers all pairs, so its cost grows with the product of the two vertex counts.
        /// </summary>
        private static void CheckVertexRelations(CutObjectContainer source, CutObjectContainer target)
        {
            foreach (VertexBase vsource in source.VertexList)
            {
                foreach (VertexBase vtarget in target.VertexList)
                {
                    double dist = vsource.GetDistance2D(vtarget);

                    if (dist < ToleranceVertexToVertexDistance)
                    {
                        GlobalConnectionCounter++;

                        VertexConnectionToVertex con = new VertexConnectionToVertex(vtarget, dist);
                        con.ConnectionID = GlobalConnectionCounter;
                        vsource.AddConnection(con, source);

                        con = new VertexConnectionToVertex(vsource, dist);
                        con.ConnectionID = GlobalConnectionCounter;
                        vtarget.AddConnection(con, target);
                    }
                }
            }
        }

        /// <summary>
        /// Tests every curve of one outline against every curve of the other; the source outline's
        /// curve always becomes curveONE, so ConnectionONE of each crossing belongs to the outline
        /// with the lower list index.
        /// </summary>
        private static void CheckCurveRelations(CutObjectContainer source, CutObjectContainer target)
        {
            foreach (CurveBase cursource in source.CurveList)
            {
                foreach (CurveBase curtarget in target.CurveList)
                {
                    CheckCurvesRelations(source, cursource, target, curtarget);
                }
            }
        }

        /// <summary>
        /// Finds where two curves of different outlines cross and records the crossing as a
        /// CurveConnectionBetweenCurves. Two lines use the edge cut tool; any pairing with an arc
        /// uses the arc tool with the arc's geometry or the line's. Only one cut point is computed
        /// per pair, so at most one crossing is recorded for each pair of curves.
        /// </summary>
        private static void CheckCurvesRelations(CutObjectContainer source, CurveBase curveONE, CutObjectContainer target, CurveBase curveTWO)
        {
            if (curveONE is CurveLine && curveTWO is CurveLine)
            {
                CurveLine lineONE = (CurveLine)curveONE;
                CurveLine lineTWO = (CurveLine)curveTWO;

                // The cut tool works on the shared vertex objects at the ends of both lines.
                CutToolLineToLine.SetCutEdges(lineONE.StartVertex.ConnectedVertex, lineONE.EndVertex.ConnectedVertex, lineTWO.StartVertex.ConnectedVertex, lineTWO.EndVertex.ConnectedVertex);
                CutToolLineToLine.PerformFunctionEdgeRelations();

                if (CutToolLineToLine.HasEdgeCuts())
                {
                    GeoPoint3D cutpoint = new GeoPoint3D();

                    // Computes the 2D crossing point into cutpoint, with tolerance 0.001.
                    if (CutToolLineToLine.CalculateLinesIntersection2D(cutpoint, true, 0.001))
                    {
                        // The constructor registers the crossing on both curves, so the new object
                        // needs no variable here.
                        new CurveConnectionBetweenCurves(source, curveONE, target, curveTWO, cutpoint);
                    }
                    else
                    {
                        bool hascollinear = CutToolLineToLine.HasCollinearVertices();
                    }
                }

                else if (CutToolLineToLine.EdgesAreCollinear())
                {
                    bool overlap = CutToolLineToLine.CheckDoEdgesOverlap();
                }

                else if (CutToolLineToLine.HasCollinearVertices())
                {
                    // Each of the four line end points that lies on the other line gets a
                    // CollinearOnCurve link to the other curve with distance 0, owned by that end
                    // point's outline.
                    if (CutToolLineToLine.CutEdgeONE.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge)
                    {
                        VertexConnectionToCurve con = new VertexConnectionToCurve(curveTWO, 0, VertexConnectionToCurve.ConnectionTypeDef.CollinearOnCurve);
                        curveONE.StartVertex.ConnectedVertex.AddConnection(con, source);
                    }

                    if (CutToolLineToLine.CutEdgeONE.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge)
                    {
                        VertexConnectionToCurve con = new VertexConnectionToCurve(curveTWO, 0, VertexConnectionToCurve.ConnectionTypeDef.CollinearOnCurve);
                        curveONE.EndVertex.ConnectedVertex.AddConnection(con, source);
                    }

                    if (CutToolLineToLine.CutEdgeTWO.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge)
                    {
                        VertexConnectionToCurve con = new VertexConnectionToCurve(curveONE, 0, VertexConnectionToCurve.ConnectionTypeDef.CollinearOnCurve);
                        curveTWO.StartVertex.ConnectedVertex.AddConnection(con, target);
                    }

                    if (CutToolLineToLine.CutEdgeTWO.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge)
                    {
                        VertexConnectionToCurve con = new VertexConnectionToCurve(curveONE, 0, VertexConnectionToCurve.ConnectionTypeDef.CollinearOnCurve);
                        curveTWO.EndVertex.ConnectedVertex.AddConnection(con, target);
                    }
                }
            }

            else if (curveONE is CurveArc && curveTWO is CurveArc)
            {
                CurveArc arcONE = (CurveArc)curveONE;
                CurveArc arcTWO = (CurveArc)curveTWO;

                // Edges ONE and TWO are set in the same order as the curves, so the crossing's
                // halves stay matched to source and target; the mixed cases below follow the same
                // order.
                CutToolArcToArcLine.SetCutEdgeONE(arcONE.GetGeometricArc(), arcONE.StartVertex.ConnectedVertex, arcONE.EndVertex.ConnectedVertex);
                CutToolArcToArcLine.SetCutEdgeTWO(arcTWO.GetGeometricArc(), arcTWO.StartVertex.ConnectedVertex, arcTWO.EndVertex.ConnectedVertex);

                GeoPoint3D cutpoint = new GeoPoint3D();

                if (CutToolArcToArcLine.CalculateLinesIntersection2D(cutpoint, true))
                {
                    new CurveConnectionBetweenCurves(source, curveONE, target, curveTWO, cutpoint);
                }
            }

            else if (curveONE is CurveLine && curveTWO is CurveArc)
            {
                CurveLine lineONE = (CurveLine)curveONE;
                CurveArc arcTWO = (CurveArc)curveTWO;

                CutToolArcToArcLine.SetCutEdgeONE(lineONE.GetGeometricLine(), lineONE.StartVertex.ConnectedVertex, lineONE.EndVertex.ConnectedVertex);
                CutToolArcToArcLine.SetCutEdgeTWO(arcTWO.GetGeometricArc(), arcTWO.StartVertex.ConnectedVertex, arcTWO.EndVertex.ConnectedVertex);

                GeoPoint3D cutpoint = new GeoPoint3D();

                if (CutToolArcToArcLine.CalculateLinesIntersection2D(cutpoint, true))
                {
                    new CurveConnectionBetweenCurves(source, curveONE, target, curveTWO, cutpoint);
                }
            }

            else if (curveONE is CurveArc && curveTWO is CurveLine)
            {
                CurveArc arcONE = (CurveArc)curveONE;
                CurveLine lineTWO = (CurveLine)curveTWO;

                CutToolArcToArcLine.SetCutEdgeONE(arcONE.GetGeometricArc(), arcONE.StartVertex.ConnectedVertex, arcONE.EndVertex.ConnectedVertex);
                CutToolArcToArcLine.SetCutEdgeTWO(lineTWO.GetGeometricLine(), lineTWO.StartVertex.ConnectedVertex, lineTWO.EndVertex.ConnectedVertex);

                GeoPoint3D cutpoint = new GeoPoint3D();

                if (CutToolArcToArcLine.CalculateLinesIntersection2D(cutpoint, true))
                {
                    new CurveConnectionBetweenCurves(source, curveONE, target, curveTWO, cutpoint);
                }
            }
        }

        /// <summary>
        /// One output contour as a list of points. When built from segments, each point carries the
        /// radius and segment of the piece leaving it. PushResultVertex and AddSegment fill it, and
        /// FLAG_IsClosed records that the last point came back to the first.
        /// </summary>
        public class ResultContourContainer
        {
            /// <summary>
            /// Set by CheckIsClosed and never cleared.
            /// </summary>
            private bool FLAG_IsClosed = false;

            public List<ResultVertex> ResultVertices = new List<ResultVertex>();

            public ResultContourContainer()
            {
            }

            /// <summary>
            /// Adds the result vertices in order, passing each ResultVertex itself, whose Radius
            /// property holds the value set by PushResultVertex.
            /// </summary>
            public GeoObjectPolyline CreatePolyline()
            {
                GeoObjectPolyline poly = new GeoObjectPolyline();

                foreach (ResultVertex p in ResultVertices)
                {
                    poly.AddPoint(p);
                }

                return poly;
            }

            /// <summary>
            /// Appends a segment at either of its ends, using a 0.001 tolerance. Example: the empty
            /// contour takes A (0,0)-(1,0) as two points. Arc B (1,0)-(1,1) with radius 2 matches
            /// at its start, so (1,0) gets radius 2 and (1,1) is added. C (0,0)-(1,1) matches at
            /// its end, so (0,0) is added with C's radius negated, and the contour closes. A
            /// segment matching neither end is refused with false.
            /// </summary>
            public bool AddSegment(InternalCurveSegment segment)
            {
                double t = 0.001;

                if (ResultVertices.Count > 0)
                {
                    ResultVertex last = ResultVertices.Last();

                    if (GeoTool.Get().PointDistance(last, segment.StartPoint) < t)
                    {
                        PushResultVertex(segment.EndPoint, segment.GetLinkRadius(), segment);
                        return true;
                    }
                    else if (GeoTool.Get().PointDistance(last, segment.EndPoint) < t)
                    {
                        // The segment is taken backwards, so the sign of its radius is flipped, as
                        // CurveArc.Reverse also does.
                        PushResultVertex(segment.StartPoint, segment.GetLinkRadius() * -1, segment);
                        return true;
                    }
                }
                else
                {
                    // An empty contour takes any segment as given: its start point with the link
                    // radius, its end point with 0.
                    PushResultVertex(segment.StartPoint, segment.GetLinkRadius(), segment);
                    PushResultVertex(segment.EndPoint, 0, segment);
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Stores a point and its radius so that the radius belongs to the piece leaving a
            /// point. With more than one point already present, the radius and segment go onto the
            /// current last point and the new point starts with radius 0. The first two pushes
            /// instead keep the radius on the new point. Every push re-checks closure, so callers
            /// can read GetIsClosed.
            /// </summary>
            public void PushResultVertex(InterfacePointBase point, double radius, InternalCurveSegment segment)
            {
                if (ResultVertices.Count > 1)
                {
                    ResultVertices.Last().Radius = radius;
                    ResultVertices.Last().CurveSegment = segment;
                    ResultVertex res = new ResultVertex();
                    res.set3D(point);
                    ResultVertices.Add(res);
                }
                else
                {
                    ResultVertex res = new ResultVertex();
                    res.set3D(point);
                    res.Radius = radius;
                    res.CurveSegment = segment;
                    ResultVertices.Add(res);
                }

                bool isclosed = CheckIsClosed(); ;
            }

            /// <summary>
            /// True only with at least three points, the same count that CheckIsClosed requires.
            /// </summary>
            public bool HasData()
            {
                if (ResultVertices.Count > 2)
                {
                    return true;
                }

                return false;
                
            }

            public bool GetIsClosed()
            {
                return FLAG_IsClosed;
            }

            /// <summary>
            /// Needs more than two points, so a single segment whose ends coincide does not count;
            /// compares the first and last point with the vertex tolerance, e.g. (0,0) and
            /// (0.0004,0) count as closed.
            /// </summary>
            public bool CheckIsClosed()
            {
                if (ResultVertices.Count > 2)
                {
                    ResultVertex first = ResultVertices.First();
                    ResultVertex end = ResultVertices.Last();

                    if ( geoTool.PointDistance(first, end) < ToleranceVertexToVertexDistance)
                    {
                        FLAG_IsClosed = true;
                        return true;
                    }
                }
                
                return false;
            }

            /// <summary>
            /// A GeoPoint3D that adds a per-point radius, the segment it came from (null in union
            /// and difference) and the OffsetZ applied by the triangulation.
            /// </summary>
            public class ResultVertex : GeoPoint3D
            {
                public double radius = 0;
                public InternalCurveSegment CurveSegment;
                public double OffsetZ = 0;

                public ResultVertex() : base()
                {
                }

                public override double Radius { get => radius; set => radius = value; }
            }
        }

        /// <summary>
        /// One input outline: curves that share VertexBase objects, plus the inside test used
        /// against the other outline's segments. The outer class attaches crossings and segments to
        /// its curves.
        /// </summary>
        public class CutObjectContainer
        {
            public List<VertexBase> VertexList = new List<VertexBase>();
            public List<CurveBase> CurveList = new List<CurveBase>();

            public GeoToolInsideConnectedCurve InsideTool = new GeoToolInsideConnectedCurve();


            public CutObjectContainer()
            {
            }


            /// <summary>
            /// Returns the first existing vertex within tolerance (by PointDistance3D) of the
            /// point, or appends a new one. This way consecutive segments share one vertex object,
            /// which GetConnectedStartCurve relies on.
            /// </summary>
            public VertexBase GetVertex(InterfacePointBase point)
            {
                VertexBase v = null;
                double t = ToleranceVertexToVertexDistance;

                foreach (VertexBase s in VertexList)
                {
                    if (GeoTool.Get().PointDistance3D(s, point) < t)
                    {
                        v = s;
                        break;
                    }
                }

                if (v == null)
                {
                    v = new VertexBase();
                    v.SetCoord(point);
                    VertexList.Add(v);
                }

                return v;
            }

            /// <summary>
            /// Also records the curve at the vertex; GetConnectedStartCurve later picks among these
            /// curves.
            /// </summary>
            public VertexBase GetVertexAddCurveConnection(InterfacePointBase point, CurveBase curve)
            {
                VertexBase v = GetVertex(point);
                v.ConnectedCurves.Add(curve);

                return v;
            }

            /// <summary>
            /// Takes the segments in the complex curve's order. Each curve is set up in a fixed
            /// order: end points first, then for arcs the radius and SetArcData, and only then
            /// SetAxisData, which reads the arc length.
            /// </summary>
            public void AddCurves(IFGeometricCurveComplex source, bool checkdirection, bool negatedirection)
            {
                IFToolClassComplexCurve test = new IFToolClassComplexCurve((IFGeometricCurveComplexAccess)source);

                for (int i = 0; i < test.GetSegmentCount(); i++)
                {
                    IFToolClassComplexCurve.CurveSegment s = test.GetSegmentByIndex(i);

                    if (s.IsArc())
                    {
                        CurveArc cur = new CurveArc();
                        cur.OriginalCurveSegment = s;
                        cur.StartVertex = new CurveConnectionToVertex(GetVertexAddCurveConnection(s.StartVertex, cur));
                        cur.EndVertex = new CurveConnectionToVertex(GetVertexAddCurveConnection(s.EndVertex, cur));
                        cur.Radius  = s.IFGeometricSegmentGetRadius();
                        cur.SetArcData();
                        cur.SetAxisData();
                        CurveList.Add(cur);
                    }
                    else
                    {
                        CurveLine cur = new CurveLine();
                        cur.OriginalCurveSegment = s;
                        cur.StartVertex = new CurveConnectionToVertex(GetVertexAddCurveConnection(s.StartVertex, cur));
                        cur.EndVertex = new CurveConnectionToVertex(GetVertexAddCurveConnection(s.EndVertex, cur));
                        cur.SetAxisData();
                        CurveList.Add(cur);
                    }
                }

                if (checkdirection)
                {
                    CheckDirection(negatedirection);
                }
            }

            /// <summary>
            /// Uses the first curve's start point and then every curve's end point, so it assumes
            /// the curves form a chain in list order; the polyline is closed before it is returned.
            /// </summary>
            public GeoObjectPolyline CreatePolyline2D()
            {
                GeoObjectPolyline poly = new GeoObjectPolyline();

                for (int i = 0; i < CurveList.Count; i++)
                {
                    CurveBase cur = CurveList[i];

                    if (i == 0)
                    {
                        poly.AddPoint(cur.StartVertex.ConnectedVertex);
                    }

                    poly.AddPoint(cur.EndVertex.ConnectedVertex);
                }

                bool ret = poly.Close();

                return poly;
            }


            /// <summary>
            /// Reverses the outline when its signed area is negative, so every checked outline ends
            /// with the same orientation; a zero area leaves it unchanged.
            /// </summary>
            public void CheckDirection(bool negatedirection)
            {
                double area = CreatePolyline2D().CalculateArea();

                if (area < 0)
                {
                    Reverse();
                }
            }

            /// <summary>
            /// The list order and each curve's ends are swapped together, so the chain stays
            /// connected end to start.
            /// </summary>
            public void Reverse()
            {
                CurveList.Reverse();
                foreach (CurveBase s in CurveList)
                {
                    s.Reverse();
                }
                
            }


            /// <summary>
            /// The break leaves only the inner loop, so the vertex returned is the start vertex of
            /// the last curve in the list that has an entering Intersection half of this outline;
            /// null if no curve has one.
            /// </summary>
            public VertexBase SearchFirstVertexOutside()
            {
                VertexBase ret = null;

                foreach (CurveBase cur in CurveList)
                {
                    foreach (ConnectionBase con in cur.ConnectionList)
                    {
                        if (con is CurveConnectionBetweenCurves)
                        {
                            CurveConnectionBetweenCurves test = (CurveConnectionBetweenCurves)con;

                            CurveConnectionToCurve me = test.GetConnection(this);

                            if (me.ConnectionType == CurveConnectionToCurve.ConnectionTypeDef.Intersection)
                            {
                                if (me.CurveDirection == CurveDirectionDef.OutsideToInside)
                                {
                                    ret = cur.StartVertex.ConnectedVertex;
                                    break;
                                }
                            }
                        }
                    }
                }

                return ret;
            }

            /// <summary>
            /// As above, the break ends only the inner loop: the result is the first InsideOther
            /// segment of the last curve that has any.
            /// </summary>
            public InternalCurveSegment SearchFirstInternalSegment()
            {
                InternalCurveSegment ret = null;

                foreach (CurveBase cur in CurveList)
                {
                    foreach (InternalCurveSegment seg in cur.SegmentList)
                    {
                        if (seg.SegmentKind == InternalCurveSegment.SegmentKindDef.InsideOther)
                        {
                            ret = seg;
                            break;
                        }
                    }
                }

                return ret;
            }

            /// <summary>
            /// Appends to the given list without clearing it, so several outlines can fill one
            /// pool.
            /// </summary>
            public void GetAllInternalSegments(List<InternalCurveSegment> segmentlist)
            {
                foreach (CurveBase cur in CurveList)
                {
                    foreach (InternalCurveSegment seg in cur.SegmentList)
                    {
                        if (seg.SegmentKind == InternalCurveSegment.SegmentKindDef.InsideOther)
                        {
                            segmentlist.Add(seg);
                        }
                    }
                }
            }

            /// <summary>
            /// Marks the found pair as used before returning it, so repeated calls step through the
            /// starting crossings one at a time. The entering test reads ConnectionONE, the half on
            /// the outline with the lower list index.
            /// </summary>
            public CurveConnectionToCurve SearchFirstConnectionOutsideToInside()
            {
                CurveConnectionToCurve ret = null;

                foreach (CurveBase cur in CurveList)
                {
                    CurveConnectionBetweenCurves me = cur.SearchFirstConnectionOutsideToInside();

                    if (me != null)
                    {
                        me.IsContourPart = true;

                        ret = me.GetConnection(this);
                        break;
                    }

                }

                return (ret);
            }

            public void SortConnections()
            {
                foreach (CurveBase s in CurveList)
                {
                    s.SortConnections();
                }
            }

            /// <summary>
            /// Splits every curve of this outline at its sorted crossings and classifies each piece
            /// against other; it must follow SortConnections.
            /// </summary>
            public void CreateConnectionSegments( CutObjectContainer other )
            {
                foreach ( CurveBase s in CurveList)
                {
                    s.CreateConnectionSegments( this, other);
                }
            }
        }

        /// <summary>
        /// Nodes of the chain along a curve: vertex links, crossings and segments alternate, each
        /// pointing to its neighbours. GetLinkCoord gives the point at which a segment starts or
        /// ends.
        /// </summary>
        public interface GeometricalSegmentLink : GeometricalPathBase
        {
            void GetLinkCoord( InterfacePointBase point);
            void SetPrevSegment(GeometricalSegmentLink seg);
            GeometricalSegmentLink GetPrevSegment();

            void SetNextSegment(GeometricalSegmentLink seg);
            GeometricalSegmentLink GetNextSegment();
        }

        /// <summary>
        /// Base of every connection record: ConnectionID ties a crossing's pair and halves
        /// together, IsContourPart marks crossings used by a walk, and CurveParameter is the sort
        /// key along the owning curve.
        /// </summary>
        public class ConnectionBase : GeometricalPathBase, GeometricalSegmentLink
        {
            public int ConnectionID = 0;
            public CutObjectContainer ParentContainer = null;

            public bool IsContourPart = false;

            public GeometricalSegmentLink PrevTarget = null;
            public GeometricalSegmentLink NextTarget = null;
			public double CurveParameter = 0;

			public ConnectionBase()
            {
            }

            public void SetPrevSegment(GeometricalSegmentLink seg)
            {
                PrevTarget = seg;
            }

            public GeometricalSegmentLink GetPrevSegment()
            {
                return PrevTarget;
            }

            public void SetNextSegment(GeometricalSegmentLink seg)
            {
                NextTarget = seg;
            }

            public GeometricalSegmentLink GetNextSegment()
            {
                return NextTarget;
            }

            /// <summary>
            /// The base version leaves point unchanged; subclasses write their own coordinates into
            /// it.
            /// </summary>
            public virtual void GetLinkCoord(InterfacePointBase point)
            {
            }

            public virtual double GetSortValue()
            {
                return CurveParameter;
            }
        }

        public class GeometricalObjectBase : garvotor_interface_drawable
        {
            public List<ConnectionBase> ConnectionList = new List<ConnectionBase>();

            public GeometricalObjectBase()
            {
            }

            /// <summary>
            /// Sets the owner each time, so a connection added to two objects ends with the later
            /// container as its owner, as happens with a crossing pair.
            /// </summary>
            public void AddConnection(ConnectionBase connection, CutObjectContainer container)
            {
                connection.ParentContainer = container;
                ConnectionList.Add(connection);
            }

            public virtual bool drawObject(localDisplayList GL)
            {
                return false;
            }

            public virtual void SortConnections()
            {
            }

            /// <summary>
            /// Skips used connections. The direction test reads ConnectionONE whichever curve owns
            /// this list, so on a curve of the second outline it is still the first outline's half
            /// that decides.
            /// </summary>
            public CurveConnectionBetweenCurves SearchFirstConnectionOutsideToInside()
            {
                CurveConnectionBetweenCurves ret = null;

                foreach (ConnectionBase con in ConnectionList)
                {
                    if ( con.IsContourPart == false)
                    {

                        if (con is CurveConnectionBetweenCurves)
                        {
                            CurveConnectionBetweenCurves test = (CurveConnectionBetweenCurves)con;

                            if (test.ConnectionONE.CurveDirection == CurveDirectionDef.OutsideToInside)
                            {
                                ret = test;
                                break;
                            }
                        }
                    }
                }

                return ret;
            }

            /// <summary>
            /// Returns the first pair in the current list order, used or not; after sorting, that
            /// is the one nearest the curve's start.
            /// </summary>
            public CurveConnectionBetweenCurves SearchFirstCurveConnection()
            {
                CurveConnectionBetweenCurves ret = null;

                foreach (ConnectionBase con in ConnectionList)
                {
                    if (con is CurveConnectionBetweenCurves)
                    {
                        CurveConnectionBetweenCurves  test = (CurveConnectionBetweenCurves)con;

                        ret = test;
                        break;
                    }
                }

                return ret;
            }

            /// <summary>
            /// Returns everything after the first entry carrying constart's ConnectionID; the list
            /// is empty when that ID is absent or comes last.
            /// </summary>
            public List<ConnectionBase> GetAllConnectionsAfter(ConnectionBase constart)
            {
                List<ConnectionBase> ret = new List<ConnectionBase>();

                bool start=false;

                foreach (ConnectionBase con in ConnectionList)
                {
                    if (start)
                    {
                        DBT.AddMessage("444. got 1 = ");
                        ret.Add(con);
                    }
                    else
                    {
                        DBT.AddMessage("444. search " + constart.ConnectionID.ToString()+":"+con.ConnectionID.ToString());
                        if (con.ConnectionID == constart.ConnectionID)
                        {
                            DBT.AddMessage("444. start connection found ");
                            start = true;
                        }
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// A point of an outline shared by the curves meeting there. It holds its own coordinates,
        /// the curves touching it, and connections to vertices or curves of other outlines.
        /// </summary>
        public class VertexBase : GeometricalObjectBase, InterfacePointBase, GeometricalPathBase, GeometricalSegmentLink
        {
            public GeometricalSegmentLink PrevTarget = null;
            public GeometricalSegmentLink NextTarget = null;

            private double xc;
            private double yc;
            private double zc;

            public List<CurveBase> ConnectedCurves = new List<CurveBase>();

            public VertexBase() :
                base()
            {
            }

            public void SetPrevSegment(GeometricalSegmentLink seg)
            {
                PrevTarget = seg;
            }

            public GeometricalSegmentLink GetPrevSegment()
            {
                return PrevTarget;
            }

            public void SetNextSegment(GeometricalSegmentLink seg)
            {
                NextTarget = seg;
            }

            public GeometricalSegmentLink GetNextSegment()
            {
                return NextTarget;
            }

            /// <summary>
            /// Copies all three coordinates into point.
            /// </summary>
            public void GetLinkCoord(InterfacePointBase point)
            {
                point.X = X;
                point.Y = Y;
                point.Z = Z;
            }

            // InterfacePointBase ===========================================
            // ==============================================================
            public double X { get => xc; set => xc = value; }
            public double Y { get => yc; set => yc = value; }
            public double Z { get => zc; set => zc = value; }
            

            public bool Is3D => true;

            public void SetCoord(InterfacePointBase point)
            {
                xc = point.X;
                yc = point.Y;
                zc = point.Z;
            }

            public double GetDistance2D(InterfacePointBase point)
            {
                return geoTool.PointDistance( this, point );
            }

            public double GetDistance3D(InterfacePointBase point)
            {
                return geoTool.PointDistance3D(this, point);
            }

            // Own Stuff ===================================================
            // =============================================================

            public CurveBase GetConnectedStartCurve()
            {
                // Finds the curve that begins at this vertex by reference equality; null at an
                // open end or when no touching curve starts here. After Reverse this is the curve
                // that follows in the new direction.
                CurveBase retval = null;

                foreach (CurveBase cur in ConnectedCurves)
                {
                    if (IsEqualToVertex( cur.StartVertex.ConnectedVertex))
                    {
                        retval = cur;
                        break;
                    }
                }

                return retval;
            }

            /// <summary>
            /// Reference comparison only: two distinct vertices at the same coordinates are not
            /// equal, which is why GetVertex merges coincident points into one object.
            /// </summary>
            public bool IsEqualToVertex(VertexBase other)
            {
                if (this == other)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Joins the parts without separators, e.g. X=1Y=2Z=3.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("X=" + X.ToString());
                sb.Append("Y=" + Y.ToString());
                sb.Append("Z=" + Z.ToString());
                return sb.ToString();
            }
        }

        /// <summary>
        /// The piece of a curve between two consecutive links. It holds start, middle and end
        /// parameters and points, and its kind relative to the other outline as decided at the
        /// midpoint.
        /// </summary>
        public class InternalCurveSegment : GeometricalSegment, GeometricalPathBase, GeometricalSegmentLink
        {
            public enum SegmentInsideDirectionDef
            {
                InsideIsLeft,
                InsideIsRight
            }

            public enum SegmentKindDef
            {
                InsideOther,
                OutsideOther,
                Unknown
            }

            public GeometricalSegmentLink PrevTarget = null;
            public GeometricalSegmentLink NextTarget = null;

            public CurveBase ParentCurve = null;

            public SegmentKindDef SegmentKind = SegmentKindDef.Unknown;
            public SegmentInsideDirectionDef SegmentInsideDirection;
            public double StartPointParam;
            public double MidPointParam;
            public double EndPointParam;

            public GeoPoint3D StartPoint = new GeoPoint3D();
            public GeoPoint3D MidPoint = new GeoPoint3D();
            public GeoPoint3D EndPoint = new GeoPoint3D();

            public InternalCurveSegment()
            {
            }

            public void SetPrevSegment(GeometricalSegmentLink seg)
            {
                PrevTarget = seg;
            }

            public GeometricalSegmentLink GetPrevSegment()
            {
                return PrevTarget;
            }

            public void SetNextSegment(GeometricalSegmentLink seg)
            {
                NextTarget = seg;
            }

            public GeometricalSegmentLink GetNextSegment()
            {
                return NextTarget;
            }

            /// <summary>
            /// Writes only X and Y; the Z of point keeps its previous value.
            /// </summary>
            public void GetLinkCoord(InterfacePointBase point)
            {
                point.X = MidPoint.X;
                point.Y = MidPoint.Y;
            }

            /// <summary>
            /// The owning curve's radius, which is 0 for lines; AddSegment stores it on result
            /// points.
            /// </summary>
            public double GetLinkRadius()
            {
                return ParentCurve.GetLinkRadius();
            }

            public bool IsConnectedWithSegment(InternalCurveSegment other)
            {
                return false;
            }

            /// <summary>
            /// Writes the kind and end points to the debug trace and draws the segment.
            /// </summary>
            public virtual void DrawDebugInfo()
            {
                IDebugStepEntry newstep = DBT.StartNewEntry("GeoToolBoolean2D.InternalCurveSegment.SegmentKind: " + SegmentKind.ToString());

                DBT.AddMessage("GeoToolBoolean2D.InternalCurveSegment.StartPoint: " + StartPoint.ToString());
                DBT.AddMessage("GeoToolBoolean2D.InternalCurveSegment.EndPoint: " + EndPoint.ToString());
                DBT.AddColorDef(Color.Cyan);
                DBT.GetGL().AddLine2D(StartPoint, EndPoint, 1);
            }
        }

        /// <summary>
        /// Base for connections located at a point; it adds nothing to ConnectionBase.
        /// </summary>
        public class ConnectionBasePoint : ConnectionBase
        {
           public ConnectionBasePoint() :
                base()
            {
            }
        }

        /// <summary>
        /// One side of a match between coincident vertices of two outlines; its link coordinates
        /// are those of the other vertex.
        /// </summary>
        public class VertexConnectionToVertex : ConnectionBasePoint
        {
            public VertexBase OtherVertex;
            public double Distance3D;

            public VertexConnectionToVertex(VertexBase other, double dist3D)
            {
                OtherVertex = other;
                Distance3D = dist3D;
            }

            public override void GetLinkCoord(InterfacePointBase point)
            {
                point.X = OtherVertex.X;
                point.Y = OtherVertex.Y;
                point.Z = OtherVertex.Z;
            }
        }

        /// <summary>
        /// Marks that a line end point lies on a curve of another outline.
        /// </summary>
        private class VertexConnectionToCurve : ConnectionBase
        {
            public enum ConnectionTypeDef
            {
                Undefined,
                CollinearOnCurve
            }

            public ConnectionTypeDef ConnectionType;
            public CurveBase OtherCurve;
            public double Distance3D;

            public VertexConnectionToCurve(CurveBase other, double dist3D, ConnectionTypeDef type)
            {
                OtherCurve = other;
                Distance3D = dist3D;
                ConnectionType = type;
            }
        }

        /// <summary>
        /// A line or arc of an outline between two vertex links. ConnectionList holds its
        /// crossings, SegmentList its pieces, and AxisTool maps points to parameters along it.
        /// </summary>
        public class CurveBase : GeometricalObjectBase
        {
            public CurveConnectionToVertex StartVertex;
            public CurveConnectionToVertex EndVertex;
            public IFToolClassComplexCurve.CurveSegment OriginalCurveSegment = null;
            public List<InternalCurveSegment> SegmentList = new List<InternalCurveSegment>();
            public EQPAxisTool.EQPTAxisDef AxisTool = new EQPAxisTool.EQPTAxisDef();


            public CurveBase() : base()
            {
            }

            /// <summary>
            /// Parameter of a point along the axis; throws when the axis cannot place the point,
            /// which aborts the whole operation.
            /// </summary>
            public double CalculateParameter(InterfacePointBase point)
            {
                double retval;

                if (AxisTool.GetStationByPoint(point, out retval))
                {
                    return retval;
                }

                throw new Exception("CalculateParameter Failed");
            }

            public virtual void SetAxisData()
            {
            }

            public virtual double GetLinkRadius()
        {
            return 0;
        }

        /// <summary>
        /// Default for curves without their own closest-point test: MeetUndefined with dist set to
        /// double.MaxValue.
        /// </summary>
        public virtual GeoTool.MeetPointDef GetClosestPoint(InterfacePointBase point, out double dist, ref GeoPoint3D closestPoint)
        {
            dist = double.MaxValue;
            return GeoTool.MeetPointDef.MeetUndefined;
        }


        public virtual void Reverse()
            {
            }
        public virtual GeoTool.SideDef GetCurveEndpointSide(CurveBase other)
            {
                return GeoTool.SideDef.SideUndefined;
            }

            /// <summary>
            /// A point left of the other curve maps to OutsideToInside and one right of it to
            /// InsideToOutside. CurveArc does not override GetCurveEndpointSide, so a crossing
            /// whose own curve is an arc gets Undefined and is never chosen as a start.
            /// </summary>
            public CurveDirectionDef GetCurveDirection(CurveBase other)
            {
                GeoTool.SideDef side = GetCurveEndpointSide(other);

                if (side == GeoTool.SideDef.SideLeft)
                {
                    return CurveDirectionDef.OutsideToInside;
                }

                else if (side == GeoTool.SideDef.SideRight)
                {
                    return CurveDirectionDef.InsideToOutside;
                }

                return CurveDirectionDef.Undefined;
            }

            /// <summary>
            /// Swaps the vertices inside the existing link objects, so everything holding these
            /// links sees the new ends.
            /// </summary>
            public void SwapVertices()
            {
                VertexBase dummy = StartVertex.ConnectedVertex;
                StartVertex.ConnectedVertex = EndVertex.ConnectedVertex;
                EndVertex.ConnectedVertex = dummy;
            }

            /// <summary>
            /// A crossing pair sits on both curves; its key here is the parameter of the half whose
            /// ThisCurve is this curve.
            /// </summary>
            private double GetSortValue(ConnectionBase con)
            {
                CurveConnectionBetweenCurves pair = con as CurveConnectionBetweenCurves;
                if (pair != null)
                {
                    return (pair.ConnectionONE.ThisCurve == this ? pair.ConnectionONE : pair.ConnectionTWO).CurveParameter;
                }

                return con.GetSortValue();
            }

            /// <summary>
            /// Orders the connections by parameter along this curve, e.g. 3.2, 0.5, 1.8 become 0.5,
            /// 1.8, 3.2. List.Sort is not stable, so equal parameters may come out in any order.
            /// </summary>
            public override void SortConnections()
            {
                ConnectionList.Sort((conONE, conTWO) =>
                {
                    double value1 = GetSortValue(conONE);
                    double value2 = GetSortValue(conTWO);
                    return value1.CompareTo(value2);
                });
            }



            /// <summary>
            /// Rebuilds SegmentList from the links start vertex, sorted connections and end vertex,
            /// so n links give n-1 segments. Example: a line from 0 to 10 with a crossing at 4
            /// gives the pieces 0-4 and 4-10, whose midpoints at 2 and 7 are tested against the
            /// other outline.
            /// </summary>
            public void CreateConnectionSegments( CutObjectContainer parent, CutObjectContainer other )
            {
                GeoPoint3D pnt = new GeoPoint3D();

                SegmentList.Clear();

                List<GeometricalSegmentLink> vertexlink = new List<GeometricalSegmentLink>();

                vertexlink.Add(StartVertex);
                if (ConnectionList.Count > 0)
                {
                    vertexlink.AddRange(ConnectionList.ToList());
                }
                vertexlink.Add(EndVertex);


                for (int i = 1; i<vertexlink.Count; i++)
                {
                    InternalCurveSegment seg = new InternalCurveSegment();

                    SegmentList.Add(seg);
                    seg.ParentCurve= this;
                    seg.PrevTarget = vertexlink[i - 1];
                    seg.NextTarget = vertexlink[i];

                    seg.PrevTarget.GetLinkCoord(pnt);
                    // Parameters come from the link coordinates, so a crossing's piece boundaries
                    // are placed by its cut point.
                    seg.StartPointParam = CalculateParameter(pnt);
                    seg.StartPoint.set3D(pnt);

                    seg.NextTarget.GetLinkCoord(pnt);
                    seg.EndPointParam = CalculateParameter(pnt);
                    seg.EndPoint.set3D(pnt);

                    // Midpoint parameter is the average of both ends, e.g. 4 and 10 give 7.
                    seg.MidPointParam = (seg.EndPointParam - seg.StartPointParam) / 2 + seg.StartPointParam;

                    bool res = AxisTool.GetPoint3D(seg.MidPointParam,0,0,ref pnt);
                    // Only X and Y are kept, since the inside test is 2D.
                    seg.MidPoint.setCoord(pnt.X, pnt.Y);


                    if (other.InsideTool.CheckPointInside(seg.MidPoint))
                    {
                        seg.SegmentKind = InternalCurveSegment.SegmentKindDef.InsideOther;
                    }
                    else
                    { 
                        seg.SegmentKind = InternalCurveSegment.SegmentKindDef.OutsideOther; 
                    }

                    // Links point to their neighbouring segments; a crossing pair is shared by two
                    // curves, so the second curve's split replaces the neighbours set by the
                    // first.
                    seg.PrevTarget.SetNextSegment(seg);
                    seg.NextTarget.SetPrevSegment(seg);
                }
            }
        }

        /// <summary>
        /// A crossing of two curves from different outlines: one shared ID and two halves, each
        /// holding the parameter on its own curve and its direction relative to the other.
        /// </summary>
        public class CurveConnectionBetweenCurves : ConnectionBase
        {
            public CurveConnectionToCurve ConnectionONE;
            public CurveConnectionToCurve ConnectionTWO;

            public CurveConnectionBetweenCurves(CutObjectContainer containerONE, CurveBase curveONE, CutObjectContainer containerTWO, CurveBase curveTWO, InterfacePointBase cutpoint)
            {
                GlobalConnectionCounter++;
                ConnectionID = GlobalConnectionCounter;

                ConnectionONE = new CurveConnectionToCurve(curveONE, curveTWO, CurveConnectionToCurve.ConnectionTypeDef.Intersection, cutpoint);
                ConnectionONE.ConnectionID = GlobalConnectionCounter;
                ConnectionONE.ParentContainer = containerONE;
                ConnectionONE.CurveParameter = curveONE.CalculateParameter(cutpoint);
                ConnectionONE.CurveDirection = curveONE.GetCurveDirection(curveTWO);
                // The pair is listed on both curves, where the walks look for it; each curve sorts
                // it by its own half's parameter.
                curveONE.AddConnection(this, containerONE);

                ConnectionTWO = new CurveConnectionToCurve(curveTWO, curveONE, CurveConnectionToCurve.ConnectionTypeDef.Intersection, cutpoint);
                ConnectionTWO.ConnectionID = GlobalConnectionCounter;
                ConnectionTWO.ParentContainer = containerTWO;
                ConnectionTWO.CurveParameter = curveTWO.CalculateParameter(cutpoint);
                ConnectionTWO.CurveDirection = curveTWO.GetCurveDirection(curveONE);
                curveTWO.AddConnection(this, containerTWO);
            }

            public override void GetLinkCoord(InterfacePointBase point)
            {
                point.X = ConnectionONE.CutPoint.X;
                point.Y = ConnectionONE.CutPoint.Y;
                point.Z = ConnectionONE.CutPoint.Z;
            }

            /// <summary>
            /// Given one curve, returns the other. For curveONE, ConnectionONE.OtherCurve is
            /// curveTWO. For curveTWO the first test fails and ConnectionTWO gives curveONE. A
            /// curve that is neither returns curveTWO.
            /// </summary>
            public CurveBase GetOtherCurve(CurveBase thiscurve)
            {
                if (ConnectionONE.OtherCurve != thiscurve)
                {
                    return ConnectionONE.OtherCurve;
                }
                else if (ConnectionTWO.OtherCurve != thiscurve)
                {
                    return ConnectionTWO.OtherCurve;
                }

                return null;
            }

            /// <summary>
            /// Returns the half owned by parent; null when neither half belongs to it.
            /// </summary>
            public CurveConnectionToCurve GetConnection(CutObjectContainer parent)
            {
                if (ConnectionONE.ParentContainer == parent)
                {
                    return ConnectionONE;
                }
                else if (ConnectionTWO.ParentContainer == parent)
                {
                    return ConnectionTWO;
                }

                return null;
            }
        }

        /// <summary>
        /// One curve's view of a crossing: the crossing point, both curves, the type and the
        /// direction.
        /// </summary>
        public class CurveConnectionToCurve : ConnectionBase
        {
            public enum ConnectionTypeDef
            {
                Undefined,
                Intersection,
                Collinear,
                ConnectedAtVertex
            }

            public ConnectionTypeDef ConnectionType;
            public CurveBase ThisCurve;
            public CurveBase OtherCurve;
            public GeoPoint3D CutPoint = new GeoPoint3D();
            public CurveDirectionDef CurveDirection;

            /// <summary>
            /// Leaves CutPoint at the default GeoPoint3D.
            /// </summary>
            public CurveConnectionToCurve(CurveBase thiscurve, CurveBase othercurve, ConnectionTypeDef type)
            {
                ThisCurve = thiscurve;
                OtherCurve = othercurve;
                ConnectionType = type;
            }

            public CurveConnectionToCurve(CurveBase thiscurve, CurveBase othercurve, ConnectionTypeDef type, InterfacePointBase point)
            {
                ThisCurve = thiscurve;
                OtherCurve = othercurve;
                ConnectionType = type;
                CutPoint.set3D(point);
            }

            /// <summary>
            /// Radius of ThisCurve when it is an arc, otherwise 0; GetOtherRadius does the same for
            /// OtherCurve.
            /// </summary>
            public double GetThisRadius()
            {
                CurveArc arc = ThisCurve as CurveArc;

                if (arc != null)
                {
                    return arc.Radius;
                }

                return 0;
            }

            public double GetOtherRadius()
            {
                CurveArc arc = OtherCurve as CurveArc;

                if (arc != null)
                {
                    return arc.Radius;
                }

                return 0;
            }

            public override void GetLinkCoord(InterfacePointBase point)
            {
                point.X = CutPoint.X;
                point.Y = CutPoint.Y;
                point.Z = CutPoint.Z;
            }
        }

        /// <summary>
        /// Link from a curve to one of its end vertices; the curve keeps this object when
        /// SwapVertices changes the vertex inside it.
        /// </summary>
        public class CurveConnectionToVertex : ConnectionBase
        {
            public VertexBase ConnectedVertex;

            public CurveConnectionToVertex(VertexBase vertex)
            {
                ConnectedVertex = vertex;
            }

            public override void GetLinkCoord(InterfacePointBase point)
            {
                point.X = ConnectedVertex.X;
                point.Y = ConnectedVertex.Y;
                point.Z = ConnectedVertex.Z;
            }
        }

        private class CurveLine : CurveBase
        {
            public CurveLine() : base()
            {
            }

            /// <summary>
            /// Axis runs from station 0 at the start vertex to a station equal to the start-end
            /// distance, so parameters are distances from the start.
            /// </summary>
            public override void SetAxisData()
            {
                AxisTool.Init();
                EQPAxisTool.EQPTAxisStationDef st = AxisTool.AddStation(0, 0, StartVertex.ConnectedVertex.X, StartVertex.ConnectedVertex.Y, StartVertex.ConnectedVertex.Z);
                EQPAxisTool.EQPTAxisStationDef end = AxisTool.AddStation(geoTool.PointDistance(StartVertex.ConnectedVertex, EndVertex.ConnectedVertex), 0, EndVertex.ConnectedVertex.X, EndVertex.ConnectedVertex.Y, EndVertex.ConnectedVertex.Z);
                AxisTool.CreateGeomByDef();
            }


            public GeoLine GetGeometricLine()
            {
                return new GeoLine(StartVertex.ConnectedVertex, EndVertex.ConnectedVertex);
            }

            /// <summary>
            /// closestPoint gets X and Y only, and only for MeetAbsolute or MeetRelative; dist
            /// comes from the tool call.
            /// </summary>
            public override GeoTool.MeetPointDef GetClosestPoint(InterfacePointBase point, out double dist, ref GeoPoint3D closestPoint)
            {
                GeoPoint pcut = new GeoPoint();
               
                GeoTool.MeetPointDef res = geoTool.CheckPointOnLineDistance(StartVertex.ConnectedVertex, EndVertex.ConnectedVertex, point, ref pcut, out dist);

                if (res == GeoTool.MeetPointDef.MeetAbsolute || res == GeoTool.MeetPointDef.MeetRelative)
                {
                    closestPoint.setCoord(pcut.X, pcut.Y);
                }

                return res;
            }

            /// <summary>
            /// Rebuilds the axis after the swap, so parameters run from the new start.
            /// </summary>
            public override void Reverse()
            {
                SwapVertices();
                SetAxisData();
            }

            /// <summary>
            /// Side of this line's end point against the straight line through the other curve's
            /// end points; for an arc as other curve, that line is its chord.
            /// </summary>
            public override GeoTool.SideDef GetCurveEndpointSide(CurveBase other)
            {
                return geoTool.GetPointSide(other.StartVertex.ConnectedVertex, other.EndVertex.ConnectedVertex, EndVertex.ConnectedVertex);
            }

            public override bool drawObject(localDisplayList GL)
            {
                GL.AddLine2D(StartVertex.ConnectedVertex, EndVertex.ConnectedVertex, 3);
                return true;
            }
        }

        private class CurveArc : CurveBase
        {
            public double Radius = 0;
            private GeoArc GeometricArc = new GeoArc();

            public CurveArc() : base()
            {
            }

            public GeoArc GetGeometricArc()
            {
                return GeometricArc;
            }

            public override double GetLinkRadius()
            {
                return Radius;
            }

            /// <summary>
            /// The start station carries the radius, and the end station sits at the arc length of
            /// GeometricArc, so SetArcData must have run first.
            /// </summary>
            public override void SetAxisData()
            {
                AxisTool.Init();
                EQPAxisTool.EQPTAxisStationDef st = AxisTool.AddStation(0, Radius, StartVertex.ConnectedVertex.X, StartVertex.ConnectedVertex.Y, StartVertex.ConnectedVertex.Z);
                EQPAxisTool.EQPTAxisStationDef end = AxisTool.AddStation(GeometricArc.GetArcLength(), 0, EndVertex.ConnectedVertex.X, EndVertex.ConnectedVertex.Y, EndVertex.ConnectedVertex.Z);

                bool ret = AxisTool.CreateGeomByDef();
            }

            /// <summary>
            /// Swaps the ends and negates the radius, matching the sign flip that AddSegment
            /// applies to a segment taken backwards.
            /// </summary>
            public override void Reverse()
            {
                SwapVertices();
                Radius *= -1;
            }

            /// <summary>
            /// Builds GeometricArc from the two end vertices and the signed radius.
            /// </summary>
            public void SetArcData()
            {
                bool ret = GeometricArc.Create(StartVertex.ConnectedVertex, EndVertex.ConnectedVertex, Radius);
            }

            public override bool drawObject(localDisplayList GL)
            {
                GL.AddColorDef(Color.Magenta);
                displayObjectArc2D arc = GL.AddArc2D(GeometricArc);
                return true;
            }
        }
    }
}

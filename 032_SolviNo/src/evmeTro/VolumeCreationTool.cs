/*
 * Builds a closed volume from two triangulations of the same area by keeping both as surfaces and
 * filling the gap between their matching boundary hulls with wall triangles.
 * PerformWithTriangulations cleans both inputs, orients their normals by average height, loads
 * them into a new VolumeObject3D and wraps the first two groups in triangulationPart objects that
 * extract hulls. FindCorrespondingHulls pairs each hull of the first part with the nearest hull of
 * the second and unrolls both into 2D strips of length against height. Each pair is triangulated
 * in 2D and mapped back to its 3D points as a new solid group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using solvino;
using solvino.evmeTro;
using galnono;
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using zalroRia;
using evmeTro;
using drareTra;
using GeometrieManager;
using evmeTro;


namespace evmeTro
{

    /*Tool to create Volumes form different Triangulations*/
    public class VolumeCreationTool
    {
        public VolumeCreationTool() { }

        /// <summary>
        /// container for two (corresponding) Triangulations
        /// </summary>
        /// <param name="triOne">upper triangulation </param>
        /// <param name="triTwo">lower triangulation</param>
        /// <returns></returns>
        public bool PerformWithTriangulations(constrainedTriangulationContainer triOne, constrainedTriangulationContainer triTwo, string newName, System.Drawing.Color newColor, out string mssg)
        {
            // Returns false when hull matching or any wall triangulation fails, and mssg then says
            // why. Otherwise it returns true once the walls are built, with mssg holding whatever
            // TestVolume reports. ResultVolume is assigned before matching, so after a false
            // return it already holds both surfaces and any walls added so far.
            mssg = string.Empty;
            /*Reduce small triangles*/
            var rd1 = new FunctionToolRemoveSmallTriangles();
            // Each input is cleaned and its calculation data cleared before the hull adjustment,
            // which is given both triangulations together.
            rd1.Perform(triOne);
            triOne.ClearCalculationData();

            var rd2 = new FunctionToolRemoveSmallTriangles();
            rd2.Perform(triTwo);
            triTwo.ClearCalculationData();

            /*try point reduction*/
            HullAdjustmentFramework redTool = new HullAdjustmentFramework();
            redTool.SetDataComplete(triOne, triTwo);
            redTool.AdjustVertexCountOnly();


            /*Create New volume*/
            this.ResultVolume = new VolumeObject3D();
            this.ResultVolume._Name = newName;
            this.ResultVolume._Color = newColor;

            /*Check direction*/
            double AverageZone = triOne.GetUsedTriangleAverageZ();
            double AverageZtwo = triTwo.GetUsedTriangleAverageZ();

            // The triangulation with the higher average Z over its used triangles faces up and the
            // other faces down; e.g. averages of 12.4 and 10.1 turn triOne up. Equal averages fall
            // into the else branch, so triOne faces down.
            if (AverageZone > AverageZtwo)
            {
                triOne.SetNormalVectorUpside();
                triTwo.SetNormalVectorDownside();
            }
            else
            {
                triOne.SetNormalVectorDownside();
                triTwo.SetNormalVectorUpside();
            }

            /*add upper triangulation data - Default*/
            this.ResultVolume._Container.ApplyData(triOne);

            /*add lower triangulation data - Watertight*/
            this.ResultVolume._Container.ApplyData(triTwo);


            /*Prepare Triangulations*/
            this.triPartONE = new triangulationPart(this.ResultVolume._Container.Groups.Groups[0]);
            // The two parts are built from group 0 and group 1 of the volume container, after both
            // surfaces have been applied.
            this.triPartTWO = new triangulationPart(this.ResultVolume._Container.Groups.Groups[1]);

            if (!FindCorrespondingHulls(this.triPartONE, this.triPartTWO, out mssg))
            {
                return false;
            }

            // Pairs are triangulated in list order. The first failure ends the method and leaves
            // the wall groups of earlier pairs in ResultVolume.
            foreach (partCorrespondingHulls hullPair in correspondingHulls)
            {
                hullPair.PerformTriangulation(this.ResultVolume);
                if (hullPair.triangulationTool.TriangulationFailed)
                {
                    mssg = "Wall triangulation failed for a hull pair";
                    return false;
                }
            }


            bool test = this.ResultVolume.TestVolume(out mssg);


            return true;
        }

        /// <summary>
        /// Set by PerformWithTriangulations; each one wraps one surface group and its hulls.
        /// </summary>
        private triangulationPart triPartONE;
        private triangulationPart triPartTWO;

        /// <summary>
        /// Clears correspondingHulls and pairs every hull of partOne with the closest hull of
        /// partTwo, so a hull of partTwo can be chosen several times or not at all. A collinearity
        /// mismatch only sets Mssg and the pair is still kept, whereas a failing
        /// CalculateTriangulationData aborts with false.
        /// </summary>
        private bool FindCorrespondingHulls(triangulationPart partOne, triangulationPart partTwo, out string Mssg)
        {
            Mssg = "";
            this.correspondingHulls.Clear();
            foreach (partHullData hullOne in partOne.partHullList)
            {
                partHullData hullTwo = partTwo.FindCorrespondingHull(hullOne);

                // hullTwo is null when partTwo has no hulls or no distance falls below
                // Double.MaxValue; in that case hullOne is left unpaired.
                if (hullTwo != null)
                {
                    partCorrespondingHulls pair = new partCorrespondingHulls();
                    pair.hullOne = hullOne;
                    pair.hullTwo = hullTwo;

                    // The same 0.002 tolerance serves both the collinearity test and
                    // CalculateTriangulationData.
                    double tolerance = 0.002;

                    if (!GeoToolAreaRelation.arePolylinesCollinear(hullOne.originalHull.CreatePolylineWithDirectionCalculation(), hullTwo.originalHull.CreatePolylineWithDirectionCalculation(), tolerance))
                    {
                        Mssg = "Hull not well rloated to other";
                    }

                    if (!pair.CalculateTriangulationData(tolerance))
                    {
                        Mssg = "Error calculation trnslation of Tri one Hull to new orientation";
                        return false;
                    }

                    this.correspondingHulls.Add(pair);
                }
            }

            return true;
        }
        /// <summary>
        /// Holds one surface group together with its hull outlines, each wrapped in a partHullData
        /// for unrolling.
        /// </summary>
        private class triangulationPart
        {
            public TriangleGroup originalTriangulation;
            public TriangulationNeighbourTool neighbourTool;
            public List<partHullData> partHullList = new List<partHullData>();

            public triangulationPart(TriangleGroup triangulation)
            {
                SetData(triangulation);
            }

            /// <summary>
            /// Only hulls are computed, and each hull is direction-checked and closed before it is
            /// stored. partHullList is not cleared here, so calling SetData again appends to the
            /// hulls already held.
            /// </summary>
            public void SetData(TriangleGroup triangulation)
            {
                this.originalTriangulation = triangulation;
                this.neighbourTool = new TriangulationNeighbourTool();
                this.neighbourTool.SetData(this.originalTriangulation, false);
                this.neighbourTool.CalculateHullsOnly();


                foreach (TriangulationNeighbourTool.HullData originalHull in this.neighbourTool.OwnHullData.ListOfHulls)
                {
                    originalHull.CheckDirection();
                    originalHull.Close();
                    partHullData part = new partHullData();
                    part.originalHull = originalHull;


                    this.partHullList.Add(part);
                }
            }


            /// <summary>
            /// Linear search for the own hull with the smallest GetCorrespondingDistance to other.
            /// Ties keep the earlier hull, and an empty list returns null.
            /// </summary>
            public partHullData FindCorrespondingHull(partHullData other)
            {
                partHullData closest = null;
                double minDist = Double.MaxValue;

                foreach (partHullData own in this.partHullList)
                {
                    double dist = own.originalHull.GetCorrespondingDistance(other.originalHull);
                    if (dist < minDist)
                    {
                        minDist = dist;
                        closest = own;
                    }
                }

                return closest;
            }
        }

        /// <summary>
        /// Links a hull to its unrolled 2D strip, which the wall triangulation works on.
        /// </summary>
        private class partHullData
        {

            /// <summary>
            /// original survey Data
            /// </summary>
            public TriangulationNeighbourTool.HullData originalHull;

            /// <summary>
            /// unrolled 2d points of the hull
            /// </summary>
            public List<triangulationPoint2D> triangulationPointList = new List<triangulationPoint2D>();

            public double startOffsetX = 0.0;
            /// <summary>
            /// Added to every point's Z during unrolling. The offset overload of AddPoints2D sets
            /// it, and later plain calls keep using it.
            /// </summary>
            public double AdditionalZ = 0.0;

            public partHullData()
            {

            }

            /// <summary>
            /// Unrolls the hull from its first point. X is the running PointDistance along the
            /// hull, Y is Z plus AdditionalZ, and Z is 0. With step distances of 5 and 4 over three
            /// points, X runs 0, 5, 9. Each 2D point is built from its 3D point so triangles can be
            /// mapped back later.
            /// </summary>
            public void AddPoints2D()
            {
                this.triangulationPointList.Clear();

                double dist = 0.0;
                TriangulationPoint prev = null;

                for (int i = 0; i < this.originalHull.HullPoints.Count; i++)
                {

                    TriangulationPoint tp3d = this.originalHull.HullPoints[i];
                    if (prev != null)
                    {

                        dist = dist + GeoTool.Get().PointDistance(prev, tp3d);
                    }
                    double z = tp3d.Z + this.AdditionalZ;
                    triangulationPoint2D point2d = new triangulationPoint2D(tp3d);
                    this.triangulationPointList.Add(point2d);
                    point2d.X = dist;
                    point2d.Y = z;
                    point2d.Z = 0.0;
                    prev = tp3d;
                }
            }

            /// <summary>
            /// Unrolls the hull as a ring starting at startpointindex, with X starting at
            /// startoffset and Y raised by zoffset. The start point is visited again at the end, so
            /// the list has one more point than the hull and its last X is startoffset plus the
            /// full loop length. For three points starting at index 1, the order is 1, 2, 0, 1.
            /// </summary>
            public void AddPoints2D(double startoffset, int startpointindex, double zoffset)
            {
                this.AdditionalZ = zoffset;
                this.triangulationPointList.Clear();
                double dist = startoffset;
                TriangulationPoint prev = null;
                int startIndex = startpointindex;
                int i = startIndex;

                bool finished = false;
                int cnt = 0;
                while (!finished)
                {
                    // The check is skipped on the first pass so the loop does not stop before it
                    // leaves the start index. finished is set on returning to the start, and that
                    // point is still added in the same pass.
                    if (cnt > 0)
                    {
                        if (i == startIndex)
                        {
                            finished = true;
                        }
                    }

                    TriangulationPoint tp3d = this.originalHull.HullPoints[i];
                    if (prev != null)
                    {

                        dist = dist + GeoTool.Get().PointDistance(prev, tp3d);
                    }
                    double z = tp3d.Z + this.AdditionalZ;
                    triangulationPoint2D point2d = new triangulationPoint2D(tp3d);
                    this.triangulationPointList.Add(point2d);
                    point2d.X = dist;
                    point2d.Y = z;
                    point2d.Z = 0.0;
                    prev = tp3d;
                    i++;

                    // Wraps past the last point to index 0 so the walk continues around the ring.
                    if (i >= this.originalHull.HullPoints.Count)
                    {
                        i = 0;
                    }

                    cnt++;
                }
            }

            /// <summary>
            /// Returns the strip point whose unrolled X is closest to the search point's X,
            /// ignoring Y. Ties keep the first point, and an empty strip returns null.
            /// </summary>
            public triangulationPoint2D FindNearestVerticalPoint(InterfacePointBase searchpoint)
            {
                triangulationPoint2D closest = null;
                double minDist = Double.MaxValue;

                foreach (triangulationPoint2D tp2d in this.triangulationPointList)
                {
                    double dist = Math.Abs(searchpoint.X - tp2d.X);
                    if (dist < minDist)
                    {
                        closest = tp2d;
                        minDist = dist;
                    }
                }

                return closest;
            }

            /// <summary>
            /// Adds each consecutive pair of strip points as a constraint edge, so n points give
            /// n-1 edges and fewer than two give none.
            /// </summary>
            public void AddOwnTriangulationData(LocalTriangulationTool tool)
            {
                int cnt = 1;
                while (cnt < this.triangulationPointList.Count)
                {
                    tool.AddEdge(this.triangulationPointList[cnt - 1], this.triangulationPointList[cnt]);
                    cnt++;
                }
            }

            /// <summary>
            /// Builds the open 2D outline of the strip from the unrolled X and Y values.
            /// </summary>
            public GeometrieManager.GeoObjectPolyline CreatePolyline()
            {
                GeometrieManager.GeoObjectPolyline gOP = new GeometrieManager.GeoObjectPolyline();

                foreach (triangulationPoint2D point2D in this.triangulationPointList)
                {
                    var pnt = gOP.AddPoint(point2D.X, point2D.Y);
                }

                /*not close the line*/

                return gOP;
            }
        }
        /// <summary>
        /// One matched pair of hulls plus the 2D tool that triangulates the wall between them.
        /// </summary>
        private class partCorrespondingHulls
        {
            public partHullData hullOne;
            public partHullData hullTwo;

            public LocalTriangulationTool triangulationTool;

            public partCorrespondingHulls() { }

            /*try to transform the start orientation of hull two in a way, that the vertical points are lined up*/
            public bool CalculateTriangulationData(double tolerance)
            {
                // Hull one's first two points, each built with 0 as the second constructor
                // argument, and p1 raised by 1 in Z define a local system. Hull two's points are
                // moved into that system to pick its starting point. Hull one needs at least two
                // points for this step.
                CoordinateSystemTool.CoordinateSystem3D TransformationSystem = new CoordinateSystemTool.CoordinateSystem3D();

                partHullData fixedHull = hullOne;

                GeoPoint3D p1 = new GeoPoint3D(fixedHull.originalHull.HullPoints[0], 0);
                GeoPoint3D p2 = new GeoPoint3D(fixedHull.originalHull.HullPoints[1], 0.0);
                GeoPoint3D p3 = new GeoPoint3D(p1, p1.Z + 1);

                TransformationSystem.Define3D(p1, p2, p3);

                var zeroPoint = new GeoPoint3D(0, 0, 0.0);

                double minX = Double.MaxValue;
                int minIndex = -1;
                double closestX = Double.MaxValue;

                double x_dis = 0.00;
                GeoPoint3D test = null;

                for (int i = 0; i < hullTwo.originalHull.HullPoints.Count; i++)
                {
                    test = new GeoPoint3D(hullTwo.originalHull.HullPoints[i], 0.0);



                    TransformationSystem.TransformIn(test);

                    x_dis = Math.Abs(test.X);
                    var yz = Math.Abs(test.Z);
                    // A point becomes the new candidate when either its absolute local X or its
                    // distance from the local origin is below the best value so far; both tests
                    // share minX.
                    if (x_dis < minX)
                    {
                        minX = x_dis;
                        closestX = test.X;
                        minIndex = i;
                    }

                    double dis = GeoTool.Get().PointDistance3D(test, zeroPoint);
                    if (dis < minX)
                    {
                        minX = dis;
                        closestX = test.X;
                        minIndex = i;
                    }

                }


                // minIndex stays -1 only when hull two has no points or no value beat
                // Double.MaxValue.
                if (minIndex < 0)
                {
                    return false;
                }

                // Hull one unrolls from its first point at X 0. Hull two starts at the chosen
                // index, with X starting at the signed closestX and Y equal to Z plus 5.
                this.hullOne.AddPoints2D();
                this.hullTwo.AddPoints2D(closestX, minIndex, 5.0);

                return true;
            }

            /// <summary>
            /// Builds the wall. Both strips become constraint chains and outline parts, their first
            /// points and their last points are joined, and each hull-one point is tied to the
            /// hull-two point nearest in X. The constrained triangulation then runs, and the
            /// surviving triangles are mapped back to 3D and added, oriented, to a new solid group.
            /// If the triangulation fails, its triangle list is empty and the new group receives no
            /// triangles.
            /// </summary>
            public void PerformTriangulation(VolumeObject3D resultvolume)
            {

                this.triangulationTool = new LocalTriangulationTool();
                this.hullOne.AddOwnTriangulationData(this.triangulationTool);
                this.hullTwo.AddOwnTriangulationData(this.triangulationTool);

                this.triangulationTool.AddOutlinePart(this.hullOne.CreatePolyline(), false);
                // Hull two's polyline is reversed before it is appended, so the outline runs along
                // hull one and back along hull two. The inside test later filters triangles
                // against this outline.
                this.triangulationTool.AddOutlinePart(this.hullTwo.CreatePolyline(), true);
                /*no need to close the hull lines for outline*/

                /*connect flat points*/
                this.triangulationTool.AddEdge(this.hullOne.triangulationPointList.First(), this.hullTwo.triangulationPointList.First());
                this.triangulationTool.AddEdge(this.hullOne.triangulationPointList.Last(), this.hullTwo.triangulationPointList.Last());

                /*connect the nearest points*/

                foreach (triangulationPoint2D p1 in this.hullOne.triangulationPointList)
                {
                    var b = this.hullTwo.FindNearestVerticalPoint(p1);
                    if (null != b)
                    {
                        this.triangulationTool.AddEdge(p1, b);
                    }
                }

                /*Perform Travulation on polyline (hull) and add original line*/
                this.triangulationTool.PerformTriangulation();

                /* add points to volume*/
                this.triangulationTool.listOfPoints.Sort();
                // Numbers the sorted points from 1 upward in their sort order.
                int index = 1;
                foreach (triangulationPoint2D sortPoint in this.triangulationTool.listOfPoints)
                {
                    sortPoint.SortIndex = index;
                    index++;
                }

                int illegal = 0;

                TriangleGroup volumeGroup = resultvolume._Container.Groups.CreateNewGroup();
                volumeGroup.Type = TriangleGroup.GroupTypes.Solid;

                foreach (Triangle tri in this.triangulationTool.listOfTriangles)
                {

                    // Each vertex is cast back to triangulationPoint2D to reach the 3D point it
                    // was unrolled from.
                    triangulationPoint2D vorig1 =(triangulationPoint2D) tri.Vertex1;
                    triangulationPoint2D vorig2 = (triangulationPoint2D)tri.Vertex2;
                    triangulationPoint2D vorig3 = (triangulationPoint2D)tri.Vertex3;

                    TriangulationPoint v1 = vorig1.originalPoint3D;
                    TriangulationPoint v2 = vorig2.originalPoint3D;
                    TriangulationPoint v3 = vorig3.originalPoint3D;

                    var vA = new Vector3d(v2 - v1);
                    var vB = new Vector3d(v3 - v1);

                    // Triangles for which RelativeCross returns true on the two 3D edge vectors
                    // are counted in illegal and skipped.
                    if (Vector3d.RelativeCross(vA, vB))
                    {
                        illegal++;
                        continue;
                    }


                    /*create Triangle parent class*/
                    Triangle newTri = new Triangle(v1, v2, v3);

                    triangulationPoint2D markOne;
                    triangulationPoint2D markTwo;

                    // The first and last of the three vertices in sort order span a vertical
                    // reference plane: both placed at their XY position with Z 0, plus the first
                    // one raised to Z 1.
                    GetOuterPoints(vorig1, vorig2, vorig3, out markOne, out markTwo);

                    Vector3d norm = newTri.NormalVector.Normalize();
                    // Any exception while building the plane or adding the triangle leaves that
                    // triangle out, with no further notice.
                    try
                    {
                        Plane testPlane = new Plane(new Point(markOne.originalPoint3D.X, markOne.originalPoint3D.Y, 0), new Point(markTwo.originalPoint3D.X, markTwo.originalPoint3D.Y, 0.0), new Point(markOne.originalPoint3D.X, markOne.originalPoint3D.Y, 1));
                        Vector3d normTest = testPlane.NormalVector.Normalize();

                        // A normal more than 90 degrees from the plane's normal is flipped by
                        // swapping vertices, so every added wall triangle faces the same side of
                        // its reference plane.
                        if (Vector3d.Angle(norm, normTest) > (Math.PI / 2.0))
                        {

                            newTri.InvertNormalVectorByVertexSwitching();

                        }

                        /*add corrected triangle*/
                        volumeGroup.AddTriangle(newTri);
                    }
                    catch
                    {

                    }
                }
            }

            /// <summary>
            /// Sorts the three vertices with triangulationPoint2D's own ordering and returns the
            /// lowest and the highest.
            /// </summary>
            public void GetOuterPoints(triangulationPoint2D v1, triangulationPoint2D v2, triangulationPoint2D v3, out triangulationPoint2D outva, out triangulationPoint2D outve)
            {
                List<triangulationPoint2D> sortlist = new List<triangulationPoint2D>();

                sortlist.Add(v1); sortlist.Add(v2); sortlist.Add(v3);

                sortlist.Sort();

                outva = sortlist.First();
                outve = sortlist.Last();

            }
        }



        /// <summary>
        /// small variation of original one for holding 2d wise points
        /// </summary>
        private class LocalTriangulationTool
        {
            /// <summary>
            /// Holds the constraint edges, the distinct points and the resulting triangles of one
            /// wall; PerformTriangulation replaces listOfTriangles.
            /// </summary>
            public List<Edge> listOfEdges = new List<Edge>();
            public PointSet listOfPoints = new PointSet();
            public List<Triangle> listOfTriangles = new List<Triangle>();
            /// <summary>
            /// Set only when PerformTriangulation catches an exception, and read by
            /// PerformWithTriangulations to abort.
            /// </summary>
            public bool TriangulationFailed = false;

            /*Target*/
            private GeoObjectPolyline outLine = new GeoObjectPolyline();

            public LocalTriangulationTool() { }

            /// <summary>
            /// Appends a strip outline, reversing the given polyline in place first when asked.
            /// </summary>
            public void AddOutlinePart(GeoObjectPolyline polyline, bool reverse)
            {
                if (reverse)
                {
                    polyline.Reverse();
                }

                this.outLine.AddPolyline(polyline);
            }

            /// <summary>
            /// Skips a point the set already contains, so an end point shared by two edges is
            /// stored once.
            /// </summary>
            public void AddPoint(triangulationPoint2D point)
            {
                if (!this.listOfPoints.Contains(point))
                {
                    this.listOfPoints.Add((Point)point);
                }
            }

            /// <summary>
            /// Both points are added even when the edge is dropped for a length of 1e-8 or less, so
            /// they still take part in the triangulation.
            /// </summary>
            public void AddEdge(triangulationPoint2D pa, triangulationPoint2D pe)
            {
                this.AddPoint(pa);
                this.AddPoint(pe);
                Edge edge = new Edge(pa, pe);

                if (edge.Length > 0.00000001)
                {
                    listOfEdges.Add(edge);
                }
            }

            /// <summary>
            /// Runs constrained Delaunay on the collected points and edges, then keeps only
            /// triangles whose centre lies inside the outline. Any exception clears the triangles
            /// and sets TriangulationFailed instead of propagating.
            /// </summary>
            public void PerformTriangulation()
            {

                try
                {

                    // These are global library settings, so they also change every other valtenia
                    // calculation that runs afterwards.
                    valtenia.VectorGeometry.Global.AbsoluteEpsilon = 0.00000001;
                    valtenia.VectorGeometry.Global.RelativeEpsilon = 0.00000001;

                    valtenia.VectorGeometry.Global.MaxRandom = 1.0;

                    valtenia.VectorGeometry.Global.SuspendEpsilon(0.0, 0.0);


                    // Sorting comes before RemoveMultiplePoints2d, and the count from before is
                    // kept to tell whether any points were removed.
                    this.listOfPoints.Sort();
                    int cntone = this.listOfPoints.Count;
                    this.listOfPoints.RemoveMultiplePoints2d();

                    // When points were removed, a modal message box blocks until it is closed, and
                    // the triangulation then continues with the reduced set.
                    if (this.listOfPoints.Count != cntone)
                    {

                        System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show("==WARNING== EINEN MOMENT BITTE == WARNING ==\n" + "EIN ECHTZEITEREIGNIS VERHINDERT KORREKTE BERECHNUNG DES ERGEBNISSES. \n" +
                            "DIE ANZAHL DER PUNKTE WURDE DIE AUSFÜHRBARKEIT EINGESCHRÄNKT.\n" +
                            "WIR ENTSCHULDIGEN UNS FÜR DIE VORÜBERGEHENDE BEMERKUNG DER ABERRATION.\n" +
                            "HOCHKOMPLEXE BERECHNUNG (ASCHE ZU ASCHE - ZU STAUB)\n" +
                            "ABGLEICH MIT STATISTISCHER WAHRSCHEINLICHKEIT - IST KLAR\n " +
                            "JEDWEDER ANDERER ANSATZ, KOMPLEX EINGEFÜHRT\n " +
                            "WÄRE STATISTISCH IMMER SILBIG.\n" +
                            "DAS PROBLEM BEKANNT, AN OPEN SOURCE PROGRAMMIERER MELDEN\n" +
                            "AUSBRUCH - NOTFALLMELDUNG AN OFFICIAL AUFRUF\n" +
                            "A LIFT THE EPSILON CONDITIONS...");
                    }


                    ConstraintDelaunayTriangulation2d triangulationTool = new ConstraintDelaunayTriangulation2d();
                    triangulationTool.TriangulationPoints = this.listOfPoints;
                    triangulationTool.Constraints = listOfEdges;
                    triangulationTool.Triangulate(true);
                    this.listOfTriangles = triangulationTool.GetTriangles();


                    GeoToolInside tool = new GeoToolInside();
                    bool valid = tool.SetLine(this.outLine);

                    // Iterates backward so RemoveAt does not shift triangles that are still to be
                    // checked. A triangle stays only when its centre passes CheckPointInside
                    // against the combined outline.
                    for (int i = this.listOfTriangles.Count - 1; i >= 0; i -= 1)
                    {
                        Triangle tri = this.listOfTriangles[i];

                        if (!tool.CheckPointInside((InterfacePointBase)tri.Center))
                        {
                            this.listOfTriangles.RemoveAt(i);
                        }
                    }
                }
                catch
                {
                    this.listOfTriangles.Clear();
                    this.TriangulationFailed = true;
                }
            }
        }

        /// <summary>
        /// The volume built by the last PerformWithTriangulations call, set even when that call
        /// returned false.
        /// </summary>
        public VolumeObject3D ResultVolume;

        /*hull pairs found*/
        List<partCorrespondingHulls> correspondingHulls = new List<partCorrespondingHulls>();
    }
}

/*
 * Computes where a straight plan (X/Y) line meets a 3D triangle and the heights of those points,
 * and also offers a plan point-in-triangle test and a plane-height lookup. Both cut methods copy
 * the triangle's vertices into shared static points and intersect the cut line with each of the
 * three edges through one shared intersection tool. They then add the line's own endpoints when
 * these lie strictly inside the triangle or within tol of a vertex. Candidates collect in a static
 * buffer whose count is reset at the start of each call. They are then appended to the caller's
 * list, which SortPointlistOnLine orders along the line and clears of near-duplicates.
 */
using valtenia;
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using solvino.evmeTro;
using System.Collections.Generic;

namespace zalroRia

{
    public static class TriangleCalculationTool
    {
        /// <summary>
        /// Minimal 2D vector used only by the barycentric point-in-triangle test; callers drop Z
        /// before building it.
        /// </summary>
        private class VectorR2
        {
            public double x1;
            public double x2;
            public VectorR2(double px1, double px2)
            {
                this.x1 = px1;
                this.x2 = px2;
            }

            public VectorR2 sub(VectorR2 other)
            {
                return new VectorR2(this.x1 - other.x1, this.x2 - other.x2);
            }

            public double dot(VectorR2 other)
            {
                return this.x1 * other.x1 + this.x2 * other.x2;
            }
            /// <summary>
            /// With zero tolerance every comparison is strict, so a point exactly on an edge or a
            /// vertex counts as outside.
            /// </summary>
            public static bool isInTriangle(VectorR2 a, VectorR2 b, VectorR2 c, VectorR2 p)
            {
                return isInTriangle(a, b, c, p, 0.0);
            }
            /// <summary>
            /// Writes p - a as u*(c - a) + v*(b - a) by solving the 2x2 normal equations built from
            /// dot products, and accepts p when u &gt; -tol, v &gt; -tol and u + v &lt; 1 + tol.
            /// Example with a=(0,0), b=(1,0), c=(0,1) and p=(0.25,0.25): dot00=1, dot01=0,
            /// dot02=0.25, dot11=1, dot12=0.25, so invDenom=1, u=0.25, v=0.25 and u+v=0.5, giving
            /// true.
            /// </summary>
            public static bool isInTriangle(VectorR2 a, VectorR2 b, VectorR2 c, VectorR2 p, double tol)
            {
                VectorR2 v0 = c.sub(a);
                VectorR2 v1 = b.sub(a);
                VectorR2 v2 = p.sub(a);
                double dot00 = v0.dot(v0);
                double dot01 = v0.dot(v1);
                double dot02 = v0.dot(v2);
                double dot11 = v1.dot(v1);
                double dot12 = v1.dot(v2);
                // invDenom is the Gram determinant, and u and v are divided by it. It is exactly
                // zero when the three corners are collinear; u and v then become NaN or infinite,
                // and every such combination makes the return expression false.
                double invDenom = dot00 * dot11 - dot01 * dot01;
                double u = (dot11 * dot02 - dot01 * dot12) / invDenom;
                double v = (dot00 * dot12 - dot01 * dot02) / invDenom;
                return (u > -tol) && (v > -tol) && (u + v < 1 + tol);
            }
        }

        /// <summary>
        /// Working copies of the current triangle's vertices, filled by GetTrianglePoints and read
        /// by the edge tests and vertex checks of both cut methods.
        /// </summary>
        static GeoPoint3D GlobalP1 = new GeoPoint3D();
        static GeoPoint3D GlobalP2 = new GeoPoint3D();
        static GeoPoint3D GlobalP3 = new GeoPoint3D();
        static GeoLine GlobalTestline = new GeoLine();
        static GeoToolIntersection GlobalCuttool = new GeoToolIntersection();
        /// <summary>
        /// Scratch buffer created by CheckGlobalCutpoints, with GlobalCutpointCount as the number
        /// of valid slots. One call adds at most seven points (three edge crossings, two inside
        /// endpoints, two vertex-near endpoints), so eight slots suffice.
        /// </summary>
        static GeoPoint3D[] GlobalCutpoints = null;
        static int GlobalCutpointCount = 0;
        /// <summary>
        /// Must run before any slot of GlobalCutpoints is written; the array and its point objects
        /// are allocated once and reused by every later call.
        /// </summary>
        static void CheckGlobalCutpoints() {
            if (GlobalCutpoints == null) {
                GlobalCutpoints = new GeoPoint3D[8];
                GlobalCutpoints[0] = new GeoPoint3D();
                GlobalCutpoints[1] = new GeoPoint3D();
                GlobalCutpoints[2] = new GeoPoint3D();
                GlobalCutpoints[3] = new GeoPoint3D();
                GlobalCutpoints[4] = new GeoPoint3D();
                GlobalCutpoints[5] = new GeoPoint3D();
                GlobalCutpoints[6] = new GeoPoint3D();
                GlobalCutpoints[7] = new GeoPoint3D();
            }

        }
        public static bool CutTriangleBordersOn2DLine(InterfacePointBase cutpa, InterfacePointBase cutpe, Triangle cuttriangle, ref List<GeoPoint3D> resultlist)
        {
            double tol = 0.00001;
            return CutTriangleBordersOn2DLine(cutpa, cutpe, cuttriangle, tol, ref resultlist);
        }
        /// <summary>
        /// Appends the found points to resultlist and returns true when at least one was found; on
        /// false resultlist is untouched. Entries already in resultlist are sorted and deduplicated
        /// together with the new ones.
        /// </summary>
        public static bool CutTriangleBordersOn2DLine(InterfacePointBase cutpa, InterfacePointBase cutpe, Triangle cuttriangle, double tol, ref List<GeoPoint3D> resultlist)
        {
            bool result = false;
            // Endpoints closer than 0.000001 give no usable direction, so the call ends before any
            // shared state is touched.
            if (GeoTool.Get().PointDistance(cutpa, cutpe) < 0.000001) return false;
            GlobalCutpointCount = 0;
            GlobalCuttool.UseStandardTolerance = false;

            CheckGlobalCutpoints();
            GeoLine cutline = new GeoLine();
            cutline.SetCoord(cutpa.X, cutpa.Y, cutpe.X, cutpe.Y);
            GetTrianglePoints(cuttriangle);
            GlobalTestline.SetPoints(GlobalP1, GlobalP2);
            GlobalCuttool.SetData(cutline, GlobalTestline);
            // Edge P1-P2; the crossing's Z comes from GeoTool.CalculateZCoord using this edge's
            // two end vertices.
            if (GlobalCuttool.Perform())
            {
                GlobalCutpoints[GlobalCutpointCount].X = GlobalCuttool.GetFirst().X;
                GlobalCutpoints[GlobalCutpointCount].Y = GlobalCuttool.GetFirst().Y;
                GlobalCutpoints[GlobalCutpointCount].Z = GeoTool.CalculateZCoord(GlobalP1, GlobalP2, GlobalCuttool.GetFirst());
                GlobalCutpointCount++;
            }
            // Same test on P2-P3, then P3-P1. A line through a vertex crosses two edges there and
            // yields two equal points, which the duplicate filter in SortPointlistOnLine later
            // merges.
            GlobalTestline.SetPoints(GlobalP2, GlobalP3);
            GlobalCuttool.SetData(cutline, GlobalTestline);
            if (GlobalCuttool.Perform())
            {
                GlobalCutpoints[GlobalCutpointCount].X = GlobalCuttool.GetFirst().X;
                GlobalCutpoints[GlobalCutpointCount].Y = GlobalCuttool.GetFirst().Y;
                GlobalCutpoints[GlobalCutpointCount].Z = GeoTool.CalculateZCoord(GlobalP2, GlobalP3, GlobalCuttool.GetFirst());
                GlobalCutpointCount++;
            }
            GlobalTestline.SetPoints(GlobalP3, GlobalP1);
            GlobalCuttool.SetData(cutline, GlobalTestline);
            if (GlobalCuttool.Perform())
            {
                GlobalCutpoints[GlobalCutpointCount].X = GlobalCuttool.GetFirst().X;
                GlobalCutpoints[GlobalCutpointCount].Y = GlobalCuttool.GetFirst().Y;
                GlobalCutpoints[GlobalCutpointCount].Z = GeoTool.CalculateZCoord(GlobalP3, GlobalP1, GlobalCuttool.GetFirst());
                GlobalCutpointCount++;
            }
            // An endpoint strictly inside gets its height from the triangle's plane. With
            // tolerance 0.0 a boundary point is rejected here and is left to the edge and vertex
            // tests.
            if (TriangleCalculationTool.CheckInside(cuttriangle, cutpa, 0.0))
            {
                GlobalCutpoints[GlobalCutpointCount].X = cutpa.X;
                GlobalCutpoints[GlobalCutpointCount].Y = cutpa.Y;
                double cpz;
                CutPointOnTriangle(cuttriangle, cutpa, out cpz);
                GlobalCutpoints[GlobalCutpointCount].Z = cpz;
                GlobalCutpointCount++;
            }
            if (TriangleCalculationTool.CheckInside(cuttriangle, cutpe, 0.0))
            {
                GlobalCutpoints[GlobalCutpointCount].X = cutpe.X;
                GlobalCutpoints[GlobalCutpointCount].Y = cutpe.Y;
                double cpz;
                CutPointOnTriangle(cuttriangle, cutpe, out cpz);
                GlobalCutpoints[GlobalCutpointCount].Z = cpz;
                GlobalCutpointCount++;
            }
            // Endpoints within tol of a vertex are added as well, because the strict inside test
            // rejects vertices. An endpoint that passes both tests is added twice with identical
            // coordinates, and the duplicate filter removes the second copy.
            GeoTool geotool = GeoTool.Get();
            if (geotool.PointDistance(cutpa, GlobalP1) < tol ||
                geotool.PointDistance(cutpa, GlobalP2) < tol ||
                geotool.PointDistance(cutpa, GlobalP3) < tol)
            {
                GlobalCutpoints[GlobalCutpointCount].X = cutpa.X;
                GlobalCutpoints[GlobalCutpointCount].Y = cutpa.Y;
                double cpz;
                CutPointOnTriangle(cuttriangle, cutpa, out cpz);
                GlobalCutpoints[GlobalCutpointCount].Z = cpz;
                GlobalCutpointCount++;
            }
            if (geotool.PointDistance(cutpe, GlobalP1) < tol ||
                geotool.PointDistance(cutpe, GlobalP2) < tol ||
                geotool.PointDistance(cutpe, GlobalP3) < tol)
            {
                GlobalCutpoints[GlobalCutpointCount].X = cutpe.X;
                GlobalCutpoints[GlobalCutpointCount].Y = cutpe.Y;
                double cpz;
                CutPointOnTriangle(cuttriangle, cutpe, out cpz);
                GlobalCutpoints[GlobalCutpointCount].Z = cpz;
                GlobalCutpointCount++;
            }


            // Each buffered point goes through createCopy before it is added, and the buffer slots
            // are overwritten by the next call.
            if (GlobalCutpointCount > 0)
            {
                for (int i = 0; i < GlobalCutpointCount; i++)
                {
                    GeoPoint3D addpoint = GlobalCutpoints[i].createCopy();
                    resultlist.Add(addpoint);
                }
                SortPointlistOnLine(cutline, resultlist);
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Same procedure as CutTriangleBordersOn2DLine, except that ChangeLength(tol, tol) is
        /// applied to the cut line before the edge tests. The changed line is also the one passed
        /// to the sort, and tol also drives the vertex-proximity checks.
        /// </summary>
        public static bool SimpleCutTriangleBordersOn2DLine(InterfacePointBase cutpa, InterfacePointBase cutpe, Triangle cuttriangle, double tol, ref List<GeoPoint3D> resultlist)
        {
            bool result = false;
            if (GeoTool.Get().PointDistance(cutpa, cutpe) < 0.000001) return false;
            GlobalCutpointCount = 0;
            GlobalCuttool.UseStandardTolerance = false;

            CheckGlobalCutpoints();
            GeoLine cutline = new GeoLine();
            cutline.SetCoord(cutpa.X, cutpa.Y, cutpe.X, cutpe.Y);
            cutline.ChangeLength(tol, tol);
            GetTrianglePoints(cuttriangle);
            GlobalTestline.SetPoints(GlobalP1, GlobalP2);
            GlobalCuttool.SetData(cutline, GlobalTestline);
            if (GlobalCuttool.Perform())
            {
                GlobalCutpoints[GlobalCutpointCount].X = GlobalCuttool.GetFirst().X;
                GlobalCutpoints[GlobalCutpointCount].Y = GlobalCuttool.GetFirst().Y;
                GlobalCutpoints[GlobalCutpointCount].Z = GeoTool.CalculateZCoord(GlobalP1, GlobalP2, GlobalCuttool.GetFirst());
                GlobalCutpointCount++;
            }
            GlobalTestline.SetPoints(GlobalP2, GlobalP3);
            GlobalCuttool.SetData(cutline, GlobalTestline);
            if (GlobalCuttool.Perform())
            {
                GlobalCutpoints[GlobalCutpointCount].X = GlobalCuttool.GetFirst().X;
                GlobalCutpoints[GlobalCutpointCount].Y = GlobalCuttool.GetFirst().Y;
                GlobalCutpoints[GlobalCutpointCount].Z = GeoTool.CalculateZCoord(GlobalP2, GlobalP3, GlobalCuttool.GetFirst());
                GlobalCutpointCount++;
            }
            GlobalTestline.SetPoints(GlobalP3, GlobalP1);
            GlobalCuttool.SetData(cutline, GlobalTestline);
            if (GlobalCuttool.Perform())
            {
                GlobalCutpoints[GlobalCutpointCount].X = GlobalCuttool.GetFirst().X;
                GlobalCutpoints[GlobalCutpointCount].Y = GlobalCuttool.GetFirst().Y;
                GlobalCutpoints[GlobalCutpointCount].Z = GeoTool.CalculateZCoord(GlobalP3, GlobalP1, GlobalCuttool.GetFirst());
                GlobalCutpointCount++;
            }
            if (TriangleCalculationTool.CheckInside(cuttriangle, cutpa, 0.0))
            {
                GlobalCutpoints[GlobalCutpointCount].X = cutpa.X;
                GlobalCutpoints[GlobalCutpointCount].Y = cutpa.Y;
                double cpz;
                CutPointOnTriangle(cuttriangle, cutpa, out cpz);
                GlobalCutpoints[GlobalCutpointCount].Z = cpz;
                GlobalCutpointCount++;
            }
            if (TriangleCalculationTool.CheckInside(cuttriangle, cutpe, 0.0))
            {
                GlobalCutpoints[GlobalCutpointCount].X = cutpe.X;
                GlobalCutpoints[GlobalCutpointCount].Y = cutpe.Y;
                double cpz;
                CutPointOnTriangle(cuttriangle, cutpe, out cpz);
                GlobalCutpoints[GlobalCutpointCount].Z = cpz;
                GlobalCutpointCount++;
            }
            GeoTool geotool = GeoTool.Get();
            if (geotool.PointDistance(cutpa, GlobalP1) < tol ||
                geotool.PointDistance(cutpa, GlobalP2) < tol ||
                geotool.PointDistance(cutpa, GlobalP3) < tol)
            {
                GlobalCutpoints[GlobalCutpointCount].X = cutpa.X;
                GlobalCutpoints[GlobalCutpointCount].Y = cutpa.Y;
                double cpz;
                CutPointOnTriangle(cuttriangle, cutpa, out cpz);
                GlobalCutpoints[GlobalCutpointCount].Z = cpz;
                GlobalCutpointCount++;
            }
            if (geotool.PointDistance(cutpe, GlobalP1) < tol ||
                geotool.PointDistance(cutpe, GlobalP2) < tol ||
                geotool.PointDistance(cutpe, GlobalP3) < tol)
            {
                GlobalCutpoints[GlobalCutpointCount].X = cutpe.X;
                GlobalCutpoints[GlobalCutpointCount].Y = cutpe.Y;
                double cpz;
                CutPointOnTriangle(cuttriangle, cutpe, out cpz);
                GlobalCutpoints[GlobalCutpointCount].Z = cpz;
                GlobalCutpointCount++;
            }


            if (GlobalCutpointCount > 0)
            {
                for (int i = 0; i < GlobalCutpointCount; i++)
                {
                    GeoPoint3D addpoint = GlobalCutpoints[i].createCopy();
                    resultlist.Add(addpoint);
                }
                SortPointlistOnLine(cutline, resultlist);
                result = true;
            }
            return result;
        }

        public static bool CheckInside(Triangle checktri, InterfacePointBase checkpoint)
        {
            return CheckInside(checktri, checkpoint, 0.0);
        }

        /// <summary>
        /// Only X and Y of the point and of the vertices are used, so this is a plan-view test. In
        /// the call below u weights Vertex3 and v weights Vertex2.
        /// </summary>
        public static bool CheckInside(Triangle checktri, InterfacePointBase checkpoint, double tol)
        {
            VectorR2 v1 = new VectorR2(checkpoint.X, checkpoint.Y);
            VectorR2 _v2 = new VectorR2(checktri.Vertex1.X, checktri.Vertex1.Y);
            VectorR2 _v3 = new VectorR2(checktri.Vertex2.X, checktri.Vertex2.Y);
            VectorR2 _v4 = new VectorR2(checktri.Vertex3.X, checktri.Vertex3.Y);
            return VectorR2.isInTriangle(_v2, _v3, _v4, v1, tol);
        }
        /// <summary>
        /// Writes into the existing GlobalP objects instead of allocating new ones; their values
        /// hold until the next call of either cut method.
        /// </summary>
        private static void GetTrianglePoints(Triangle triangle)
        {
            GlobalP1.X = triangle.Vertex1.X;
            GlobalP1.Y = triangle.Vertex1.Y;
            GlobalP1.Z = triangle.Vertex1.Z;
            GlobalP2.X = triangle.Vertex2.X;
            GlobalP2.Y = triangle.Vertex2.Y;
            GlobalP2.Z = triangle.Vertex2.Z;
            GlobalP3.X = triangle.Vertex3.X;
            GlobalP3.Y = triangle.Vertex3.Y;
            GlobalP3.Z = triangle.Vertex3.Z;
        }
        /// <summary>
        /// Berechnet den Z-Wert eines Punktes auf einem Dreieck, wenn
        /// die X- und Y-Komponenten gegeben sind. 
        /// Genauer:
        /// Diese Methode berechnet die Gleichung der Ebene, die von dem
        /// Dreieck 'cuttri' aufgespannt wird.
        /// Wenn X und Y des Punktes 'cutpoint' gegeben sind,
        /// dann wird der Z-Wert, auf der errechneten Gleichung berechnet,
        /// geliefert.
        /// </summary>
        /// <param name="cuttri">Dreieck für die Projektion</param>
        /// <param name="cutpoint">Punkt, an dem das Dreieck 'angebohrt wird'</param>
        /// <param name="ZCOORD">Ergebnisparameter</param>
        public static void CutPointOnTriangle(Triangle cuttri, InterfacePointBase cutpoint, out double ZCOORD)
        {
            double x1 = cuttri.Vertex1.X;
            double y1 = cuttri.Vertex1.Y;
            double z1 = cuttri.Vertex1.Z;
            double x2 = cuttri.Vertex2.X;
            double y2 = cuttri.Vertex2.Y;
            double z2 = cuttri.Vertex2.Z;
            double x3 = cuttri.Vertex3.X;
            double y3 = cuttri.Vertex3.Y;
            double z3 = cuttri.Vertex3.Z;
            // (A, B, C) is the cross product (V2 - V1) x (V3 - V1), the plane normal, and D puts
            // the plane through Vertex1. C is twice the signed plan area, so a triangle that is
            // vertical or degenerate in plan gives C = 0 and an infinite or NaN height. The point
            // is not checked against the triangle. Example: V1=(0,0,0), V2=(1,0,0), V3=(0,1,1)
            // give A=0, B=-1, C=1, D=0, so (0.5, 0.5) gets Z = -(0 - 0.5 + 0)/1 = 0.5.
            double A = (y2 - y1) * (z3 - z1) - (y3 - y1) * (z2 - z1);
            double B = -(x2 - x1) * (z3 - z1) + (x3 - x1) * (z2 - z1);
            double C = (x2 - x1) * (y3 - y1) - (x3 - x1) * (y2 - y1);
            double D = -(A * x1 + B * y1 + C * z1);
            ZCOORD = -(A * cutpoint.X + B * cutpoint.Y + D) / C;
        }

        /// <summary>
        /// Sortiert eine Punktliste nach ihrer Entfernung zu einem Startpunkt einer auf die Länge 100000
        /// erweiterten Linie. Dadurch enstehen hinreichend große Dreiecke bei der Triangulation
        /// von beliebigen Linien (Modul A_Cut3D, CutSurfaceElementsWith2DRectLine()).
        /// </summary>
        /// <param name="pointlist">Punktliste, die sortiert wird</param>
        private static void SortPointlistOnLine(GeoLine originalsortline, List<GeoPoint3D> pointlist)
        {
            GeoPoint meeppoint = new GeoPoint();
            double dist1;
            double dist2;
            // A separate line is built so that ChangeLength(100000, 100000) leaves
            // originalsortline alone. Its moved start point lies well before the candidate points,
            // so the unsigned distance from it to each point's foot on the line serves as a
            // position along the line.
            GeoLine sortline = new GeoLine(originalsortline.SP, originalsortline.EP);
            sortline.ChangeLength(100000.0, 100000.0);
            GeoPoint cpoint = sortline.GetStartpoint();
            // Exchange sort: for each position i, every later entry j is compared by the distance
            // from cpoint to its foot on sortline, and Swap3D is called when entry i lies farther.
            // The out distance from GetNearestPoint is overwritten by that measure.
            for (int i = 0; i < pointlist.Count; i++)
            {
                for (int j = i + 1; j < pointlist.Count; j++)
                {
                    GeoTool.MeetPointDef hexeffinminus1 = sortline.GetNearestPoint(pointlist[i], ref meeppoint, out dist1);
                    dist1 = GeoTool.Get().PointDistance(cpoint, meeppoint);
                    GeoTool.MeetPointDef hexeffinminus2 = sortline.GetNearestPoint(pointlist[j], ref meeppoint, out dist2);
                    dist2 = GeoTool.Get().PointDistance(cpoint, meeppoint);

                    if (dist1 > dist2)
                    {
                        pointlist[i].Swap3D(pointlist[j]);
                    }
                }
            }
            // Runs backwards so RemoveAt never shifts entries not yet visited. A point within
            // 0.00001 of its predecessor is dropped; for neighbours 0.000003 apart the later one
            // goes and the earlier stays.
            for (int i = pointlist.Count - 1; i > 0; i--)
            {
                if (GeoTool.Get().PointDistance(pointlist[i], pointlist[i - 1]) < 0.00001)
                {
                    pointlist.RemoveAt(i);
                }
            }
        }
    }
}

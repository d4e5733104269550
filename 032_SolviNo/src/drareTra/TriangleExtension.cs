using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using solvino.drareTra;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.garvotor_customComparer;
using fennoNor.telnezo.Octree;
using fennoNor.telnezo.Octree.Base;
using fennoNor.telnezo.Octree.Data;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace drareTra
{
    public static class TriangleExtension
    {
        #region variables

        private static GeoPoint3D p1 = new GeoPoint3D();
        private static GeoPoint3D p2 = new GeoPoint3D();
        private static GeoPoint3D p3 = new GeoPoint3D();

        #endregion

        /// <summary>
        /// erstellt einen 2. tiefen Kopie des angefragten Dreiecks aber als TriangulatioPoints-Param
        /// </summary>
        /// <param name="tri"></param>
        /// <returns></returns>
        public static Triangle DeepCloneGARVOTOR(this Triangle tri, Boolean checkDegenerate = true)
        {
            //take the vertex values and writ it into a new ones as triangulation point
            TriangulationPoint P1 = new TriangulationPoint(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
            TriangulationPoint P2 = new TriangulationPoint(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
            TriangulationPoint P3 = new TriangulationPoint(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
            //now take the triangulation points into the new triangle
            return new Triangle(P1, P2, P3, checkDegenerate);
        }

        public static Boolean IsEqual2D(this Point left, Point right)
        {
            if (ReferenceEquals(left, right))
                return true;
            if (left is null || right is null)
                return false;

            //check x
            if (!Global.AlmostEquals(left.X, right.X))
                return false;

            //check y
            if (!Global.AlmostEquals(left.Y, right.Y))
                return false;

            return true;
        }

        public static void GetGeoExtents(this Triangle tri, GeoExtents ext)
        {
            _ = ext.ExtendByPoint(tri.Vertex1);
            _ = ext.ExtendByPoint(tri.Vertex2);
            _ = ext.ExtendByPoint(tri.Vertex3);
        }

        public static void GetGeoExtents3D(this Triangle tri, GeoExtents3D ext)
        {
            _ = ext.ExtendByPoint(tri.Vertex1);
            _ = ext.ExtendByPoint(tri.Vertex2);
            _ = ext.ExtendByPoint(tri.Vertex3);
        }

        public static double CalculateVolume(this Triangle tri)
        {
            double Area = CalculateArea2D(tri);
            return tri.CalculateVolume(Area);
        }

        /// <summary>
        /// basisebene auf niedrigste Z-Koordinate des gesamten Triangulationsmodells flachdrücken 
        /// </summary>
        /// <param name="tri"></param>
        /// <param name="minz"></param>
        /// <returns></returns>
        public static double CalculateVolumeMinZ(this Triangle tri, double minz)
        {
            double Area = CalculateArea2D(tri);
            return tri.CalculateVolume(Area, minz);
        }

        public static double CalculateVolume(this Triangle tri, double area)
        {
            // Prism volume from the projected area times the mean vertex height above Z=0.
            // Example: area 2 with Z values 1, 2, 3 gives 2*2 = 4.
            return area * ((tri.Vertex1.Z + tri.Vertex2.Z + tri.Vertex3.Z) / 3);
        }

        public static double CalculateVolume(this Triangle tri, double area, double minz)
        {
            // Same prism, but measured from minz instead of zero. minz should be at or below every
            // vertex, otherwise parts count as negative volume.
            return area * (((tri.Vertex1.Z - minz) + (tri.Vertex2.Z - minz) + (tri.Vertex3.Z - minz)) / 3);
        }


        /// <summary>
        /// Dreiecksfläche im 3D
        /// </summary>
        /// <param name="tri"></param>
        /// <returns></returns>
        public static Double CalculateArea3D(this Triangle tri)
        {
            // Degenerate triangles can produce NaN or infinite area. Both are mapped to zero so
            // that sums over meshes stay finite.
            var area = tri.Area;
            if (double.IsNaN(area))
            {
                area = 0.0;
            }
            else if (double.IsInfinity(area))
            {
                area = 0.0;
            }
            return area;
        }

        /// <summary>
        /// Dreiecksfläche im 2D
        /// </summary>
        /// <param name="tri"></param>
        /// <returns></returns>
        public static Double CalculateArea2D(this Triangle tri)
        {
            try
            {
                double x1 = 0f, y1 = 0f, x2 = 0f, y2 = 0f, Area = 0f;
                for (Int32 i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        x1 = tri.Vertex1.X;
                        y1 = tri.Vertex1.Y;
                        x2 = tri.Vertex2.X;
                        y2 = tri.Vertex2.Y;
                    }
                    else if (i == 1)
                    {
                        x1 = tri.Vertex2.X;
                        y1 = tri.Vertex2.Y;
                        x2 = tri.Vertex3.X;
                        y2 = tri.Vertex3.Y;
                    }
                    else if (i == 2)
                    {
                        x1 = tri.Vertex3.X;
                        y1 = tri.Vertex3.Y;
                        x2 = tri.Vertex1.X;
                        y2 = tri.Vertex1.Y;
                    }
                    // Shoelace sum over the three edges, using only X and Y, so Z has no effect.
                    // Example: (0,0), (2,0), (0,2) gives |-4/2| = 2. The absolute value makes the
                    // result independent of winding.
                    Area += (x1 - x2) * (y1 + y2);
                }
                return Math.Abs(Area / 2.0);
          }
            catch { }
            return 0;
        }

        /// <summary>
        /// calculates the total area of all given triangles in 2D space
        /// </summary>
        /// <param name="triangles">list of triangles</param>
        /// <returns>2D area of all triangles in square units</returns>
        public static Double CalculateArea2D(this IEnumerable<Triangle> triangles)
        {
            return triangles.Sum(t => t.CalculateArea2D());
        }

        public static Double CalculateArea3D(this IEnumerable<Triangle> triangles)
        {
            return triangles.Sum(t => t.CalculateArea3D());
        }

        /// <summary>
        /// tauscht V2 mit V3 aus. Ebenfalls wird NV entsprechen invertiert
        /// -> notwendige Ausrichtung 
        /// </summary>
        /// <param name="tri"></param>
        public static void InvertNormalVectorByVertexSwitching(this Triangle tri)
        {
            Point p1 = tri.Vertex1;
            Point p2 = tri.Vertex2;
            Point p3 = tri.Vertex3;
            // Swapping the second and third vertices reverses the winding, which flips the normal.
            // The first vertex stays in place.
            tri.SetVertices(p1, p3, p2);
        }

        /// <summary>
        /// Dreieck wird nach oben nach Z ausgerichtet
        /// wird bei Prismen verwendet
        /// </summary>
        /// <param name="tri"></param>
        public static void SetNormalVectorUpside(this Triangle tri)
        {
            if (tri.NormalVector.Z < 0)
            {
                InvertNormalVectorByVertexSwitching(tri);
            }
        }

        /// <summary>
        /// Dreieck wird nach unten nach Z ausgerichtet
        /// </summary>
        /// <param name="tri"></param>
        public static void SetNormalVectorDownside(this Triangle tri)
        {
            if (tri.NormalVector.Z > 0)
            {
                InvertNormalVectorByVertexSwitching(tri);
            }
        }

        /// <summary>
        /// untersucht ob der übergebene Punkt im 2D-Dreieck liegt - byRef param
        /// </summary>
        /// <param name="checktri"></param>
        /// <param name="checkpoint"></param>
        /// <returns></returns>
        public static Boolean CheckPointInside2D(this Triangle checktri, InterfacePointBase checkpoint)
        {
            return checktri.CheckPointInside2D(checkpoint, 0d);
        }

        /// <summary>
        /// untersucht ob der übergebene Punkt im 2D-Dreieck liegt - byRef param
        /// </summary>
        /// <param name="checktri"></param>
        /// <param name="checkpoint"></param>
        /// <returns></returns>
        public static Boolean CheckPointInside2D(this Triangle checktri, InterfacePointBase checkpoint, double tol)
        {
            try
            {
                Point point = new Point(checkpoint.X, checkpoint.Y, 0d);
                // The tol argument is never used. Inclusion is decided only by the exact
                // predicate, with boundary points counting as inside. Any exception is swallowed
                // and reported as outside.
                double d = valtenia.ComputationalGeometry.Predicate.InTriangle2dArbitraryExact(checktri.Vertex1, checktri.Vertex2, checktri.Vertex3, point);
                if (d >= 0) return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// untersucht ob der übergebene Punkt im 2D-Dreieck liegt
        /// </summary>
        /// <param name="checktri"></param>
        /// <returns></returns>
        public static Boolean CheckCoordInside2D(this Triangle checktri, double xc, double yc)
        {
            return checktri.CheckCoordInside2D(xc, yc, 0d);
        }

        /// <summary>
        /// untersucht ob der übergebene Punkt im 2D-Dreieck liegt
        /// </summary>
        /// <param name="checktri"></param>
        /// <returns></returns>
        public static Boolean CheckCoordInside2D(this Triangle checktri, double xc, double yc, double tol)
        {
            Point point = new Point(xc, yc, 0d);
            double d = valtenia.ComputationalGeometry.Predicate.InTriangle2dArbitraryExact(checktri.Vertex1, checktri.Vertex2, checktri.Vertex3, point);
            if (d >= 0) return true;
            return false;
        }

        /// <summary>
        /// gibt die Z-Wert-Höhe der angeschnittenen Fläche an
        /// </summary>
        /// <param name="cuttri"></param>
        /// <param name="cutpoint"></param>
        /// <returns></returns>
        public static void CutPointOnTriangle(this Triangle cuttri, InterfacePointBase cutpoint, out Double zcoord)
        {
            double v1x = cuttri.Vertex1.X;
            double v1y = cuttri.Vertex1.Y;
            double v1z = cuttri.Vertex1.Z;
            double v2x = cuttri.Vertex2.X;
            double v2y = cuttri.Vertex2.Y;
            double v2z = cuttri.Vertex2.Z;
            double v3x = cuttri.Vertex3.X;
            double v3y = cuttri.Vertex3.Y;
            double v3z = cuttri.Vertex3.Z;
            // A, B and C are the components of the plane normal, the cross product of the two
            // edges from Vertex1, and D is the plane offset. Solving A*x + B*y + C*z + D = 0 for z
            // gives the height. C is zero for a vertical or degenerate triangle, so the division
            // yields infinity or NaN.
            double A = ((v2y - v1y) * (v3z - v1z)) - ((v3y - v1y) * (v2z - v1z));
            double B = -(((v2x - v1x) * (v3z - v1z)) - ((v3x - v1x) * (v2z - v1z)));
            double C = ((v2x - v1x) * (v3y - v1y)) - ((v3x - v1x) * (v2y - v1y));
            double D = -((((A) * v1x) + ((B) * v1y)) + ((C) * v1z));
            double var = -((((A * cutpoint.X) + ((B) * cutpoint.Y)) + D) / C);
            zcoord = var;
        }

        /// <summary>
        /// gibt den Z-Wert-Höhe der angeschnittenen Fläche an
        /// </summary>
        /// <param name="cuttri"></param>
        /// <returns></returns>
        public static void CutCoordOnTriangle(this Triangle cuttri, double xc, double yc, out double zcoord)
        {
            double v1x = cuttri.Vertex1.X;
            double v1y = cuttri.Vertex1.Y;
            double v1z = cuttri.Vertex1.Z;
            double v2x = cuttri.Vertex2.X;
            double v2y = cuttri.Vertex2.Y;
            double v2z = cuttri.Vertex2.Z;
            double v3x = cuttri.Vertex3.X;
            double v3y = cuttri.Vertex3.Y;
            double v3z = cuttri.Vertex3.Z;
            // Same plane solve as CutPointOnTriangle, taking raw coordinates. Example: vertices
            // (0,0,0), (1,0,0), (0,1,2) give A=0, B=-2, C=1, D=0, so at (0,0.5) z = 1.
            double A = ((v2y - v1y) * (v3z - v1z)) - ((v3y - v1y) * (v2z - v1z));
            double B = -(((v2x - v1x) * (v3z - v1z)) - ((v3x - v1x) * (v2z - v1z)));
            double C = ((v2x - v1x) * (v3y - v1y)) - ((v3x - v1x) * (v2y - v1y));
            double D = -((((A) * v1x) + ((B) * v1y)) + ((C) * v1z));
            double var = -((((A * xc) + ((B) * yc)) + D) / C);
            zcoord = var;
        }

        /// <summary>
        /// prüft, ob der Punkt im Dreieck liegt, falls ja, wird die Höhe am geschnittenen Punkt zurückgegeben
        /// </summary>
        /// <param name="tri"></param>
        /// <param name="cutpoint"></param>
        /// <returns></returns>
        public static Boolean CheckInsideAndCutOnTriangle(this Triangle tri, InterfacePointBase cutpoint, out double zvalue)
        {
            // MinValue marks "no height" when the point lies outside the triangle.
            zvalue = double.MinValue;
            {
                Point point = new Point(cutpoint.X, cutpoint.Y, 0d);
                double d = valtenia.ComputationalGeometry.Predicate.InTriangle2dArbitraryExact(tri.Vertex1, tri.Vertex2, tri.Vertex3, point);
                // A non-negative predicate result counts the boundary as inside, so points on an
                // edge or vertex also get a height.
                if (d >= 0)
                {
                    CutCoordOnTriangle(tri, cutpoint.X, cutpoint.Y, out zvalue);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// OPTIMIERUNG: merkt sich die kleinste Entfernung zum übergebenen Punkt, vom Dreiecks-Knoten aus
        /// </summary>
        /// <returns></returns>
        public static double GetMinimalVertexDistance(this Triangle tri, InterfacePointBase point)
        {
            double dmin = double.MaxValue;
            dmin = Math.Min(dmin, GeoTool.Get().PointDistance(point, tri.Vertex1));
            dmin = Math.Min(dmin, GeoTool.Get().PointDistance(point, tri.Vertex2));
            dmin = Math.Min(dmin, GeoTool.Get().PointDistance(point, tri.Vertex3));
            return dmin;
        }

        /// <summary>
        /// berechnet die geringste Absolutdistanz vom checkpoint aus zu den einzelnen Kanten für Thießenbildung
        /// </summary>
        /// <param name="tri"></param>
        /// <param name="checkpoint"></param>
        /// <returns></returns>
        public static double GetMinimalSideDistance(this Triangle tri, InterfacePointBase checkpoint)
        {
            double d = 0d, dmin = double.MaxValue;
            GeoPoint lotpoint = new GeoPoint();

            // Starts from the nearest vertex distance. An edge distance replaces it only when the
            // perpendicular foot lies on the edge segment itself (MeetAbsolute) and is closer.
            dmin = tri.GetMinimalVertexDistance(checkpoint); //die checkfzeile wird gesetzt auf den nähesten Knotenpunkt
            //Die folgenden Routinen greifen dann nur noch ein, falls eine nähere Entfernung als die eines Knotenpunktes gefunden wird
            //also ein Fußpunkt zu einer Seite näher als die Knotenpunkte ist

            if (GeoTool.Get().CheckPointOnLineDistance((TriangulationPoint)tri.Vertex1, (TriangulationPoint)tri.Vertex2, checkpoint, ref lotpoint, out d) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                if (d < dmin)
                {
                    dmin = d;
                }
            }
            if (GeoTool.Get().CheckPointOnLineDistance((TriangulationPoint)tri.Vertex2, (TriangulationPoint)tri.Vertex3, checkpoint, ref lotpoint, out d) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                if (d < dmin)
                {
                    dmin = d;
                }
            }
            if (GeoTool.Get().CheckPointOnLineDistance((TriangulationPoint)tri.Vertex3, (TriangulationPoint)tri.Vertex1, checkpoint, ref lotpoint, out d) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                if (d < dmin)
                {
                    dmin = d;
                }
            }
            return dmin;
        }

        //--------------------------------------Validierungsberechnungen--------------------------------------

        public static Boolean CheckPointOnEdges(this Triangle tri, InterfacePointBase checkpoint, double tol)
        {
            bool ok = false;

            // Distance is measured in 3D against each vertex first. The edge checks are reached
            // only when no vertex lies within tol.
            if (GeoTool.Get().CoordDistance3D(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z, checkpoint.X, checkpoint.Y, checkpoint.Z) < tol)
            {
                ok = true;
            }
            else if (GeoTool.Get().CoordDistance3D(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z, checkpoint.X, checkpoint.Y, checkpoint.Z) < tol)
            {
                ok = true;
            }
            else if (GeoTool.Get().CoordDistance3D(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z, checkpoint.X, checkpoint.Y, checkpoint.Z) < tol)
            {
                ok = true;
            }

            if (!ok)
            {
                var lotpoint = new GeoPoint();
                if (GeoTool.Get().CheckPointOnLineDistance((TriangulationPoint)tri.Vertex1, (TriangulationPoint)tri.Vertex2, checkpoint, ref lotpoint, out double d) == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    if (d < tol)
                    {
                        ok = true;
                    }
                }
                if (!ok)
                {
                    if (GeoTool.Get().CheckPointOnLineDistance((TriangulationPoint)tri.Vertex2, (TriangulationPoint)tri.Vertex3, checkpoint, ref lotpoint, out d) == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        if (d < tol)
                        {
                            ok = true;
                        }
                    }
                }
                if (!ok)
                {
                    if (GeoTool.Get().CheckPointOnLineDistance((TriangulationPoint)tri.Vertex3, (TriangulationPoint)tri.Vertex1, checkpoint, ref lotpoint, out d) == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        if (d < tol)
                        {
                            ok = true;
                        }
                    }
                }
            }
            return ok;
        }

        public static void SetToleranceToStandard(this Triangle tri)
        {
            // These assignments change process-wide tolerances in Global, not anything on the
            // triangle. Every later AlmostEquals caller sees the new values until something resets
            // them.
            Global.AbsoluteEpsilon = 0.000000000001;
            Global.RelativeEpsilon = 0.000000000001;
            Global.MaxRandom = 1.0;
        }

        public static void SetToleranceToTriangulation(this Triangle tri)
        {
            Global.AbsoluteEpsilon = 0.00000001;
            Global.RelativeEpsilon = 0.00000001;
            Global.MaxRandom = 1.0;
        }

        public static double GetNormalvectorAngle(this Triangle tri)
        {
            // Resets global tolerances as a side effect before measuring. The result is the angle
            // between the unit normal and +Z.
            tri.SetToleranceToStandard();
            Vector3d up = new Vector3d(0, 0, 1);
            var normal = tri.NormalVector;
            normal = normal.Normalize();
            var dbdif = Vector3d.Angle(up, normal);
            return dbdif;
        }

        /// <summary>
        /// gibt den geometrischen Dreiecksmittelpunkt referenziert als TriObjPoint 'startpoint' 
        /// zurück und zusätzlich den Vektor mit dem angehängten Punkt 'endpoint'
        /// als Streckenberechnung aus dem NormaleVector (also vom Mittelpunkt aus in Richtung der angegebenen Vektorhöhe)
        /// also eine Linie, die aus Startpunkt und Endpunkt
        /// </summary>
        /// <returns></returns>
        public static void GetTriangleNormalLine(this Triangle tri, double factor, ref GeoPoint3D linepa, ref GeoPoint3D linepe)
        {
            // Also resets global tolerances. The line runs from the center along the unit normal
            // for length factor, so a negative factor points it the other way.
            tri.SetToleranceToStandard();

            double x = tri.Center.X;
            double y = tri.Center.Y;
            double z = tri.Center.Z;
            var n = tri.NormalVector;
            n = n.Normalize();

            //die folgenden Routinen berechnen den Normal-vektor - auf die Konsistenz der normalenvektor-vorrichtung muss unbedingt geachtet werden
            //derzeit nehmen wir die standardmethode Valtenias

            linepa.setCoord(x, y, z);
            //parameter, mit der die linie angepasst werden soll (oder default lw) als linepa und linepe werden dann Funktionsparameter
            linepe.setCoord(x + n.X * factor, y + n.Y * factor, z + n.Z * factor);
        }

        internal static Boolean CheckRelativeCross(Vector3d a, Vector3d b)
        {
            if (Global.AlmostEquals(a.Y * b.Z, a.Z * b.Y) & Global.AlmostEquals(a.Z * b.X, a.X * b.Z) & Global.AlmostEquals(a.X * b.Y, a.Y * b.X))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// prüft die generelle Gültigkeit anhand von relativer Kreuzprodukt-Ausrichtung der beiden Triangle-Vertor-Schenkel
        /// als replacement für die qualitiy-abfrage
        /// </summary>
        /// <param name="tri"></param>
        /// <returns></returns>
        public static Boolean CheckIsValid(this Triangle tri)
        {
            Vector3d e1 = new Vector3d(tri.Vertex2 - tri.Vertex1);
            Vector3d e2 = new Vector3d(tri.Vertex3 - tri.Vertex1);
            // Zero-length edges or parallel edges (all cross components almost equal) mean the
            // triangle has no area and is rejected.
            if (Vector3d.RelativeCross(e1, e2))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// prüft, ob punkt-referenzen doppelt vorhanden sind
        /// </summary>
        /// <param name="tri"></param>
        /// <returns></returns>
        public static Boolean CheckHasEqualVerticesByReference(this Triangle tri)
        {
            if (ReferenceEquals(tri.Vertex1, tri.Vertex2)) { return true; }
            if (ReferenceEquals(tri.Vertex1, tri.Vertex3)) { return true; }
            if (ReferenceEquals(tri.Vertex2, tri.Vertex3)) { return true; }
            return false;
        }

        /// <summary>
        /// liefert den ursprünglichen 1. Eckpunkt des Triangles
        /// </summary>
        /// <returns></returns>
        public static isl_interface_commonDataNamedPoint GetP1(this Triangle tri)
        {
            return ((TriangulationPoint)tri.Vertex1).GetOriginal();
        }

        /// <summary>
        /// liefert den ursprünglichen 2. Eckpunkt des Triangles
        /// </summary>
        /// <returns></returns>
        public static isl_interface_commonDataNamedPoint GetP2(this Triangle tri)
        {
            return ((TriangulationPoint)tri.Vertex2).GetOriginal();
        }

        /// <summary>
        /// liefert den ursprünglichen 3. Eckpunkt des Triangles
        /// </summary>
        /// <returns></returns>
        public static isl_interface_commonDataNamedPoint GetP3(this Triangle tri)
        {
            return ((TriangulationPoint)tri.Vertex3).GetOriginal();
        }

        /// <summary>
        /// gibt die Eckpunktbezeichnungen zurück
        /// 1. Eckpunkt
        /// </summary>
        /// <returns></returns>
        public static string GetNameP1(this Triangle tri)
        {
            return GetP1(tri).IF_GetName();
        }

        /// <summary>
        /// gibt die Eckpunktbezeichnungen zurück
        /// 2. Eckpunkt
        /// </summary>
        /// <returns></returns>
        public static string GetNameP2(this Triangle tri)
        {
            return GetP2(tri).IF_GetName();
        }

        /// <summary>
        /// gibt die Eckpunktbezeichnungen zurück
        /// 3. Eckpunkt
        /// </summary>
        /// <returns></returns>
        public static string GetNameP3(this Triangle tri)
        {
            return GetP3(tri).IF_GetName();
        }


        internal static Boolean RelativeCross(Vector3d a, Vector3d b)
        {
            if (Global.AlmostEquals(a.Y * b.Z, a.Z * b.Y) & Global.AlmostEquals(a.Z * b.X, a.X * b.Z) & Global.AlmostEquals(a.X * b.Y, a.Y * b.X))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// setzt die Daten für die Berechnung
        /// </summary>
        /// <param name="tri"></param>
        private static void SetCalculationData(Triangle tri)
        {
            // These write into shared static points. Concurrent calls to the side-factor methods
            // overwrite each other's data.
            p1.setCoord(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
            p2.setCoord(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
            p3.setCoord(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
        }

        /// <summary>
        /// setzt 3D-Koordinate des Dreieckes neu
        /// </summary>
        /// <param name="tri"></param>
        /// <param name="v1x"></param>
        /// <param name="v1y"></param>
        /// <param name="v1z"></param>
        /// <param name="v2x"></param>
        /// <param name="v2y"></param>
        /// <param name="v2z"></param>
        /// <param name="v3x"></param>
        /// <param name="v3y"></param>
        /// <param name="v3z"></param>
        public static void SetCoord(this Triangle tri, double v1x, double v1y, double v1z, double v2x, double v2y, double v2z, double v3x, double v3y, double v3z)
        {
            tri.Vertex1.X = v1x;
            tri.Vertex1.Y = v1y;
            tri.Vertex1.Z = v1z;
            tri.Vertex2.X = v2x;
            tri.Vertex2.Y = v2y;
            tri.Vertex2.Z = v2z;
            tri.Vertex3.X = v3x;
            tri.Vertex3.Y = v3y;
            tri.Vertex3.Z = v3z;
        }

        /// <summary>
        /// prüft das Triangle hinsichtlich des Seitenverhältnisses der Längsseite
        /// </summary>
        /// <returns>Faktor</returns>
        public static double GetSideFactor(this Triangle tri)
        {
            GeoPoint lotpoint = new GeoPoint();
            double dindist = 0f;
            double dtopline = 0d;
            SetCalculationData(tri);
            double distsid1 = GeoTool.Get().CoordDistance3D(p1.X, p1.Y, p1.Z, p2.X, p2.Y, p2.Z);
            double distsid2 = GeoTool.Get().CoordDistance3D(p2.X, p2.Y, p2.Z, p3.X, p3.Y, p3.Z);
            double distsid3 = GeoTool.Get().CoordDistance3D(p3.X, p3.Y, p3.Z, p1.X, p1.Y, p1.Z);
            // Picks the longest edge and the height of the opposite vertex onto it. With equal
            // lengths a later branch wins, which does not change the length.
            if (distsid1 >= distsid2 && distsid1 >= distsid3)
            {
                dtopline = distsid1;
                _ = GeoTool.Get().CheckPointOnLineDistance(p1, p2, p3, ref lotpoint, out dindist);
            }
            if (distsid2 >= distsid1)
            {
                if (distsid2 >= distsid3)
                {
                    dtopline = distsid2;
                    _ = GeoTool.Get().CheckPointOnLineDistance(p2, p3, p1, ref lotpoint, out dindist);
                }
            }
            if (distsid3 >= distsid1 && distsid3 >= distsid2)
            {
                dtopline = distsid3;
                _ = GeoTool.Get().CheckPointOnLineDistance(p3, p1, p2, ref lotpoint, out dindist);
            }



            // Ratio of the longest side to the height on it. Example: a base of 4 with a height of
            // 1 gives 4. A zero height gives infinity.
            return Math.Abs(dtopline / dindist);
        }

        /// <summary>
        /// prüft das Triangle hinsichtlich des Seitenverhältnisses der Längsseite
        /// </summary>
        /// <returns>Faktor</returns>
        public static double GetSmallestSideFactor(this Triangle tri)
        {
            GeoPoint lotpoint = new GeoPoint();
            double dindist = 0f;
            double dtopline = 0d;
            SetCalculationData(tri);
            double distsid1 = GeoTool.Get().CoordDistance3D(p1.X, p1.Y, p1.Z, p2.X, p2.Y, p2.Z);
            double distsid2 = GeoTool.Get().CoordDistance3D(p2.X, p2.Y, p2.Z, p3.X, p3.Y, p3.Z);
            double distsid3 = GeoTool.Get().CoordDistance3D(p3.X, p3.Y, p3.Z, p1.X, p1.Y, p1.Z);
            if (distsid1 >= distsid2 && distsid1 >= distsid3)
            {
                dtopline = distsid1;
                _ = GeoTool.Get().CheckPointOnLineDistance(p1, p2, p3, ref lotpoint, out dindist);
            }

            if (distsid2 >= distsid1 && distsid2 >= distsid3)
            {
                dtopline = distsid2;
                _ = GeoTool.Get().CheckPointOnLineDistance(p2, p3, p1, ref lotpoint, out dindist);
            }

            if (distsid3 >= distsid1 && distsid3 >= distsid2)
            {
                dtopline = distsid3;
                _ = GeoTool.Get().CheckPointOnLineDistance(p3, p1, p2, ref lotpoint, out dindist);
            }



            // Inverse of GetSideFactor, height over the longest side. Example: 1/4 = 0.25. A
            // zero-length triangle gives NaN.
            return Math.Abs(dindist / dtopline);
        }

        public static ILookup<Point, Triangle> ToPointLookup(this IEnumerable<Triangle> triangles)
        { 
            if (triangles is null)
                throw new ArgumentNullException(nameof(triangles));
            return triangles
               .SelectMany(t => t.Points.Select(p => (point: p, t)))
               .ToLookup(tuple => tuple.point, tuple => tuple.t, Point.ExactPointEquality);
        }

        public static Triangle[] GetHighestTriangles(this IReadOnlyList<Triangle> triangulation)
        {
            #region check special cases
            if (triangulation is null)
                throw new ArgumentNullException(nameof(triangulation));
            // An empty triangulation yields null rather than an empty array. Callers must check
            // for null.
            if (triangulation.Count == 0)
                return null;
            #endregion
            var lookup = triangulation.ToPointLookup();
            _ = Vector3d.Zero;
            Vector3d upVec = Vector3d.Up;
            //Zuerst finden wir den höchsten Punkt und die damit verknüpften Dreiecke (potenzielle obere Dreiecke) und für den Fall, dass es mehrere Dreiecke auf derselben z Koordinate gibt, nehmen wir den Bereich zwischen ihnen, bestellen sie nach der Z-Koordinate absteigend und holen das erste Element unter den Dreiecken mit den höchsten Punkten hinaus, dann filtern wir nur gültige Dreiecke (solche, bei denen kein doppelter Punkt in ihnen existiert). Dann bestellen wir sie nach ihrer Normalenneigung, also den Dreiecken mit den steilsten Normalenleuten kommen zuerst, dann holen wir das erste Element wieder raus und sind fertig.
            return lookup
                   .Select(group => group.Key)
                   .GroupBy(point => point.Z)
                   .OrderByDescending(group => group.Key)
                   .First()
                   .SelectMany(p => lookup[p])
                   .Where(triangle => triangle.CheckIsValid())
                   .GroupBy(triangle =>
                   {
                       var normal = triangle.NormalVector.Normalize();
                       // Downward normals are flipped before measuring so tilt is judged
                       // independent of winding. Orientation is left for IsInverted to inspect.
                       if (normal.Z < 0)
                           normal = normal.Invert();
                       return Vector3d.Angle(normal, upVec);
                   })
                   .OrderBy(group => group.Key)
                   .First()
                   .ToArray();
        }

        public static Boolean IsInverted(this IReadOnlyList<Triangle> triangulation)
        {
            if (triangulation is null)
                throw new ArgumentNullException(nameof(triangulation));
            if (triangulation.Count == 0)
                return false;
            var highestTriangles = triangulation.GetHighestTriangles();
            // The mesh counts as inverted if any of the flattest top faces points downward.
            return highestTriangles.Any(t => t.NormalVector.Z < 0);
        }


        /// <summary>
        /// berechnet die 3D Extents des übergebenen Dreiecks-Arrays
        /// </summary>
        /// <param name="triangles"></param>
        /// <returns></returns>
        public static GeoExtents3D GetExtents3D(this IReadOnlyList<Triangle> triangles)
        {
            GeoExtents3D geoExtents3D;
            // An empty list gets explicit zero min and max points so that the center can still be
            // computed.
            if (triangles.Count == 0)
            {
                geoExtents3D = new GeoExtents3D()
                {
                    MaxPoint = new GeoPoint3D(),
                    MinPoint = new GeoPoint3D(),
                };
            }
            else
            {
                geoExtents3D = new GeoExtents3D();
                foreach (var triangle in triangles)
                {
                    triangle.GetGeoExtents3D(geoExtents3D);
                }
            }
            geoExtents3D.CalcCenterPoint();
            return geoExtents3D;
        }

        /// <summary>
        /// erstellt aus einem Dreieck eine Octreemannagebox
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static BoundingBox GetBoundingBox(this Triangle t)
        {
            GeoExtents3D ext = new GeoExtents3D();
            t.GetGeoExtents3D(ext);
            ext.CalcCenterPoint();
            // The box is centered on the triangle, with its size taken from the extents. The 2D
            // variant below uses zero height, so containment rays along Z hit it at any elevation.
            return new BoundingBox(ext.CenterPoint.ToOctreePoint(), new OcVector(ext.GetLength(), ext.GetWidth(), ext.GetHeight()));
        }

        /// <summary>
        /// erstellt aus einem Dreieck eine Octreemannagebox
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static BoundingBox GetBoundingBox2D(this Triangle t)
        {
            GeoExtents3D ext = new GeoExtents3D();
            t.GetGeoExtents3D(ext);
            ext.CalcCenterPoint();
            return new BoundingBox(ext.CenterPoint.ToOctreePoint(), new OcVector(ext.GetLength(), ext.GetWidth(), 0d));
        }

        /// <summary>
        /// erstellt ein Octreemanager für die übergebenen Dreiecke
        /// </summary>
        /// <param name="triangles"></param>
        /// <returns></returns>
        public static BoundsOctree<Triangle> ToBoundsOctree(this IReadOnlyList<Triangle> triangles, double minSize = 0.00000001)
        {
            var extents = triangles.GetExtents3D();
            // The initial size uses width and height but not length. The octree grows by its
            // looseness factor when items fall outside.
            var tree = new BoundsOctree<Triangle>((float)Math.Max(extents.GetWidth(), extents.GetHeight()), extents.CenterPoint.ToOctreePoint(), minSize, 1.2);
            foreach (var item in triangles)
            {
                tree.Add(item, item.GetBoundingBox());
            }
            return tree;
        }

        /// <summary>
        /// clones the given triangles with their points
        /// </summary>
        /// <param name="triangles">triangles to clone</param>
        /// <returns>clones of the given triangles</returns>
        public static IEnumerable<Triangle> CloneTriangulation(this IEnumerable<Triangle> triangles)
        {
            if (triangles is null)
                throw new ArgumentNullException(nameof(triangles));
            // Equal points map to one shared clone, so the clones keep the topology of the source.
            // Cloning is lazy and repeats on each enumeration.
            var pointToClone = new HashSet<Point>(Point.ExactPointEquality);
            Func<Point, Point> toClone = p => p.DeepCopy();
            foreach (var triangle in triangles)
            {
                yield return new Triangle(
                    pointToClone.GetOrAdd(triangle.Vertex1, toClone),
                    pointToClone.GetOrAdd(triangle.Vertex2, toClone),
                    pointToClone.GetOrAdd(triangle.Vertex3, toClone), false);
            }
        }

        /// <summary>
        /// calculate edges of the given triangles
        /// associated triangles to the edges are used as values
        /// </summary>
        /// <param name="triangles">triangles to calculate edges for</param>
        /// <param name="comparer">comparer for the edges</param>
        /// <returns>edges of the triangles</returns>
        public static ILookup<IEdge, Triangle> ToEdgeLookup(this IEnumerable<Triangle> triangles, IEqualityComparer<IEdge> comparer)
        {
            return triangles
               .SelectMany(t => t.Edges.Select(e => (triangle: t, edge: e)))
               .ToLookup(tuple => (IEdge)tuple.edge, tuple => tuple.triangle, comparer);
        }

        public static HelixToolkit.Wpf.SharpDX.MeshGeometry3D ToMeshGeometry(this IEnumerable<Triangle> triangles, Point baseOffset = null)
        {
            Dictionary<Point, int> pointToIndex = new Dictionary<Point, int>(Point.ExactPointEquality);
            baseOffset ??= Point.Zero;
            // Indices are assigned in first-seen order. The indices sequence is enumerated by
            // IntCollection before the position buffer is built, which fills the dictionary the
            // buffer reads. Reordering these steps would give empty positions.
            int GetIndex(Point p)
            {
                if (pointToIndex.TryGetValue(p, out var index))
                    return index;
                index = pointToIndex.Count;
                pointToIndex.Add(p, index);
                return index;
            }
            var indices = triangles.SelectMany(t => t.Points).Select(GetIndex);
            var buffer = pointToIndex.OrderBy(kv => kv.Value).Select(kv => kv.Key).Select(p => (p - baseOffset).ToVector3());
            var mesh = new HelixToolkit.Wpf.SharpDX.MeshGeometry3D { Indices = new HelixToolkit.Wpf.SharpDX.IntCollection(indices), Positions = new HelixToolkit.Wpf.SharpDX.Vector3Collection(buffer) };
            mesh.UpdateBounds();
            mesh.UpdateOctree(false);
            return mesh;
        }

        /// <summary>
        /// calculates the individual hulls of the given triangulation as geo lines
        /// </summary>
        /// <param name="triangles">triangles to calculate hulls</param>
        /// <param name="closeOpen">should open hull lines be closed?</param>
        /// <returns>list of (open) hull lines</returns>
        public static IReadOnlyList<GeoObjectPolyline> GetHulls(this IEnumerable<Triangle> triangles, Boolean closeOpen = true)
        {
            if (triangles is null)
                throw new ArgumentNullException(nameof(triangles));
            // Boundary edges are those used by exactly one triangle. Only linear graphs, the
            // chains, become hull lines, and branching boundaries are skipped.
            var lines = triangles.GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality).ToGraphs().Where(g => g.IsLinear);
            return (from g in lines.Select(g => g.Root.GetAllEdges())
                    let line = g.ToPointSequence().ToGeoLine2D(closeOpen)
                    select line).ToList().AsReadOnly();
        }

        /// <summary>
        /// calculates the hulls of the given triangulation
        /// and returns the largest by measured area of the encapsulated area
        /// </summary>
        /// <param name="triangles">used triangulation</param>
        /// <param name="closeOpen">should open hull lines be closed?</param>
        /// <returns>hull geo line</returns>
        public static GeoObjectPolyline GetLargestHull(this IEnumerable<Triangle> triangles, Boolean closeOpen = true)
        {
            if (triangles is null)
                throw new ArgumentNullException(nameof(triangles));
            // Absolute area makes the choice independent of the hull's orientation. Null is
            // returned when there are no hulls.
            return triangles.GetHulls(closeOpen).OrderByDescending(g => Math.Abs(g.CalculateArea())).FirstOrDefault();
        }

        /// <summary>
        /// creates a new triangle with the setting of Z to 0.0 for each point
        /// </summary>
        /// <param name="t">triangle</param>
        /// <returns>new 2D triangle</returns>
        public static Triangle As2D(this Triangle t)
        {
            return new Triangle(new Point(t.Vertex1.X, t.Vertex1.Y, 0.0), new Point(t.Vertex2.X, t.Vertex2.Y, 0.0), new Point(t.Vertex3.X, t.Vertex3.Y, 0.0), false);
        }

        public static Boolean Inside(this IReadOnlyList<Triangle> area, IReadOnlyList<Triangle> triangles, Boolean checkReverseInside = false)
        {
            if (triangles is null)
                throw new ArgumentNullException(nameof(triangles));
            if (area is null)
                throw new ArgumentNullException(nameof(area));
            var prevPoints = new HashSet<Point>(Point.ExactPointEquality);
            // The octree is seeded from the first triangle, so an empty list throws. Area
            // triangles are stored with flat 2D boxes.
            var tree = new BoundsOctree<Triangle>(triangles[0].Edge1.Length, triangles[0].Vertex1.ToOctreePoint(), 0.000001, 1.1);
            var reverseTree = checkReverseInside ? new BoundsOctree<Triangle>(triangles[0].Edge1.Length, triangles[0].Vertex1.ToOctreePoint(), 0.000001, 1.1) : null;
            HashSet<Edge> edges;
            #region insert area points
            foreach (var t in area)
            {
                var box = t.GetBoundingBox2D();
                tree.Add(t, box);
            }
            #endregion
            #region check area points against triangulation
            edges = new HashSet<Edge>(Edge.TwoWayEquality);
            foreach (var tri in triangles)
            {
                foreach (var e in tri.Edges)
                {
                    var p = e.StartPoint;
                    // Each distinct vertex is tested once. Any vertex inside the area's projection
                    // makes the result true immediately.
                    if (prevPoints.Add(p))
                    {
                        if (tree.ContainsZeroRay(p))
                            return true;
                    }
                    _ = edges.Add(e);
                }
                if (checkReverseInside)
                {
                    reverseTree.Add(tri.As2D(), tri.GetBoundingBox2D());
                }
            }
            #endregion
            #region check triangulation points against area
            if (checkReverseInside)
            {
                foreach (var p in triangles.SelectMany(t => t.Points).Distinct(Point.ExactPointEquality))
                {
                    if (reverseTree.ContainsZeroRay(p))
                        return true;
                }
            }
            #endregion
            #region get area edges
            var areaEdges = area.GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality).ToList();
            #endregion
            #region check edges
            Global.PushEpsilon(0.000000000001, 0.000000000001, nameof(EdgeExtensions.Intersects2D) + " in " + nameof(GetHighestTriangles));
            // Without any contained vertex, the meshes can still overlap when the outer boundary
            // edges of the area cross any edge of the triangulation in 2D. The epsilon is
            // tightened only for that test and restored afterwards.
            var intersects = areaEdges.Intersects2D(edges.ToList());
            Global.PopEpsilon();
            return intersects;
            #endregion
        }

        public static Boolean Inside(this GeoObjectPolyline pl, IReadOnlyList<Triangle> triangles, Boolean checkReverseInside = false)
        {
            if (triangles is null)
                throw new ArgumentNullException(nameof(triangles));
            if (pl is null)
                throw new ArgumentNullException(nameof(pl));
            #region prepare area
            GeoToolInside tool = new GeoToolInside();
            var res = tool.AddLine(pl);
            #endregion
            var prevPoints = new HashSet<Point>(Point.ExactPointEquality);
            var reverseTree = checkReverseInside ? new BoundsOctree<Triangle>(triangles[0].Edge1.Length, triangles[0].Vertex1.ToOctreePoint(), 0.000001, 1.1) : null;
            HashSet<Edge> edges = new HashSet<Edge>(Edge.TwoWayEquality);
            #region check area points against triangulation
            foreach (var tri in triangles)
            {
                foreach (var e in tri.Edges)
                {
                    var p = e.StartPoint;
                    if (prevPoints.Add(p))
                    {
                        // The polyline's enclosed region is tested against each distinct
                        // triangulation vertex.
                        if (tool.CheckPointInside(p))
                            return true;
                    }
                    _ = edges.Add(e);
                }
                if (checkReverseInside)
                {
                    reverseTree.Add(tri.As2D(), tri.GetBoundingBox2D());
                }
            }
            #endregion
            #region check triangulation points against area
            if (checkReverseInside)
            {
                foreach (var g in pl.PL)
                {
                    Global.PushEpsilon(0.000000000001, 0.000000000001, nameof(EdgeExtensions.Intersects2D) + " in " + nameof(GetHighestTriangles));
                    // A vertical ray from Z=-1 finds candidates by box. The exact test is against
                    // the flattened triangles.
                    var hit = reverseTree.GetColliding(new Ray(new OcVector(g.X, g.Y, -1), new OcVector(0, 0, 1))).Any(t => t.Contains(new Point(g.X, g.Y, 0.0)));
                    Global.PopEpsilon();
                    if (hit)
                        return true;
                }
            }
            #endregion
            #region get area edges
            var areaEdges = pl.PL.Select(p => new Point(p)).ToEdges().ToList();
            #endregion
            #region check edges
            Global.PushEpsilon(0.000000000001, 0.000000000001, nameof(EdgeExtensions.Intersects2D) + " in " + nameof(GetHighestTriangles));
            var intersects = areaEdges.Intersects2D(edges.ToList());
            Global.PopEpsilon();
            return intersects;
            #endregion
        }
        public static Boolean Inside(this IReadOnlyList<Triangle> area, GeoObjectPolyline line)
        {
            if (line is null)
                throw new ArgumentNullException(nameof(line));
            if (area is null)
                throw new ArgumentNullException(nameof(area));
            // Polyline points are deduplicated by X and Y only, so Z is ignored.
            var prevPoints = new HashSet<GeoPoint>(ProxyEqualityComparer.Create<GeoPoint, (double, double)>(g => (g.X, g.Y)));
            var tree = new BoundsOctree<Triangle>(area[0].Edge1.Length, ((Point)area[0].Vertex1).ToOctreePoint(), 0.000001, 1.1);
            #region insert area points
            foreach (var t in area)
            {
                var box = t.GetBoundingBox2D();
                tree.Add(t, box);
            }
            #endregion
            #region check area points against line
            foreach (var p in line.PL)
            {
                if (prevPoints.Add(p))
                {
                    if (tree.ContainsZeroRay(p))
                        return true;
                }
            }
            #endregion
            #region get area edges
            var areaEdges = area.GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality).ToList();
            #endregion
            #region check edges
            Global.PushEpsilon(0.000000000001, 0.000000000001, nameof(EdgeExtensions.Intersects2D) + " in " + nameof(GetHighestTriangles));
            var intersects = areaEdges.Intersects2D(line.ToEdges().ToList());
            Global.PopEpsilon();
            return intersects;
            #endregion
        }

        /// <summary>
        /// check if a point is inside the given octree
        /// </summary>
        /// <param name="tree">octree to check</param>
        /// <param name="p">point to check</param>
        /// <returns>true if the point is inside the given octree, else false</returns>
        internal static Boolean ContainsZeroRay(this BoundsOctree<Triangle> tree, Point p)
        {
            Global.PushEpsilon(0.000000000001, 0.000000000001, nameof(EdgeExtensions.Intersects2D) + " in " + nameof(GetHighestTriangles));
            // Vertical ray query against flat boxes, then an exact 2D containment test at Z=0.
            // This requires the tree's triangles to have been stored flattened or to be tested in
            // a way that ignores height.
            var contains = tree.GetColliding(new Ray(new OcVector(p.X, p.Y, -1), new OcVector(0, 0, 1))).Any(t => t.Contains(new Point(p.X, p.Y, 0.0)));
            Global.PopEpsilon();
            return contains;
        }

        /// <summary>
        /// check if a point is inside the given octree
        /// </summary>
        /// <param name="tree">octree to check</param>
        /// <param name="g">point to check</param>
        /// <returns>true if the point is inside the given octree, else false</returns>
        internal static Boolean ContainsZeroRay(this BoundsOctree<Triangle> tree, GeoPoint g)
        {
            Global.PushEpsilon(0.000000000001, 0.000000000001, nameof(EdgeExtensions.Intersects2D) + " in " + nameof(GetHighestTriangles));
            var contains = tree.GetColliding(new Ray(new OcVector(g.X, g.Y, -1), new OcVector(0, 0, 1))).Any(t => t.Contains(new Point(g.X, g.Y, 0.0)));
            Global.PopEpsilon();
            return contains;
        }

        /// <summary>
        /// calculate the 2d-centroid of the given triangles using tri-blades
        /// <a href="https://en.wikipedia.org/wiki/Centroid#cite_note-5"/>
        /// </summary>
        /// <param name="triangles">triangles to calculate the centroid of</param>
        /// <returns>centroid of the given triangles</returns>
        public static Point GetCentroid(this IReadOnlyList<Triangle> triangles)
        {
            // Area-weighted mean of triangle centers: each center counts in proportion to its
            // share of the total area. Example: areas 1 and 3 with centers at x=0 and x=4 give x =
            // 0*0.25 + 4*0.75 = 3. The first triangle seeds the sum, so an empty list throws, and
            // a total area of zero divides by zero.
            var A = triangles.Sum(t => t.Area);
            var c = triangles[0].Center * (triangles[0].Area / A);
            for (var i = 1; i < triangles.Count; i++)
                c += triangles[i].Center * (triangles[i].Area / A);
            return c;
        }

        public static TriangleGroupQuantityTypes GetAutoQtyType(this Triangle t, Double angleThresholdTopToShell = 45, double angleThresholdShellToBottom = 135)
        {
            // Thresholds must be ordered, otherwise the top and bottom ranges would overlap.
            if (angleThresholdTopToShell > angleThresholdShellToBottom)
                throw new ArgumentException();
            var normal = t.NormalVector;
            // A degenerate triangle has a zero-length normal, which cannot be normalized or
            // classified.
            if (normal.Norm == 0)
                return TriangleGroupQuantityTypes.None;
            normal = normal.Normalize();
            var right = normal.Cross(Vector3d.Up);
            // A zero cross product means the normal is parallel to up. The signed angle has no
            // axis then, so only the sign of Z decides between top and bottom.
            if (right.Norm == 0) //when normal and up are parallel
            {
                if (Math.Sign(normal.Z) >= 0)
                    return TriangleGroupQuantityTypes.Top;
                else
                    return TriangleGroupQuantityTypes.Bottom;
            }
            // Signed angle from the normal to up, in degrees, measured about the axis
            // perpendicular to both. At or below the top threshold the face counts as top, at or
            // above the bottom threshold as bottom, and anything between as side.
            var degree = Angle.FromRAD(Vector3d.SignedAngle(normal, Vector3d.Up, right)).DEG;
            if (degree <= angleThresholdTopToShell)
                return TriangleGroupQuantityTypes.Top;
            if (degree >= angleThresholdShellToBottom)
                return TriangleGroupQuantityTypes.Bottom;
            return TriangleGroupQuantityTypes.SideOuter;
        }
    }
}

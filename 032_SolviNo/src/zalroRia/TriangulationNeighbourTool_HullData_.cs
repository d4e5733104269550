/*
 * Stores one closed border loop as points and aligned edges. It derives a 2D polyline from the
 * points and records the loop's turning direction as a side effect. It answers area, inside,
 * correspondence and triangle-cut queries. SecondHullCalculationTool fills the edges and points
 * and then calls Close and CheckDirection; PerformCheckHullKind later sets HullKind. HullInside is
 * created once and not rebuilt, so it reflects the points present at its creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using solsaBex;
using pelvaRio;
using drareTra;
using lorlaZa;
using GeometrieManager;
using System.Drawing;
using Point = valtenia.VectorGeometry.Point;

namespace zalroRia
{
    public partial class TriangulationNeighbourTool : TriangulationCalculationContextEmbeddedTool, garvotor_interface_triangulationNeighbourTool
    {
        public class HullData : IComparable<HullData>, garvotor_interface_triangulationNeighbourToolHullData
        {
            #region HullTriangle
            /// <summary>
            /// After Close, the last entry repeats the first position as a copied point; the
            /// segment methods rely on this closed form.
            /// </summary>
            public List<TriangulationPoint> HullPoints = new List<TriangulationPoint>();
            public List<HullEdgeAligned> HullEdges = new List<HullEdgeAligned>();
            /// <summary>
            /// Null until CheckAndCreateInside runs; the inside tests of the tool dereference it.
            /// </summary>
            public GeoToolInside HullInside = null;
            /// <summary>
            /// Cached by CalculateArea; CompareTo refreshes it before reading.
            /// </summary>
            public double CalculatedArea = 0;
            /// <summary>
            /// Undefined until PerformCheckHullKind, which turns any hull it cannot classify into
            /// Hole.
            /// </summary>
            public HullKindDef HullKind = HullKindDef.Undefined;
            public enum HullKindDef
            {
                Undefined,
                Filled,
                Hole
            }
            /// <summary>
            /// Changed only as a side effect of CreatePolylineWithDirectionCalculation, so it can
            /// be stale after the points change.
            /// </summary>
            public DirectionDef HullDirection = DirectionDef.Undefined;
            public enum DirectionDef
            {
                Undefined,
                Clockwise,
                CounterClockwise
            }
            /// <summary>
            /// Static switch shared by all hulls. When true, polyline creation and side checks draw
            /// debug output and open the debug dialog.
            /// </summary>
            public static bool DBTON = false;

            public HullData()
            {
            }

            /// <summary>
            /// Builds the inside tester once from the current points. Later changes to HullPoints
            /// are not reflected.
            /// </summary>
            public void CheckAndCreateInside()
            {
                if (null == this.HullInside)
                {
                    this.HullInside = new GeoToolInside();
                    this.HullInside.SetLine(this.CreatePolylineWithDirectionCalculation());
                }
            }

            /// <summary>
            /// Counts the hull points that are one of the triangle's vertices, compared with ==; a
            /// point listed twice is counted twice.
            /// </summary>
            public int GetTriangleConnectionCount(Triangle tri)
            {
                int count = 0;
                foreach (Point point in this.HullPoints)
                {
                    if ((point == tri.Vertex1) || (point == tri.Vertex2) || (point == tri.Vertex3))
                    {
                        count++;
                    }
                }
                return count;
            }

            /// <summary>
            /// Builds a plan-view polyline and drops consecutive points within 1e-6 before closing
            /// it. A positive polyline area sets CounterClockwise; zero or a negative area sets
            /// Clockwise, so a degenerate loop is recorded as Clockwise.
            /// </summary>
            public GeoObjectPolyline CreatePolylineWithDirectionCalculation()
            {
                GeoObjectPolyline gpl = new GeoObjectPolyline();
                foreach (Point point in this.HullPoints)
                {
                    gpl.AddPoint(point.X, point.Y);
                }
                gpl.RemoveDoublePoints(0.000001);
                bool close = gpl.Close();
                if (DBTON)
                {
                    DBT.SetGraphicInterface(graphicDataSource.StandardDataSourceModule);
                    DBT.StartNewEntry("Polylineday");
                    DBT.AddBorderFillModes(true, false);
                    DBT.AddColorDef(Color.Magenta);
                    DBT.GetGL().AddPolyline2D(gpl, 1);
                }
                if (gpl.CalculateArea() > 0)
                {
                    this.HullDirection = DirectionDef.CounterClockwise;
                    if (DBTON)
                    {
                        DBT.AddMessage("HullDirection = Counterclockwise");
                    }
                }
                else
                {
                    this.HullDirection = DirectionDef.Clockwise;
                    if (DBTON)
                    {
                        DBT.AddMessage("HullDirection = Clockwise");
                    }
                }
                if (DBTON)
                {
                    foreach (GeoPoint point in gpl.PL)
                    {
                        var element = DBT.StartNewEntry("Hullpoints");
                        DBT.AddColorDef(Color.Red);
                        DBT.DrawObject(point, 2d);
                    }
                    DBT.DisplayMainDialog();
                    DBT.ReloadData();
                }
                return gpl;
            }

            /// <summary>
            /// 3D closed polyline from the points, without removing duplicates or touching
            /// HullDirection.
            /// </summary>
            public GeoObjectPolyline3D CreatePolyline3D()
            {
                GeoObjectPolyline3D gpl = new GeoObjectPolyline3D();
                foreach (Point point in this.HullPoints)
                {
                    GeoPoint3D gp = gpl.AddPoint(point.X, point.Y, point.Z);
                }

                bool close = gpl.Close();

                return gpl;
            }

            /// <summary>
            /// Plan-view closed polyline without removing duplicates and without updating
            /// HullDirection.
            /// </summary>
            public GeoObjectPolyline CreatePolyline2D()
            {
                GeoObjectPolyline gpl = new GeoObjectPolyline();
                foreach (Point point in this.HullPoints)
                {
                    GeoPoint gp = gpl.AddPoint(point.X, point.Y);
                }
                gpl.Close();

               
                return gpl;
            }

            /// <summary>
            /// Also refreshes HullDirection, because it goes through the direction-setting
            /// polyline.
            /// </summary>
            public double CalculateArea()
            {
                this.CalculatedArea = this.CreatePolylineWithDirectionCalculation().CalculateArea();
                return this.CalculatedArea;
            }

            /// <summary>
            /// Larger absolute area sorts first. Example: areas -50 and 20 compare as 50 against 20
            /// and return -1, so the first hull comes earlier. Both areas are recomputed on every
            /// comparison.
            /// </summary>
            public int CompareTo(HullData other)
            {
                double realone = this.CalculateArea();
                double realtwo = other.CalculateArea();
                double abso = Math.Abs(this.CalculatedArea);
                double absb = Math.Abs(other.CalculatedArea);
                if (abso < absb)
                {
                    return 1;
                }
                else if (abso > absb)
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// Reverses clockwise loops: points and edges are reversed and each edge's ends
            /// swapped, so the chain still runs end to start. HullDirection itself keeps saying
            /// Clockwise until the next polyline is created.
            /// </summary>
            public void CheckDirection()
            {
                GeoObjectPolyline gopl = this.CreatePolylineWithDirectionCalculation();
                if (this.HullDirection == DirectionDef.Clockwise)
                {
                    this.HullPoints.Reverse();
                    this.HullEdges.Reverse();
                    foreach (HullEdgeAligned hea in this.HullEdges)
                    {
                        hea.SwapDirectionByPoints();
                    }
                }
            }

            /// <summary>
            /// Appends a copy of the first point when first and last are apart in 3D; an already
            /// closed list is left as is. An empty list throws from First.
            /// </summary>
            public void Close()
            {
                double distance = GeoTool.Get().PointDistance3D(this.HullPoints.First(),this.HullPoints.Last());
                if (distance > 0)
                {
                    this.HullPoints.Add(new TriangulationPoint((Point)this.HullPoints.First()));
                }

            }

            /// <summary>
            /// Rotates this hull's points so that the one nearest in plan to otherhull's first
            /// point, within a distance below 1, comes first. Example: [A,B,C,D] with C nearest
            /// becomes [C,D,A,B]. No change when nothing is within 1 or the nearest is already
            /// first. HullEdges are not rotated.
            /// </summary>
            public void SynchronizeOnHull(HullData otherhull)
            {
                TriangulationPoint one = otherhull.HullPoints[0];
                int useindex = -1;
                double dist;
                double closestdist = 1;
                for (int i = 0; i < this.HullPoints.Count; i++)
                {
                    TriangulationPoint two = this.HullPoints[i];
                    dist = GeoTool.Get().PointDistance(one, two);
                    if (dist < closestdist)
                    {
                        closestdist = dist;
                        useindex = i;
                    }
                }
                if (useindex > 0)
                {
                    List<TriangulationPoint> tmpPoints = new List<TriangulationPoint>();
                    for (int i = useindex; i < this.HullPoints.Count; i++)
                    {
                        tmpPoints.Add(this.HullPoints[i]);
                    }
                    for (int i = 0; i < useindex; i++)
                    {
                        tmpPoints.Add(this.HullPoints[i]);
                    }
                    this.HullPoints.Clear();
                    this.HullPoints.AddRange(tmpPoints);

                }
            }
            /// <summary>
            /// Count minus one, which is the number of segments of the closed point list; an empty
            /// list gives -1.
            /// </summary>
            public int GetSegmentCount()
            {
                return this.HullPoints.Count - 1;
            }

            /// <summary>
            /// Copies the coordinates of points index and index+1 into the caller's objects; index
            /// must be between 0 and GetSegmentCount()-1.
            /// </summary>
            public void GetSegmentPoints(int index, InterfacePointBase pOne, InterfacePointBase pTwo)
            {
                pOne.X = this.HullPoints[index].X;
                pOne.Y = this.HullPoints[index].Y;
                pOne.Z = this.HullPoints[index].Z;

                pTwo.X = this.HullPoints[index + 1].X;
                pTwo.Y = this.HullPoints[index + 1].Y;
                pTwo.Z = this.HullPoints[index + 1].Z;
            }

            public void GetSegmentPoints(int index, ref TriangulationPoint pOne, ref TriangulationPoint pTwo)
            {
                pOne.SetCoord(this.HullPoints[index]);
                pTwo.SetCoord(this.HullPoints[index + 1]);
            }

            /// <summary>
            /// True only if every vertex of this polyline for which GetMinimalDistanceWithPoints
            /// returns a distance lies within tol of the other polyline. The check goes one way
            /// only. It is false when no distance was obtained.
            /// </summary>
            public bool CheckIsCorresponding(HullData otherHULL, double tol)
            {
                bool corresponding = false;
                GeoObjectPolyline plThis = this.CreatePolylineWithDirectionCalculation();
                GeoObjectPolyline plOther = otherHULL.CreatePolylineWithDirectionCalculation();
                foreach (GeoPoint gp in plThis.PL)
                {
                    if (plOther.GetMinimalDistanceWithPoints(gp, double.MaxValue, out double dist))
                    {
                        if (dist < tol)
                        {
                            corresponding = true;
                        }
                        else
                        {
                            corresponding = false;
                            break;
                        }
                    }
                }
                return corresponding;
            }

            /// <summary>
            /// Plan distance between the gravity points of the two polylines.
            /// </summary>
            public double GetCorrespondingDistance(HullData otherHULL)
            {
                GeoObjectPolyline plThis = this.CreatePolylineWithDirectionCalculation();
                GeoObjectPolyline plOther = otherHULL.CreatePolylineWithDirectionCalculation();
                GeoPoint gp = new GeoPoint();
                bool found = plThis.CalculateGravityPoint(ref gp);
                GeoPoint gpo = new GeoPoint();
                bool foundp = plOther.CalculateGravityPoint(ref gpo);

                return GeoTool.Get().PointDistance(gp, gpo);
            }

            /// <summary>
            /// True if some hull segment cuts some triangle edge at a crossing that is neither
            /// nearly collinear within angletol nor near the triangle edge's vertices within
            /// vertextol. vertextol is pushed as the VectorGeometry epsilon for the duration and
            /// popped afterwards.
            /// </summary>
            public bool HasTriangleCut(Triangle tri, double vertextol, double angletol)
            {
                bool found = false;
                GeoPoint p1 = new GeoPoint();
                GeoPoint p2 = new GeoPoint();
                GeoToolFunctionCutEdgeOnEdge gtf = new GeoToolFunctionCutEdgeOnEdge();

                valtenia.VectorGeometry.Global.PushEpsilon(vertextol, 0, "HasTriangleCut");

                for (int i = 0; i < this.GetSegmentCount(); i++)
                {
                    this.GetSegmentPoints(i, p1, p2);
                    gtf.SetFirstCutEdge(p1, p2);
                    foreach (Edge edge in tri.Edges)
                    {
                        gtf.SetSecondCutEdge(edge.StartPoint, edge.EndPoint);
                        gtf.PerformFunctionEdgeRelations();
                        if (gtf.HasEdgeCuts())
                        {
                            if (!gtf.HasNearlyCollinearAngles2D(angletol))
                            {
                                if (!gtf.IsCutNearSecondEdgeVertices2D(vertextol))
                                {
                                    found = true;
                                    break;
                                }
                            }

                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }

                valtenia.VectorGeometry.Global.PopEpsilon();

                return found;
            }

            #endregion
        }
    }
}

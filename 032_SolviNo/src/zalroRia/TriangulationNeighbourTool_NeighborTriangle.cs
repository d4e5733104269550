/*
 * Wraps one source Triangle (Original) with three neighbour slots and three edge slots numbered by
 * side. Side 1 joins P1–P2, side 2 P2–P3 and side 3 P3–P1; their opposite vertices are P3, P1 and
 * P2. Geometry is read live from Original's vertices, so flips and vertex replacements show at
 * once. Neighbour getters return null for an unused triangle unless the parent tool keeps unused
 * data, while the usage setter mirrors the flag into Original. Besides topology lookups, the class
 * provides side lengths, shape factors, areas, volumes and vertex selection by height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using solsaBex;
using lorlaZa;
using pelvaRio;
using GeometrieManager;
using drareTra;

namespace zalroRia
{
    public partial class TriangulationNeighbourTool : TriangulationCalculationContextEmbeddedTool, garvotor_interface_triangulationNeighbourTool
    {
        public class NeighbourTriangle : garvotor_interface_drawable, garvotor_interface_triangulationNeighbourToolTriangle
        {
            #region NeighbourTriangleBaseFunctions

            public TriangulationNeighbourTool ParentTool;
            public Triangle Original;

            private NeighbourTriangle neighbourT1 = null;
            private NeighbourTriangle neighbourT2 = null;
            private NeighbourTriangle neighbourT3 = null;
            private NeighbourEdge edgeT1 = null;
            private NeighbourEdge edgeT2 = null;
            private NeighbourEdge edgeT3 = null;
            /// <summary>
            /// Starts as true; the Triangle constructor overwrites it from Original.
            /// </summary>
            private bool isCurrentlyUsedTriangle = true;
            /// <summary>
            /// Scratch flag set in bulk by ResetAdditionalTriangleFlag and read by the
            /// removal-by-flag methods.
            /// </summary>
            public bool AdditionalFlag = false;

            /// <summary>
            /// Leaves Original null, and most members dereference Original.
            /// </summary>
            public NeighbourTriangle(TriangulationNeighbourTool nbtool)
            {
                this.ParentTool = nbtool;
            }

            /// <summary>
            /// Copies the usage flag from the source; the setter writes the same value back to it.
            /// </summary>
            public NeighbourTriangle(Triangle orig, TriangulationNeighbourTool nbtool)
            {
                this.Original = orig;
                this.IsCurrentlyUsedTriangle = this.Original.IsCurrentlyUsedTriangle;
                this.ParentTool = nbtool;
            }

            /// <summary>
            /// Always true while the parent tool keeps unused data; otherwise the stored flag.
            /// </summary>
            private bool InternalIsUsedTriangle()
            {
                if(this.ParentTool == null)
                {
                    return isCurrentlyUsedTriangle;
                }
                if(this.ParentTool.FLAG_DataWithUnusedTriangles)
                {
                    return true;
                }
                return isCurrentlyUsedTriangle;
            }
            #endregion

            /// <summary>
            /// Draws Original as a 3D triangle and attaches this wrapper to the drawn item.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {
                GL.AddTriangle3D(this.Original);
                GL.SetConnectedObject(this);
                return true;
            }

            #region PointInterfaceFunction
            /// <summary>
            /// Casts Original's vertex, so a vertex that is not a TriangulationPoint throws
            /// InvalidCastException.
            /// </summary>
            public TriangulationPoint GetP1()
            {
                return (TriangulationPoint)this.Original.Vertex1;
            }

            public TriangulationPoint GetP2()
            {
                return (TriangulationPoint)this.Original.Vertex2;
            }

            public TriangulationPoint GetP3()
            {
                return (TriangulationPoint)this.Original.Vertex3;
            }

            /// <summary>
            /// Copies the three vertex positions into the caller's point objects.
            /// </summary>
            public void GetPoints(InterfacePointBase p1, InterfacePointBase p2, InterfacePointBase p3)
            {
                p1.X = this.Original.Vertex1.X;
                p1.Y = this.Original.Vertex1.Y;
                p1.Z = this.Original.Vertex1.Z;
                p2.X = this.Original.Vertex2.X;
                p2.Y = this.Original.Vertex2.Y;
                p2.Z = this.Original.Vertex2.Z;
                p3.X = this.Original.Vertex3.X;
                p3.Y = this.Original.Vertex3.Y;
                p3.Z = this.Original.Vertex3.Z;
            }
            /// <summary>
            /// These accessors write straight into Original's vertex objects. Because adjacent
            /// triangles share vertices, a setter moves the vertex for all of them.
            /// </summary>
            public double P1X  {get => GetP1().X; set => GetP1().X=value;}
            public double P1Y {get => GetP1().Y; set => GetP1().Y = value; }
            public double P1Z { get => GetP1().Z; set => GetP1().Z = value; }
            public double P2X {get => GetP2().X; set => GetP2().X = value; }
            public double P2Y {get => GetP2().Y; set => GetP2().Y = value; }
            public double P2Z {get => GetP2().Z; set => GetP2().Z = value; }
            public double P3X {get => GetP3().X; set => GetP3().X = value; }
            public double P3Y {get => GetP3().Y; set => GetP3().Y = value; }
            public double P3Z {get => GetP3().Z; set => GetP3().Z = value; }
            #endregion

            #region NeighbourTriangleFunctions
            /// <summary>
            /// The neighbour getter hides an unused neighbour unless the parent tool keeps unused
            /// data; the setter stores the value unfiltered.
            /// </summary>
            public NeighbourTriangle NeighbourT1
            {
                get
                {
                    if (this.ParentTool == null)
                    {
                        return neighbourT1;
                    }
                    if(this.neighbourT1 ==null)
                    {
                        return null;
                    }
                    if((!this.neighbourT1.IsCurrentlyUsedTriangle)&&(!this.ParentTool.FLAG_DataWithUnusedTriangles))
                    {
                        return null;
                    }
                    return this.neighbourT1;
                }
                set
                {
                    this.neighbourT1 = value;
                }
            }
            public NeighbourTriangle NeighbourT2
            {
                get
                {
                    if (this.ParentTool == null)
                    {
                        return neighbourT2;
                    }
                    if (this.neighbourT2 == null)
                    {
                        return null;
                    }
                    if ((!this.neighbourT2.IsCurrentlyUsedTriangle) && (!this.ParentTool.FLAG_DataWithUnusedTriangles))
                    {
                        return null;
                    }
                    return this.neighbourT2;
                }
                set
                {
                    this.neighbourT2 = value;
                }
            }


            public NeighbourTriangle NeighbourT3
            {
                get
                {
                    if (this.ParentTool == null)
                    {
                        return neighbourT3;
                    }
                    if (this.neighbourT3 == null)
                    {
                        return null;
                    }
                    if ((!this.neighbourT3.IsCurrentlyUsedTriangle) && (!this.ParentTool.FLAG_DataWithUnusedTriangles))
                    {
                        return null;
                    }
                    return this.neighbourT3;
                }
                set
                {
                    this.neighbourT3 = value;
                }
            }

            /// <summary>
            /// The edge slots are plain fields without usage filtering.
            /// </summary>
            public NeighbourEdge EdgeT1 
            {
                get
                {
                    return this.edgeT1;
                }
                set
                {
                    this.edgeT1 = value;
                }
            }

            public NeighbourEdge EdgeT2
            {
                get
                {
                    return this.edgeT2;
                }
                set
                {
                    this.edgeT2 = value;
                }
            }

            public NeighbourEdge EdgeT3
            {
                get
                {
                    return this.edgeT3;
                }
                set
                {
                    this.edgeT3 = value;
                }
            }

            /// <summary>
            /// Yields all three slots in side order, including nulls.
            /// </summary>
            public IEnumerable<NeighbourEdge> AllEdges
            {
                get
                {
                    yield return this.EdgeT1;
                    yield return this.EdgeT2;
                    yield return this.EdgeT3;
                }
            }

            /// <summary>
            /// Detaches from neighbours and edges, then drops this triangle from its three vertex
            /// entries. The wrapper stays in NeighbourTriangleList.
            /// </summary>
            public void REMOVE_CONNECTIONS_COMPLETE(TriangulationNeighbourTool nbtool)
            {
                this.RemoveFromAllNeighboursAndEdges();
                TrianglePointConnections vertex = nbtool.GetPointConnection(this.Original.Vertex1);
                vertex?.RemoveTriangle(this);
                vertex = nbtool.GetPointConnection(this.Original.Vertex2);
                vertex?.RemoveTriangle(this);
                vertex = nbtool.GetPointConnection(this.Original.Vertex3);
                vertex?.RemoveTriangle(this);
            }

            /// <summary>
            /// Marks each existing edge of this triangle as unused.
            /// </summary>
            public void SetAllConnectedEdgesUnused()
            {
                if (null != this.EdgeT1)
                {
                    this.EdgeT1.IsUsedEdge = false;
                }
                if (null != this.EdgeT2)
                {
                    this.EdgeT2.IsUsedEdge = false;
                }
                if (null != this.EdgeT3)
                {
                    this.EdgeT3.IsUsedEdge = false;
                }
            }

            /// <summary>
            /// Replaces Original's vertices only. Neighbour slots, edge slots and vertex lists must
            /// be rewired by the caller, as SwitchTriangles does.
            /// </summary>
            public void SetSidePoints(TriangulationPoint p1, TriangulationPoint p2, TriangulationPoint p3)
            {
                this.Original.SetVertices(p1, p2, p3);
            }

            /// <summary>
            /// Counts visible neighbours, so unused ones do not count unless the parent keeps
            /// unused data.
            /// </summary>
            public int GetNeighbourCount()
            {
                int count = 0;
                if (this.NeighbourT1 != null)
                {
                    count++;
                }
                if (this.NeighbourT2 != null)
                {
                    count++;
                }
                if (this.NeighbourT3 != null)
                {
                    count++;
                }
                return count;
            }
            /// <summary>
            /// Also checks each neighbour's stored flag. This matters only while unused triangles
            /// are visible through the getters; otherwise it equals GetNeighbourCount.
            /// </summary>
            public int GetActiveNeighbourCount()
            {
                int count = 0;
                if (this.NeighbourT1 != null)
                {
                    if (NeighbourT1.isCurrentlyUsedTriangle)
                    {
                        count++;
                    }
                }
                if (this.NeighbourT2 != null)
                {
                    if (NeighbourT2.isCurrentlyUsedTriangle)
                    {
                        count++;
                    }
                }
                if (this.NeighbourT3 != null)
                {
                    if (NeighbourT3.isCurrentlyUsedTriangle)
                    {
                        count++;
                    }
                }
                return count;
            }

            /// <summary>
            /// Three minus the visible neighbours. Example: one neighbour gives 2 border sides.
            /// </summary>
            public int GetBorderEdgeCount()
            {
                int count = 3;
                if (this.NeighbourT1 != null)
                {
                    count--;
                }
                if (this.NeighbourT2 != null)
                {
                    count--;
                }
                if (this.NeighbourT3 != null)
                {
                    count--;
                }
                return count;
            }

            /// <summary>
            /// Clears every slot whose getter value equals nb.
            /// </summary>
            public void RemoveNeighbour(NeighbourTriangle nb)
            {
                if (nb == this.NeighbourT1)
                {
                    this.NeighbourT1 = null;
                }
                if (nb == this.NeighbourT2)
                {
                    this.NeighbourT2 = null;
                }
                if (nb == this.NeighbourT3)
                {
                    this.NeighbourT3 = null;
                }
            }

            /// <summary>
            /// Makes each neighbour and each edge forget this triangle; this triangle's own slots
            /// are left as they are.
            /// </summary>
            public void RemoveFromAllNeighboursAndEdges()
            {
                if (null != this.NeighbourT1)
                {
                    this.NeighbourT1.RemoveNeighbour(this);
                }
                if (null != this.NeighbourT2)
                {
                    this.NeighbourT2.RemoveNeighbour(this);
                }
                if (null != this.NeighbourT3)
                {
                    this.NeighbourT3.RemoveNeighbour(this);
                }

                if (null != this.EdgeT1)
                {
                    this.EdgeT1.RemoveNeighbour(this);
                }
                if (null != this.EdgeT2)
                {
                    this.EdgeT2.RemoveNeighbour(this);
                }
                if (null != this.EdgeT3)
                {
                    this.EdgeT3.RemoveNeighbour(this);
                }
            }

            /// <summary>
            /// False as soon as one getter reads null, whether missing or unused.
            /// </summary>
            public bool HasAllThreeNeighbours()
            {
                if((null == NeighbourT1)|| (null == NeighbourT2)|| (null == NeighbourT3))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Returns the Z of the first vertex pair closer than 0.001 in height, checked as
            /// P1–P2, then P2–P3, then P3–P1, and 0 when none is. Example: Z values 5.0, 7.0 and
            /// 5.0005 match only on P3–P1 and return 5.0005.
            /// </summary>
            public double getSameZ()
            {
                double z = 0;

                if(Math.Abs(GetP1().Z-GetP2().Z)<0.001)
                {
                    z = GetP1().Z;
                    return z;
                }

                if (Math.Abs(GetP2().Z - GetP3().Z) < 0.001)
                {
                    z = GetP2().Z;
                    return z;
                }

                if (Math.Abs(GetP3().Z - GetP1().Z) < 0.001)
                {
                    z = GetP3().Z;
                    return z;
                }

                return z;
            }

            /// <summary>
            /// Longest 3D side divided by the distance CheckPointOnLineDistance reports for the
            /// opposite vertex. On ties the later side wins. Returns 1 when that distance is 0.
            /// Example: a longest side of 10 with distance 0.5 gives 20.
            /// </summary>
            public double GetSideFactor()
            {
                GeoPoint sPoint = new GeoPoint();
                double x = 0;
                double dist = 0;
                double l = GeoTool.Get().CoordDistance3D(this.GetP1().X, GetP1().Y, GetP1().Z, GetP2().X, GetP2().Y, GetP2().Z);
                double m = GeoTool.Get().CoordDistance3D(this.GetP2().X, GetP2().Y, GetP2().Z, GetP3().X, GetP3().Y, GetP3().Z);
                double n = GeoTool.Get().CoordDistance3D(this.GetP3().X, GetP3().Y, GetP3().Z, GetP1().X, GetP1().Y, GetP1().Z);
                bool distset = false;
                if (l >= m && l >= n)
                {
                    x = l;
                    GeoTool.MeetPointDef gmp = GeoTool.Get().CheckPointOnLineDistance(this.GetP1(), this.GetP2(), this.GetP3(), ref sPoint, out dist);
                    distset = true;
                }
                if(m >= l && m>=n)
                {
                    x = m;
                    GeoTool.MeetPointDef gmp = GeoTool.Get().CheckPointOnLineDistance(this.GetP2(), this.GetP3(), this.GetP1(), ref sPoint, out dist);
                    distset = true;
                }
                if(n >=l && n >=m)
                {
                    x = n;
                    GeoTool.MeetPointDef gmp = GeoTool.Get().CheckPointOnLineDistance(this.GetP3(), this.GetP1(), this.GetP2(), ref sPoint, out dist);
                    distset = true;
                }

                if ((distset)&&(dist>0))
                {
                    return Math.Abs(x / dist);
                }
                return 1;
            }


            public double GetSmallestSideLength2D()
            {
                double l = GeoTool.Get().CoordDistance2D(this.GetP1().X, GetP1().Y, GetP2().X, GetP2().Y);
                double m = GeoTool.Get().CoordDistance2D(this.GetP2().X, GetP2().Y, GetP3().X, GetP3().Y);
                double n = GeoTool.Get().CoordDistance2D(this.GetP3().X, GetP3().Y, GetP1().X, GetP1().Y);
                return Math.Min(Math.Min(l, m), n);
            }

            public double GetLargestSideLength2D()
            {
                double l = GeoTool.Get().CoordDistance2D(this.GetP1().X, GetP1().Y, GetP2().X, GetP2().Y);
                double m = GeoTool.Get().CoordDistance2D(this.GetP2().X, GetP2().Y, GetP3().X, GetP3().Y);
                double n = GeoTool.Get().CoordDistance2D(this.GetP3().X, GetP3().Y, GetP1().X, GetP1().Y);
                return Math.Max(Math.Max(l, m), n);
            }

            public double GetSmallestSideLength3D()
            {
                double l = GeoTool.Get().CoordDistance3D(this.GetP1().X, GetP1().Y, GetP1().Z, GetP2().X, GetP2().Y, GetP2().Z);
                double m = GeoTool.Get().CoordDistance3D(this.GetP2().X, GetP2().Y, GetP2().Z, GetP3().X, GetP3().Y, GetP3().Z);
                double n = GeoTool.Get().CoordDistance3D(this.GetP3().X, GetP3().Y, GetP3().Z, GetP1().X, GetP1().Y, GetP1().Z);
                return Math.Min(Math.Min(l, m), n);
            }

            public double GetLargestSideLength3D()
            {
                double l = GeoTool.Get().CoordDistance3D(this.GetP1().X, GetP1().Y, GetP1().Z, GetP2().X, GetP2().Y, GetP2().Z);
                double m = GeoTool.Get().CoordDistance3D(this.GetP2().X, GetP2().Y, GetP2().Z, GetP3().X, GetP3().Y, GetP3().Z);
                double n = GeoTool.Get().CoordDistance3D(this.GetP3().X, GetP3().Y, GetP3().Z, GetP1().X, GetP1().Y, GetP1().Z);
                return Math.Max(Math.Max(l, m), n);
            }

            /// <summary>
            /// The reverse ratio for the same side, distance over longest side. Example: 0.5 over
            /// 10 gives 0.05.
            /// </summary>
            public double GetSmallestSideFactor()
            {
                GeoPoint sPoint = new GeoPoint();
                double x = 0;
                double dist = 0;
                double l = GeoTool.Get().CoordDistance3D(this.GetP1().X, GetP1().Y, GetP1().Z, GetP2().X, GetP2().Y, GetP2().Z);
                double m = GeoTool.Get().CoordDistance3D(this.GetP2().X, GetP2().Y, GetP2().Z, GetP3().X, GetP3().Y, GetP3().Z);
                double n = GeoTool.Get().CoordDistance3D(this.GetP3().X, GetP3().Y, GetP3().Z, GetP1().X, GetP1().Y, GetP1().Z);

                if (l >= m && l >= n)
                {
                    x = l;
                    GeoTool.MeetPointDef gmp = GeoTool.Get().CheckPointOnLineDistance(this.GetP1(), this.GetP2(), this.GetP3(), ref sPoint, out dist);
                }
                if (m >= l && m >= n)
                {
                    x = m;
                    GeoTool.MeetPointDef gmp = GeoTool.Get().CheckPointOnLineDistance(this.GetP2(), this.GetP3(), this.GetP1(), ref sPoint, out dist);
                }
                if (n >= l && n >= m)
                {
                    x = n;
                    GeoTool.MeetPointDef gmp = GeoTool.Get().CheckPointOnLineDistance(this.GetP3(), this.GetP1(), this.GetP2(), ref sPoint, out dist);
                }
                return Math.Abs(dist / x);
            }

            /// <summary>
            /// Length of the perpendicular from the opposite vertex onto the line of the longest 3D
            /// side; 0 when PerpendicularOn returns null. SwitchTriangles compares crossing
            /// distances with this value.
            /// </summary>
            public double GetTriangleGauge3D()
            {
                double gauge = 0;

                Point sides1, sides2, extern1;
                sides1 = sides2 = extern1 = null;
                int indexOfmx = this.GetLongestSideIndex3D();
                if (indexOfmx == 1)
                {
                    sides1 = Original.Vertex1;
                    sides2 = Original.Vertex2;
                    extern1 = Original.Vertex3;
                }
                else if (indexOfmx == 2)
                {
                    sides1 = Original.Vertex2;
                    sides2 = Original.Vertex3;
                    extern1 = Original.Vertex1;
                }
                else if (indexOfmx == 3)
                {
                    sides1 = Original.Vertex3;
                    sides2 = Original.Vertex1;
                    extern1 = Original.Vertex2;
                }
                Edge baseedge = new Edge(sides1, sides2);
                Edge measurepoint = extern1.PerpendicularOn(baseedge.ToLine());
                if (null != measurepoint)
                {
                    gauge = measurepoint.Length;
                }

                return gauge;
            }

            /// <summary>
            /// True when a longest side, measured with PointDistance, has a neighbour in use; with
            /// tied longest sides any one of them is enough.
            /// </summary>
            public bool HasLargestActiveSideNeighbour()
            {
                bool hasone = false;
                double x = GeoTool.Get().PointDistance(GetP1(), GetP2());
                double m = GeoTool.Get().PointDistance(GetP2(), GetP3());
                double n = GeoTool.Get().PointDistance(GetP3(), GetP1());

                if (x >= m && x >= n)
                {
                    if (NeighbourT1 != null)
                    {
                        if (NeighbourT1.isCurrentlyUsedTriangle)
                        {
                            hasone = true;
                        }
                    }
                }
                if (m >= x && m >= n)
                {
                    if (NeighbourT2 != null)
                    {
                        if (NeighbourT2.isCurrentlyUsedTriangle)
                        {
                            hasone = true;
                        }
                    }
                }
                if (n >= x && n >= m)
                {
                    if (NeighbourT3 != null)
                    {
                        if (NeighbourT3.isCurrentlyUsedTriangle)
                        {
                            hasone = true;
                        }
                    }
                }

                return hasone;

            }


            /// <summary>
            /// Maps 1 to 3 to the neighbour slots; any other index gives null.
            /// </summary>
            public NeighbourTriangle GetNeighbourByIndex(int index)
            {
                if (index == 1)
                {
                    return NeighbourT1;
                }
                else if (index == 2)
                {
                    return NeighbourT2;
                }
                else if (index == 3)
                {
                    return NeighbourT3;
                }
                return null;
            }

            /// <summary>
            /// Compares the Length of the edge objects, so all three edge slots must be set.
            /// </summary>
            public NeighbourEdge getShortestEdge()
            {
                NeighbourEdge ret = null;
                if (EdgeT1.Length < EdgeT2.Length)
                {
                    if (EdgeT1.Length < EdgeT3.Length)
                    {
                        ret = EdgeT1;
                    }
                    else
                    {
                        ret = EdgeT3;
                    }
                }
                else if (EdgeT2.Length < EdgeT3.Length)
                {
                    ret = EdgeT2;
                }
                else
                {
                    ret = EdgeT3;
                }
                return ret;
            }

            /// <summary>
            /// True when the shortest edge has exactly one visible neighbour.
            /// </summary>
            public bool isShortestBorder()
            {
                if (getShortestEdge().IsBorderEdge())
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Maps 1 to 3 to the edge slots; any other index gives null.
            /// </summary>
            public NeighbourEdge GetNeighbourEdgeByIndex(int index)
            {
                if (index == 1)
                {
                    return EdgeT1;
                }
                else if (index == 2)
                {
                    return EdgeT2;
                }
                else if (index == 3)
                {
                    return EdgeT3;
                }
                return null;
            }

            /// <summary>
            /// Returns the side index under which the given triangle is listed, or 0; if listed
            /// more than once the last slot wins.
            /// </summary>
            public int GetNeighbourSideIndex(NeighbourTriangle neighbourToThis)
            {
                int ret = 0;
                if (null != NeighbourT1)
                {
                    if (NeighbourT1 == neighbourToThis)
                    {
                        ret = 1;
                    }
                }
                if (null != NeighbourT2)
                {
                    if (NeighbourT2 == neighbourToThis)
                    {
                        ret = 2;
                    }
                }
                if (null != NeighbourT3)
                {
                    if (NeighbourT3 == neighbourToThis)
                    {
                        ret = 3;
                    }
                }
                return ret;
            }

            /// <summary>
            /// Coarse proximity test: plan distance between centres at most the sum of both longest
            /// plan sides. Example: longest sides 3 and 4 with centres 6 apart give true.
            /// </summary>
            public bool CheckAffectedByTriangle(NeighbourTriangle other)
            {
                bool ret = false;

                double mThis = this.GetLongestSide2D();
                double xc, yc;
                xc = yc = 0;
                this.GetCenter(ref xc, ref yc);

                double mOther = other.GetLongestSide2D();
                double xo, yo;
                xo = yo = 0;
                other.GetCenter(ref xo, ref yo);

                if (GeoTool.Get().CoordDistance2D(xc, yc, xo, yo) <= (mThis + mOther))
                {
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// True when the point is within the longest plan side of this triangle's centre.
            /// </summary>
            public bool CheckAffectedByPoint(double otherX, double otherY)
            {
                bool ret = false;

                double mThis = this.GetLongestSide2D();
                double xc, yc;
                xc = yc = 0;
                this.GetCenter(ref xc, ref yc);

                if (GeoTool.Get().CoordDistance2D(xc, yc, otherX, otherY) <= (mThis))
                {
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// double.MinValue is only a neutral start value for the maximum.
            /// </summary>
            public double GetLongestSide2D()
            {
                return Math.Max(Math.Max(Math.Max(double.MinValue, GeoTool.Get().CoordDistance2D(P1X, P1Y, P2X, P2Y)), GeoTool.Get().CoordDistance2D(P2X, P2Y, P3X, P3Y)), GeoTool.Get().CoordDistance2D(P3X, P3Y, P1X, P1Y));
            }

            public double GetLongestSide3D()
            {
                return Math.Max(Math.Max(Math.Max(double.MinValue, GeoTool.Get().CoordDistance3D(P1X,P1Y,P1Z,P2X,P2Y,P2Z)), GeoTool.Get().CoordDistance3D(P2X, P2Y, P2Z, P3X, P3Y, P3Z)), GeoTool.Get().CoordDistance3D(P3X, P3Y, P3Z, P1X, P1Y, P1Z));
            }

            /// <summary>
            /// Ties go to the later side, so an equilateral triangle returns 3; 0 only when no
            /// comparison holds.
            /// </summary>
            public int GetLongestSideIndex2D()
            {
                int ret = 0;
                double l = GeoTool.Get().CoordDistance2D(P1X, P1Y, P2X, P2Y);
                double m = GeoTool.Get().CoordDistance2D(P2X, P2Y, P3X, P3Y);
                double n = GeoTool.Get().CoordDistance2D(P3X, P3Y, P1X, P1Y);
                if (l >= m && l >= n)
                {
                    ret = 1;
                }
                if (m >= l && m >= n)
                {
                    ret = 2;
                }
                if (n >= l && n >= m)
                {
                    ret = 3;
                }
                return ret;
            }

            /// <summary>
            /// 3D variant using DistanceTo, with the same rule that the later side wins ties.
            /// </summary>
            public int GetLongestSideIndex3D()
            {
                int ret = 0;
                double l = Original.Vertex1.DistanceTo(Original.Vertex2);
                double m = Original.Vertex2.DistanceTo(Original.Vertex3);
                double n = Original.Vertex3.DistanceTo(Original.Vertex1);
                if (l >= m)
                {
                    if (l >= n)
                    {
                        ret = 1;
                    }
                }
                if (m >= l && m >= n)
                {
                    ret = 2;
                }
                if (n >= l && n >= m)
                {
                    ret = 3;
                }
                return ret;
            }

            /// <summary>
            /// The centre accessors read Original.Center; the 2D forms drop Z.
            /// </summary>
            public void GetCenter(ref double xc, ref double yc)
            {
                xc = this.Original.Center.X;
                yc = this.Original.Center.Y;
            }

            public InterfacePointBase GetCenter()
            {
                return this.Original.Center;
            }

            public void GetCenter(ref GeoPoint cp)
            {
                cp.X = this.Original.Center.X;
                cp.Y = this.Original.Center.Y;
            }

            public void GetCenter3D(ref double xc, ref double yc, ref double zc)
            {
                xc = this.Original.Center.X;
                yc = this.Original.Center.Y;
                zc = this.Original.Center.Z;
            }

            public void GetCenter3D(ref GeoPoint3D cp)
            {
                cp.X = this.Original.Center.X;
                cp.Y = this.Original.Center.Y;
                cp.Z = this.Original.Center.Z;
            }

            /// <summary>
            /// Inside test with zero tolerance.
            /// </summary>
            public bool CheckInside(InterfacePointBase checkpoint)
            {
                return this.CheckInside(checkpoint,0);
            }

            public bool CheckInside(InterfacePointBase checkpoint, double tol)
            {
                return TriangleCalculationTool.CheckInside(Original, checkpoint, tol);

            }

            /// <summary>
            /// Heron's formula on the 3D side lengths. Example: sides 3, 4 and 5 give s = 6 and an
            /// area of sqrt(6·3·2·1) = 6. A NaN result from a degenerate triangle is returned as 0.
            /// </summary>
            public double CalculateArea3D()
            {
                double dx12 = GeoTool.Get().CoordDistance3D(this.P1X, this.P1Y, this.P1Z, this.P2X, this.P2Y, this.P2Z);
                double dx23 = GeoTool.Get().CoordDistance3D(this.P2X, this.P2Y, this.P2Z, this.P3X, this.P3Y, this.P3Z);
                double dx13 = GeoTool.Get().CoordDistance3D(this.P3X, this.P3Y, this.P3Z, this.P1X, this.P1Y, this.P1Z);
                double s = (dx12 + dx23 + dx13) / 2;
                double area = Math.Sqrt(s * (s - dx12) * (s - dx23) * (s - dx13));
                if(double.IsNaN(area))
                {
                    area = 0;
                }

                return area;
            }

            /// <summary>
            /// Shoelace sum in plan: each side adds (xs−xe)(ys+ye), and half the absolute total is
            /// the area. Example: (0,0), (4,0), (0,3) gives 0 + 12 + 0 = 12, so the area is 6.
            /// </summary>
            public double CalculateArea2D()
            {
                double xs = 0;
                double ys = 0;
                double xe = 0;
                double ye = 0;
                double area = 0;
                for (int i = 0; i < 3; i++)
                {
                    if (i == 0)
                    {
                        xs = this.P1X;
                        ys = this.P1Y;
                        xe = this.P2X;
                        ye = this.P2Y;
                    }
                    else if (i == 1)
                    {
                        xs = this.P2X;
                        ys = this.P2Y;
                        xe = this.P3X;
                        ye = this.P3Y;
                    }
                    else if (i == 2)
                    {
                        xs = this.P3X;
                        ys = this.P3Y;
                        xe = this.P1X;
                        ye = this.P1Y;
                    }
                    area += (xs - xe) * (ys + ye);
                }
                area = Math.Abs(area / 2);
                return area;
            }

            /// <summary>
            /// Plan area times mean vertex height. Example: area 6 with Z values 1, 2 and 3 gives
            /// 12.
            /// </summary>
            public double CalculateVolume()
            {
                return this.CalculateVolume(this.CalculateArea2D());
            }

            public double CalculateVolume(double area)
            {
                return area * ((this.P1Z + this.P2Z+this.P3Z)/3);
            }

            /// <summary>
            /// Same prism volume measured from the base height minz.
            /// </summary>
            public double CalculateVolume(double area, double minz)
            {
                return area * ((this.P1Z - minz + this.P2Z - minz + this.P3Z-minz) / 3);
            }
            /// <summary>
            /// The getter returns the stored flag; the setter also mirrors the value into Original.
            /// </summary>
            public bool IsCurrentlyUsedTriangle
            {
                get
                {
                    return this.isCurrentlyUsedTriangle;
                }
                set
                {
                    this.isCurrentlyUsedTriangle = value;
                    this.Original.IsCurrentlyUsedTriangle = value;
                }
            }

            public bool GetFlagIsUsedTriangle()
            {
                return this.isCurrentlyUsedTriangle;
            }

            public bool CheckOnlySizes2D()
            {
                return this.CheckOnlySizes2D(0.000001);
            }

            /// <summary>
            /// False when any plan side is shorter than tol, or when the longest side equals the
            /// sum of the other two within tol/10. Example: (0,0), (1,0), (2,0) gives 2 − (1+1) =
            /// 0, so the triangle is collinear and false is returned.
            /// </summary>
            public bool CheckOnlySizes2D(double tol)
            {
                bool couldexist = true;
                double l = GeoTool.Get().PointDistance(this.GetP1(), this.GetP2());
                double m = GeoTool.Get().PointDistance(this.GetP2(), this.GetP3());
                double n = GeoTool.Get().PointDistance(this.GetP3(), this.GetP1());
                if ((l < tol) || (m < tol) || (n < tol))
                {
                    couldexist = false;
                }
                else
                {
                    double longest = double.MaxValue;
                    double rest = double.MinValue;
                    if (l >= m && l >= n)
                    {
                        longest = l;
                        rest = m + n;
                    }
                    else if (m >= l && m >= n)
                    {
                        longest = m;
                        rest = l + n;
                    }
                    else if (n >= l && n >= m)
                    {
                        longest = n;
                        rest = l + m;
                    }
                    if (Math.Abs(longest - rest) < (tol / 10))
                    {
                        couldexist = false;
                    }

                }
                return couldexist;
            }

            /// <summary>
            /// Returns the endpoints of side index in vertex order, or false with nulls for an
            /// index outside 1 to 3.
            /// </summary>
            public bool GetSidepointsByIndex(int index, out TriangulationPoint pOne, out TriangulationPoint pTwo)
            {
                bool ret = false;
                pOne = pTwo = null;
                if (index == 1)
                {
                    pOne = this.GetP1();
                    pTwo = this.GetP2();
                    ret = true;
                }
                else if (index == 2)
                {
                    pOne = this.GetP2();
                    pTwo = this.GetP3();
                    ret = true;
                }
                else if (index == 3)
                {
                    pOne = this.GetP3();
                    pTwo = this.GetP1();
                    ret = true;
                }
                return ret;
            }

            /// <summary>
            /// Returns the vertex across side index: 1→P3, 2→P1, 3→P2.
            /// </summary>
            public bool GetOppositePointByIndex(int index, out TriangulationPoint pop)
            {
                bool ret = false;
                pop = null;
                if (index == 1)
                {
                    pop = this.GetP3();
                    ret = true;
                }
                else if (index == 2)
                {
                    pop = this.GetP1();
                    ret = true;
                }
                else if (index == 3)
                {
                    pop = this.GetP2();
                    ret = true;
                }
                return ret;
            }

            /// <summary>
            /// Matches the two points against each side by reference, in either order, and returns
            /// the remaining vertex; false when they are not a side.
            /// </summary>
            public bool GetOppositePointByPoints(TriangulationPoint pa, TriangulationPoint pe, out TriangulationPoint pop)
            {
                bool ret = false;
                pop = null;

                if ((pa) == (this.GetP1()) && (pe) == (this.GetP2()) || (pe) == (this.GetP1()) && (pa) == (this.GetP2()))
                {
                    pop = this.GetP3();
                    ret = true;
                }
                if ((pa) == (this.GetP2()) && (pe) == (this.GetP3()) || (pe) == (this.GetP2()) && (pa) == (this.GetP3()))
                {
                    pop = this.GetP1();
                    ret = true;
                }
                if ((pa) == (this.GetP3()) && (pe) == (this.GetP1()) || (pe) == (this.GetP3()) && (pa) == (this.GetP1()))
                {
                    pop = this.GetP2();
                    ret = true;
                }
                return ret;
            }

            /// <summary>
            /// Same as GetOppositePointByPoints, using the edge's endpoints cast to
            /// TriangulationPoint.
            /// </summary>
            public bool GetOppositePointByEdge(NeighbourEdge nbedge, out TriangulationPoint pop)
            {
                bool ret = false;
                pop = null;

                TriangulationPoint pa = (TriangulationPoint)nbedge.StartPoint;
                TriangulationPoint pe = (TriangulationPoint)nbedge.EndPoint;

                if ((pa) == (this.GetP1()) && (pe) == (this.GetP2()) || (pe) == (this.GetP1()) && (pa) == (this.GetP2()))
                {
                    pop = this.GetP3();
                    ret = true;
                }
                if ((pa) == (this.GetP2()) && (pe) == (this.GetP3()) || (pe) == (this.GetP2()) && (pa) == (this.GetP3()))
                {
                    pop = this.GetP1();
                    ret = true;
                }
                if ((pa) == (this.GetP3()) && (pe) == (this.GetP1()) || (pe) == (this.GetP3()) && (pa) == (this.GetP1()))
                {
                    pop = this.GetP2();
                    ret = true;
                }
                return ret;
            }

            /// <summary>
            /// Given one side at the vertex, returns the neighbour across the other side at that
            /// vertex. Example: vertex P1 with EdgeT1 (side P1–P2) returns NeighbourT3. Returns
            /// null when the edge is not a side at that vertex.
            /// </summary>
            public NeighbourTriangle GetAdjacentNeighbourTriangleByEdgeAndVertex(NeighbourEdge nbedge, TriangulationPoint nbvertex)
            {
                NeighbourTriangle nbt = null;
                if (Original.Vertex1 == nbvertex)
                {
                    if (EdgeT1 == nbedge)
                    {
                        nbt = NeighbourT3;
                    }
                    else if (EdgeT3 == nbedge)
                    {
                        nbt = NeighbourT1;
                    }
                }
                else if (Original.Vertex2 == nbvertex)
                {
                    if (EdgeT1 == nbedge)
                    {
                        nbt = NeighbourT2;
                    }
                    else if (EdgeT2 == nbedge)
                    {
                        nbt = NeighbourT1;
                    }
                }
                else if (Original.Vertex3 == nbvertex)
                {
                    if (EdgeT2 == nbedge)
                    {
                        nbt = NeighbourT3;
                    }
                    else if (EdgeT3 == nbedge)
                    {
                        nbt = NeighbourT2;
                    }
                }
                return nbt;
            }

            /// <summary>
            /// Also returns the other side's edge, plus the side not touching the vertex and its
            /// neighbour. Example: vertex P2 with EdgeT1 gives adjacent side 2 and opposite side 3.
            /// </summary>
            public bool GetAdjacentNeighbourTriangleByEdgeAndVertex(NeighbourEdge searchedge, TriangulationPoint searchvertex, out NeighbourTriangle adjacentri, out NeighbourEdge adjacentedge, out NeighbourTriangle oppositetri, out NeighbourEdge oppositeedge)
            {
                bool ret = false;
                adjacentri = null;
                adjacentedge = null;
                oppositetri = null;
                oppositeedge = null;

                if (Original.Vertex1 == searchvertex)
                {
                    if (EdgeT1 == searchedge)
                    {
                        adjacentri = NeighbourT3;
                        adjacentedge = EdgeT3;
                        oppositetri = NeighbourT2;
                        oppositeedge = EdgeT2;
                        ret = true;
                    }
                    else if (EdgeT3 == searchedge)
                    {
                        adjacentri = NeighbourT1;
                        adjacentedge = EdgeT1;
                        oppositetri = NeighbourT2;
                        oppositeedge = EdgeT2;
                        ret = true;
                    }
                }
                else if (Original.Vertex2 == searchvertex)
                {
                    if (EdgeT1 == searchedge)
                    {
                        adjacentri = NeighbourT2;
                        adjacentedge = EdgeT2;
                        oppositetri = NeighbourT3;
                        oppositeedge = EdgeT3;
                        ret = true;
                    }
                    else if (EdgeT2 == searchedge)
                    {
                        adjacentri = NeighbourT1;
                        adjacentedge = EdgeT1;
                        oppositetri = NeighbourT3;
                        oppositeedge = EdgeT3;
                        ret = true;
                    }
                }
                else if (Original.Vertex3 == searchvertex)
                {
                    if (EdgeT2 == searchedge)
                    {
                        adjacentri = NeighbourT3;
                        adjacentedge = EdgeT3;
                        oppositetri = NeighbourT1;
                        oppositeedge = EdgeT1;
                        ret = true;
                    }
                    else if (EdgeT3 == searchedge)
                    {
                        adjacentri = NeighbourT2;
                        adjacentedge = EdgeT2;
                        oppositetri = NeighbourT1;
                        oppositeedge = EdgeT1;
                        ret = true;
                    }
                }
                return ret;
            }

            /// <summary>
            /// Edge-only form, used to rotate around a vertex from one edge to the next.
            /// </summary>
            public NeighbourEdge GetAdjacentNeighbourEdgeByEdgeAndVertex(NeighbourEdge nbedge, TriangulationPoint nbvertex)
            {
                NeighbourEdge nbe = null;
                if (Original.Vertex1 == nbvertex)
                {
                    if (EdgeT1 == nbedge)
                    {
                        nbe = EdgeT3;
                    }
                    else if (EdgeT3 == nbedge)
                    {
                        nbe = EdgeT1;
                    }
                }
                else if (Original.Vertex2 == nbvertex)
                {
                    if (EdgeT1 == nbedge)
                    {
                        nbe = EdgeT2;
                    }
                    else if (EdgeT2 == nbedge)
                    {
                        nbe = EdgeT1;
                    }
                }
                else if (Original.Vertex3 == nbvertex)
                {
                    if (EdgeT2 == nbedge)
                    {
                        nbe = EdgeT3;
                    }
                    else if (EdgeT3 == nbedge)
                    {
                        nbe = EdgeT2;
                    }
                }
                return nbe;
            }

            /// <summary>
            /// Returns 1 to 3 for the vertex compared with ==, or 0.
            /// </summary>
            public int GetVertexIndexByVertexReference(Point vertex)
            {
                if (vertex == this.GetP1())
                {
                    return 1;
                }
                if (vertex == this.GetP2())
                {
                    return 2;
                }
                if (vertex == this.GetP3())
                {
                    return 3;
                }
                return 0;
            }

            /// <summary>
            /// Writes the vertex into Original only; indexes outside 1 to 3 are ignored. Vertex
            /// entries and links are not updated.
            /// </summary>
            public void SetVertexReferenceByIndex(Point vertex, int index)
            {
                if (index == 1)
                {
                    this.Original.Vertex1 = vertex;
                }
                else
                {
                    if (index == 2)
                    {
                        this.Original.Vertex2 = vertex;
                    }
                    else
                    {
                        if (index == 3)
                        {
                            this.Original.Vertex3 = vertex;
                        }
                    }
                }
            }

            /// <summary>
            /// Flips with the neighbour across the side nearest to onpoint, without the quality
            /// check. Returns false when that side has no neighbour or the flip is not made.
            /// </summary>
            public bool SwitchTrianglesByNearestEdgePoint(TriangulationNeighbourTool nbtool, InterfacePointBase onpoint)
            {
                int index = this.GetClosestEdgeIndex(onpoint);
                if (index == 0)
                {
                    return false;
                }
                NeighbourTriangle neighbourTriangle = this.GetNeighbourByIndex(index);
                if (neighbourTriangle == null)
                {
                    return false;
                }
                if (TriangulationNeighbourTool.SwitchTriangles(nbtool, this, neighbourTriangle))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns the tips of this triangle and of the neighbour across the side nearest to
            /// onpoint.
            /// </summary>
            public bool GetNeighboursOppositePoints(InterfacePointBase onpoint, out TriangulationPoint pointOne, out TriangulationPoint pointTwo)
            {
                pointOne = pointTwo = null;
                int index = this.GetClosestEdgeIndex(onpoint);
                if (index == 0)
                {
                    return false;
                }
                NeighbourTriangle neighbourTriangle = this.GetNeighbourByIndex(index);
                if (neighbourTriangle == null)
                {
                    return false;
                }
                if (TriangulationNeighbourTool.NeighbourTriangle.GetNeighboursOppositePoints(this, neighbourTriangle, out pointOne, out pointTwo))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Compares the distances reported for sides 1 to 3. The comparison is strict, so ties
            /// keep the earlier side; the third side's distance is not stored as a new minimum
            /// because nothing follows it.
            /// </summary>
            public int GetClosestEdgeIndex(InterfacePointBase onpoint)
            {
                int ret = 0;
                GeoPoint iPoint = new GeoPoint();
                double min = double.MaxValue / 2;
                double dist;

                this.GetSidepointsByIndex(1, out TriangulationPoint pOne, out TriangulationPoint pTwo);
                GeoTool.MeetPointDef gmpdOne = GeoTool.Get().CheckPointOnLineDistance(pOne, pTwo, onpoint, ref iPoint, out dist);
                if (dist < min)
                {
                    min = dist;
                    ret = 1;
                }

                this.GetSidepointsByIndex(2, out pOne, out pTwo);
                GeoTool.MeetPointDef gmpdTwo = GeoTool.Get().CheckPointOnLineDistance(pOne, pTwo, onpoint, ref iPoint, out dist);
                if (dist < min)
                {
                    min = dist;
                    ret = 2;
                }

                this.GetSidepointsByIndex(3, out pOne, out pTwo);
                GeoTool.MeetPointDef gmpdThree = GeoTool.Get().CheckPointOnLineDistance(pOne, pTwo, onpoint, ref iPoint, out dist);
                if (dist < min)
                {
                    ret = 3;
                }
                return ret;
            }

            /// <summary>
            /// The triangles must list each other; the two tips are then read from those side
            /// indexes.
            /// </summary>
            private static bool GetNeighboursOppositePoints(NeighbourTriangle nbOne, NeighbourTriangle nbTwo, out TriangulationPoint pointOne, out TriangulationPoint pointTwo)
            {
                pointOne = pointTwo = null;
                if (!TriangulationNeighbourTool.NeighbourTriangle.CheckTrianglesAreNeighbours(nbOne, nbTwo))
                {
                    return false;
                }

                int indexOne = nbOne.GetNeighbourSideIndex(nbTwo);
                bool gotPOne = nbOne.GetOppositePointByIndex(indexOne, out pointOne);

                int indexTwo = nbTwo.GetNeighbourSideIndex(nbOne);
                bool gotPTwo = nbTwo.GetOppositePointByIndex(indexTwo, out pointTwo);

                return true;
            }

            private static bool CheckTrianglesAreNeighbours(NeighbourTriangle nbOne, NeighbourTriangle nbTwo)
            {
                if ((nbOne.GetNeighbourSideIndex(nbTwo) > 0) && (nbTwo.GetNeighbourSideIndex(nbOne) > 0))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns the neighbour slot of the side formed by pa and pe, or null when they are
            /// not a side.
            /// </summary>
            public NeighbourTriangle GetNeighbourByPoints(TriangulationPoint pa, TriangulationPoint pe)
            {
                NeighbourTriangle nbtri = null;
                if ((pa) == (this.GetP1()) && (pe) == (this.GetP2()) || (pe) == (this.GetP1()) && (pa) == (this.GetP2()))
                {
                    nbtri = this.NeighbourT1;
                }
                if ((pa) == (this.GetP2()) && (pe) == (this.GetP3()) || (pe) == (this.GetP2()) && (pa) == (this.GetP3()))
                {
                    nbtri = this.NeighbourT2;
                }
                if ((pa) == (this.GetP3()) && (pe) == (this.GetP1()) || (pe) == (this.GetP3()) && (pa) == (this.GetP1()))
                {
                    nbtri = this.NeighbourT3;
                }
                return nbtri;
            }

            /// <summary>
            /// Sets the slot of the first side matched by pa and pe and returns true; false when
            /// they are not a side.
            /// </summary>
            public bool SetNeighbourByPoints(TriangulationPoint pa, TriangulationPoint pe, NeighbourTriangle nbtri)
            {
                if ((pa) == (this.GetP1()) && (pe) == (this.GetP2()) || (pe) == (this.GetP1()) && (pa) == (this.GetP2()))
                {
                    this.NeighbourT1 = nbtri;
                    return true;
                }
                if ((pa) == (this.GetP2()) && (pe) == (this.GetP3()) || (pe) == (this.GetP2()) && (pa) == (this.GetP3()))
                {
                    this.NeighbourT2 = nbtri;
                    return true;
                }
                if ((pa) == (this.GetP3()) && (pe) == (this.GetP1()) || (pe) == (this.GetP3()) && (pa) == (this.GetP1()))
                {
                    this.NeighbourT3 = nbtri;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns the edge slot of the side formed by pa and pe, or null.
            /// </summary>
            public NeighbourEdge GetNeighbourEdgeByPoints(TriangulationPoint pa, TriangulationPoint pe)
            {
                NeighbourEdge nbe = null;
                if ((pa) == (this.GetP1()) && (pe) == (this.GetP2()) || (pe) == (this.GetP1()) && (pa) == (this.GetP2()))
                {
                    nbe = this.EdgeT1;
                }
                if ((pa) == (this.GetP2()) && (pe) == (this.GetP3()) || (pe) == (this.GetP2()) && (pa) == (this.GetP3()))
                {
                    nbe = this.EdgeT2;
                }
                if ((pa) == (this.GetP3()) && (pe) == (this.GetP1()) || (pe) == (this.GetP3()) && (pa) == (this.GetP1()))
                {
                    nbe = this.EdgeT3;
                }
                return nbe;
            }


            /// <summary>
            /// Replaces oldP by newP in this triangle and in every visible neighbour except
            /// neigbourToDel. It then links this triangle and otherNeighbour in the slots that held
            /// neigbourToDel. Returns whether this triangle itself had oldP. Vertex entries are not
            /// touched.
            /// </summary>
            public bool replacePointInNeighbours(Point oldP, Point newP, NeighbourTriangle neigbourToDel, NeighbourTriangle otherNeighbour)
            {
                bool ok = replacePointInTri(this, oldP, newP);

                if (this.NeighbourT1 != null)
                {
                    if ((neigbourToDel) != (this.NeighbourT1))
                    {
                        bool ok1 = replacePointInTri(this.NeighbourT1, oldP, newP);
                    }
                }

                if (this.NeighbourT2 != null)
                {
                    if ((neigbourToDel) != (this.NeighbourT2))
                    {
                        bool ok2 = replacePointInTri(this.NeighbourT2, oldP, newP);
                    }
                }

                if (this.NeighbourT3 != null)
                {
                    if ((neigbourToDel) != (this.NeighbourT3))
                    {
                        bool ok3 = replacePointInTri(this.NeighbourT3, oldP, newP);
                    }
                }

                // replace neighbours
                NeighbourTriangle.SetOtherNeighbour(this, neigbourToDel, otherNeighbour);
                NeighbourTriangle.SetOtherNeighbour(otherNeighbour, neigbourToDel, this);

                return ok;
            }

            /// <summary>
            /// Replaces the first slot holding neighbourOld; returns false when toChange is null or
            /// no slot matched.
            /// </summary>
            private static bool SetOtherNeighbour(NeighbourTriangle toChange, NeighbourTriangle neighbourOld, NeighbourTriangle neighbourNew)
            {
                if (toChange == null) return false;

                if (toChange.NeighbourT1 != null)
                {
                    if ((neighbourOld) == (toChange.NeighbourT1))
                    {
                        toChange.NeighbourT1 = neighbourNew;
                        return true;
                    }
                }

                if (toChange.NeighbourT2 != null)
                {
                    if ((neighbourOld) == (toChange.NeighbourT2))
                    {
                        toChange.NeighbourT2 = neighbourNew;
                        return true;
                    }
                }

                if (toChange.NeighbourT3 != null)
                {
                    if ((neighbourOld) == (toChange.NeighbourT3))
                    {
                        toChange.NeighbourT3 = neighbourNew;
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Replaces only the first vertex equal to oldP, compared with ==.
            /// </summary>
            public static bool replacePointInTri(NeighbourTriangle cadidate, Point oldP, Point newP)
            {
                if ((cadidate.Original.Vertex1) == (oldP))
                {
                    cadidate.Original.Vertex1 = newP;
                    return true;
                }

                if ((cadidate.Original.Vertex2) == (oldP))
                {
                    cadidate.Original.Vertex2 = newP;
                    return true;
                }

                if ((cadidate.Original.Vertex3) == (oldP))
                {
                    cadidate.Original.Vertex3 = newP;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Returns the triangle across the first edge, other than borderEdge, that touches
            /// checkvertex; null when that edge has no other visible neighbour.
            /// </summary>
            public NeighbourTriangle GetConnectedTriangle(Point checkvertex, NeighbourEdge borderEdge)
            {
                if ((null != this.EdgeT1) && (this.EdgeT1 != borderEdge))
                {
                    if ((this.EdgeT1.StartPoint == checkvertex) || (this.EdgeT1.EndPoint == checkvertex))
                    {
                        return this.getNeighbour(this.EdgeT1);
                    }
                }
                if ((null != this.EdgeT2) && (this.EdgeT2 != borderEdge))
                {
                    if ((this.EdgeT2.StartPoint == checkvertex) || (this.EdgeT2.EndPoint == checkvertex))
                    {
                        return this.getNeighbour(this.EdgeT2);
                    }
                }
                if ((null != this.EdgeT3) && (this.EdgeT3 != borderEdge))
                {
                    if ((this.EdgeT3.StartPoint == checkvertex) || (this.EdgeT3.EndPoint == checkvertex))
                    {
                        return this.getNeighbour(this.EdgeT3);
                    }
                }
                return null;
            }

            /// <summary>
            /// Returns NeighbourTWO when this triangle is NeighbourONE, and NeighbourONE in every
            /// other case.
            /// </summary>
            public NeighbourTriangle getNeighbour(NeighbourEdge nEdge)
            {
                if ((nEdge.NeighbourONE) == (this))
                {
                    return nEdge.NeighbourTWO;
                }
                return nEdge.NeighbourONE;
            }

            /// <summary>
            /// Returns the first edge that does not touch checkvertex, which is the side opposite
            /// that vertex.
            /// </summary>
            public NeighbourEdge GetNotConnectedNeighbourEdge(Point checkvertex)
            {
                if ((null != this.EdgeT1))
                {
                    if ((this.EdgeT1.StartPoint != checkvertex))
                    {
                        if (this.EdgeT1.EndPoint != checkvertex)
                        {
                            return this.EdgeT1;
                        }
                    }
                }
                if ((null != this.EdgeT2))
                {
                    if ((this.EdgeT2.StartPoint != checkvertex))
                    {
                        if (this.EdgeT2.EndPoint != checkvertex)
                        {
                            return this.EdgeT2;
                        }
                    }
                }
                if ((null != this.EdgeT3))
                {
                    if ((this.EdgeT3.StartPoint != checkvertex))
                    {
                        if (this.EdgeT3.EndPoint != checkvertex)
                        {
                            return this.EdgeT3;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Plan comparison with IsEqual2D; the first match wins.
            /// </summary>
            public Point GetVertexOnPoint(Point point)
            {
                if (this.Original.Vertex1.IsEqual2D(point))
                {
                    return this.Original.Vertex1;
                }
                if (this.Original.Vertex2.IsEqual2D(point))
                {
                    return this.Original.Vertex2;
                }
                if (this.Original.Vertex3.IsEqual2D(point))
                {
                    return this.Original.Vertex3;
                }
                return null;
            }

            /// <summary>
            /// Highest vertex; on equal heights the earlier vertex is kept.
            /// </summary>
            public Point GetVertexWithMaximumZ()
            {
                Point ret = null;
                double tmp = double.MinValue;
                if (this.Original.Vertex1.Z > tmp)
                {
                    ret = this.Original.Vertex1;
                    tmp = ret.Z;
                }
                if (this.Original.Vertex2.Z > tmp)
                {
                    ret = this.Original.Vertex2;
                    tmp = ret.Z;
                }
                if (this.Original.Vertex3.Z > tmp)
                {
                    ret = this.Original.Vertex3;
                    tmp = ret.Z;
                }

                return ret;
            }

            public Point GetVertexWithMinimumZ()
            {
                Point ret = null;
                double tmp = double.MaxValue;
                if (this.Original.Vertex1.Z < tmp)
                {
                    ret = this.Original.Vertex1;
                    tmp = ret.Z;
                }
                if (this.Original.Vertex2.Z < tmp)
                {
                    ret = this.Original.Vertex2;
                    tmp = ret.Z;
                }
                if (this.Original.Vertex3.Z < tmp)
                {
                    ret = this.Original.Vertex3;
                    tmp = ret.Z;
                }
                return ret;
            }

            /// <summary>
            /// Vertex closest in height to searchValueZ; ties keep the earlier vertex.
            /// </summary>
            public Point GetVertexWithNearestZ(double searchValueZ)
            {
                Point ret = null;
                double tmp = double.MaxValue;
                double currentZ = Math.Abs(this.Original.Vertex1.Z - searchValueZ);
                if (currentZ < tmp)
                {
                    ret = this.Original.Vertex1;
                    tmp = currentZ;
                }
                currentZ = Math.Abs(this.Original.Vertex2.Z - searchValueZ);
                if (currentZ < tmp)
                {
                    ret = this.Original.Vertex2;
                    tmp = currentZ;
                }
                currentZ = Math.Abs(this.Original.Vertex3.Z - searchValueZ);
                if (currentZ < tmp)
                {
                    ret = this.Original.Vertex3;
                    tmp = currentZ;
                }
                return ret;
            }

            /// <summary>
            /// Sorts the vertices by Z and uses a fifth of the height span as the gap limit. If the
            /// lower two are closer than that, the top vertex is the isolated one; if the upper two
            /// are, the bottom one is. Example: Z values 10.0, 10.1 and 12.0 give a limit of 0.4
            /// and return the 12.0 vertex. When all heights are equal, the nearest-Z choice
            /// decides.
            /// </summary>
            public Point GetVertexWithIsolatedZ(double searchValueZ)
            {
                List<Point> usepoints = new List<Point>();
                usepoints.Add(this.Original.Vertex1);
                usepoints.Add(this.Original.Vertex2);
                usepoints.Add(this.Original.Vertex3);

                usepoints.Sort((v1, v2) => v1.Z.CompareTo(v2.Z));

                double range = (usepoints.Last().Z - usepoints.First().Z) / 5;

                if (usepoints[1].Z - usepoints[0].Z < range)
                {
                    return usepoints[2];
                }
                if (usepoints[2].Z - usepoints[1].Z < range)
                {
                    return usepoints[0];
                }

                return this.GetVertexWithNearestZ(searchValueZ);
            }

        }
        #endregion
    }
}

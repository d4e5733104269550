/*
 * Holds an ordered list of 3D vertices and treats each pair of consecutive vertices as a straight
 * segment. Most operations run directly on that shared list, either through the field or the PL
 * property: closing, reversing, extending the ends, offsetting, clipping self-intersections and
 * thinning collinear or duplicate vertices. Lengths, stations and closest-point queries measure in
 * XY only, with Z filled in afterwards by interpolation. Vertices are created through the
 * overridable CreateNewVertex3D factories, so a subclass can supply its own vertex type.
 * GeoSlopePoint3D vertices carry a slope flag that copying and CreateParallel keep. Most members
 * index PL[0], PL[1] or the last two entries directly, so callers must supply enough vertices
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GeometrieManager
{
    /// <summary>
    /// geometrical polyline is defined by distinct geometrical points and one geometrical line between every successive point.
    /// </summary>
    public class GeoObjectPolyline3D : GeoCurve3D, galnono.garvotor_interface_transformable, solsaBex.garvotor_interface_geometry_polyline3D, solsaBex.IFGeometricCurveComplex, solsaBex.IFGeometricCurveComplexAccess, solsaBex.IFGeometricCurve, solsaBex.IFGeometricBase, solsaBex.garvotor_interface_geoObjectPolyline3D, caldero.SerializationInterface
    {
        /// <summary>
        /// a hull may lie inside
        /// </summary>
        public bool IsInnerHull = false;
        
        /// <summary>
        /// The vertex list behind PL. Methods add, insert, remove and edit points in it directly,
        /// and AddPoint(GeoPoint3D) stores the caller's own instance rather than a copy.
        /// </summary>
        protected List<GeoPoint3D> pointList = new List<GeoPoint3D>();

        /// <summary>
        /// set slope for points
        /// </summary>
        private Dictionary<int, bool> useSlopeDictionary = new Dictionary<int, bool>();
        /// <summary>
        /// Vertex subtype that carries a useSlopeAngle flag. AddSlopeRelation puts such vertices
        /// into the list, and CreateParallel passes the flag on to the offset vertices it builds.
        /// </summary>
        public class GeoSlopePoint3D : GeoPoint3D
        {
            public bool useSlopeAngle = false;

            public GeoSlopePoint3D()
            { }

            public GeoSlopePoint3D(double xc, double yc, double zc, bool useSlope)
            {
                X = xc;
                Y = yc;
                Z = zc;
                useSlopeAngle = useSlope;
            }

            /// <summary>
            /// Overrides the base copy so that copies made by CreateCopy, AddLine and
            /// CreateParallel stay GeoSlopePoint3D instances and keep the flag.
            /// </summary>
            public override GeoPoint3D createCopy()
            {
                return new GeoSlopePoint3D(X, Y, Z, useSlopeAngle);
            }
        }

        public GeoObjectPolyline3D() { }

        /// <summary>
        /// Builds a two-vertex polyline from the coordinates of pa and pe, going through AddPoint
        /// and so through the CreateNewVertex3D factory.
        /// </summary>
        public GeoObjectPolyline3D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe)
        {
            GeoPoint3D p = AddPoint(pa.X, pa.Y, pa.Z);
            GeoPoint3D p2 = AddPoint(pe.X, pe.Y, pe.Z);
        }

        /// <summary>
        /// Copies the coordinates of the first two vertices into the caller's line. This needs at
        /// least two points.
        /// </summary>
        public void GetFirstSegment2D(GeoLine line)
        {
            line.SP.set((GeoPoint)PL[0]);
            line.EP.set((GeoPoint)PL[1]);
        }

        /// <summary>
        /// Copies the coordinates of the last two vertices into the caller's line. This needs at
        /// least two points.
        /// </summary>
        public void GetLastSegment2D(GeoLine line)
        {
            line.SP.set((GeoPoint)PL[PL.Count - 2]);
            line.EP.set((GeoPoint)PL[PL.Count - 1]);
        }

        /// <summary>
        /// calculate and include extents only regarding points of this polyline
        /// </summary>
        /// <param name="extents"></param>
        public void AddOwnExtents(GeoExtents extents)
        {
            // Only the vertices are passed to ExtendByPoint, so the extents are those of the
            // corner points of the straight segments.
            foreach (GeoPoint3D p in PL)
            {
                extents.ExtendByPoint(p);
            }
        }

        public void AddOwnExtents(GeoExtents3D extents)
        {
            foreach (GeoPoint3D p in PL)
            {
                extents.ExtendByPoint(p);
            }
        }

        /// <summary>
        /// Enumerable.All returns true for an empty list, so a polyline without points counts as
        /// completely inside.
        /// </summary>
        public bool CheckCompleteInside(GeoToolInside inside)
        {
            return pointList.All(p => inside.CheckPointInside(p));
        }

        /// <summary>
        /// Flattens the polyline by giving every vertex the same Z. X and Y stay as they are.
        /// </summary>
        public void setHorizontalZ(double z)
        {
            foreach (GeoPoint3D p in PL)
                p.Z = z;
        }

        /// <summary>
        /// Uses a default direction tolerance of 0.01 for the angle comparison.
        /// </summary>
        public void ClearSegmentsByAngle()
        {
            ClearSegmentsByAngle(0.01);
        }

        /// <summary>
        /// Repeatedly removes the middle vertex of any three consecutive vertices whose two segment
        /// directions differ by less than tol. Example: (0,0),(1,0),(2,0),(2,1) loses (1,0) in the
        /// first pass, and the next pass finds no other pair of equal directions.
        /// </summary>
        public void ClearSegmentsByAngle(double tol)
        {
            List<GeoPoint3D> newPolyline = new List<GeoPoint3D>();
            newPolyline.AddRange(PL);

            bool removed = true;
            while (removed)
            {
                removed = false;
                // After each removal the scan breaks and restarts from the beginning. This keeps
                // the indices valid once the list has shrunk, and the outer loop stops only after
                // a full pass removes nothing.
                for (int i = 2; i < newPolyline.Count; i++)
                {
                    GeoPoint3D pointA = newPolyline[i - 2];
                    GeoPoint3D pointB = newPolyline[i - 1];
                    GeoPoint3D pointC = newPolyline[i];
                    double a1 = GeoTool.Get().PointDirection(pointA, pointB);
                    double a2 = GeoTool.Get().PointDirection(pointB, pointC);
                    if (Math.Abs(a1 - a2) < tol)
                    {
                        newPolyline.Remove(pointB);
                        removed = true;
                        break;
                    }
                }
            }
            // The working copy is written back into the same list object, and then near-identical
            // neighbours are merged with the default 1e-06 tolerance.
            if (newPolyline.Count > 0)
            {
                PL.Clear();
                PL.AddRange(newPolyline);
                RemoveDoublePoints();
            }
        }

        /// <summary>
        /// Erstellt aus den Punkten der Polyline eine ConnectedCurve
        /// </summary>
        /// <returns></returns>
        public GeoConnectedCurve CreateConnectedCurve()
        {
            // Builds one GeoLine for each consecutive pair of vertices, in order. Zero-length
            // segments are not filtered out, and fewer than two points give an empty curve.
            GeoConnectedCurve cc = new GeoConnectedCurve();
            for (int i = 1; i < PL.Count; i++)
            {
                GeoLine l = new GeoLine();
                l.SetPoints(PL[i - 1], PL[i]);
                cc.AddCurve(l);
            }
            return cc;
        }

        /// <summary>
        /// Factory used by AddPoint, InsertPoint, Close and CreateParallel. Subclasses override it
        /// to control which vertex type ends up in the list.
        /// </summary>
        public virtual GeoPoint3D CreateNewVertex3D(solsaBex.InterfacePointBase basepoint)
        {
            return new GeoPoint3D(basepoint);
        }

        public virtual GeoPoint3D CreateNewVertex3D(double xc, double yc, double zc)
        {
            return new GeoPoint3D(xc, yc, zc);
        }

        public GeoSlopePoint3D CreateNewSlopeVertex3D(double xc, double yc, double zc, bool useSlope)
        {
            return new GeoSlopePoint3D(xc, yc, zc, useSlope);
        }

        /// <summary>
        /// Hands each vertex, as an InterfacePointBase, to the transformation one by one, in list
        /// order.
        /// </summary>
        public void Transform(galnono.transformationDefinitionBase transform)
        {
            foreach (var item in pointList)
            {
                transform.Transform((solsaBex.InterfacePointBase)item);
            }
        }

        public void TransformProject(galnono.transformationDefinitionBase transform)
        {
            foreach (var item in pointList)
            {
                transform.Transform((solsaBex.InterfacePointBase)item);
            }
        }

        /// <summary>
        /// Ändert die Länger des Geoobjects am Start oder Ende (von 2D-Linien)
        /// </summary>
        /// <param name="offsetstart"></param>
        /// <param name="offsetend"></param>
        public void ChangeLength(double offsetstart, double offsetend)
        {
            // Start side: finds the first vertex more than 0.0001 away in XY from PL[0], so the
            // extension direction is taken from a real segment rather than from a duplicate start
            // point. If every vertex coincides, the last vertex is used.
            GeoPoint3D axp1 = PL[0];
            GeoPoint3D axp2 = PL[1];
            for (int i = 1; i < PL.Count; i++)
            {
                if (GeoTool.Get().PointDistance(axp1, PL[i]) > 0.0001)
                {
                    axp2 = PL[i];
                    break;
                }
                else
                    if (i == PL.Count - 1)
                {
                    axp2 = PL[i];
                }
            }
            // Only the start offset is passed here. The end is handled separately below with its
            // own non-degenerate segment.
            GeoTool.Get().LineChangeLengthAndInterpolateHeight(ref axp1, ref axp2, offsetstart, 0.0);

            // End side, mirrored: walks backwards from the next-to-last vertex to find one more
            // than 0.0001 away from the endpoint. If none is found, it falls back to PL[0].
            axp1 = PL[PL.Count - 2];
            axp2 = PL[PL.Count - 1];
            for (int i = PL.Count - 2; i >= 0; i--)
            {
                if (GeoTool.Get().PointDistance(PL[i], axp2) > 0.0001)
                {
                    axp1 = PL[i];
                    break;
                }
                else if (i == 0)
                {
                    axp1 = PL[i];
                }
            }
            bool lengthchanged = GeoTool.Get().LineChangeLengthAndInterpolateHeight(ref axp1, ref axp2, 0.0, offsetend);
        }

        /// <summary>
        /// Ändert die Länger des Geoobjects am Start oder Ende (3D)
        /// </summary>
        /// <param name="offsetstart"></param>
        /// <param name="offsetend"></param>
        public void ChangeLength3D(double offsetstart, double offsetend)
        {
            // Unlike ChangeLength, this uses the first and last segments as they are, without
            // skipping coincident vertices. It needs at least two points.
            GeoPoint3D axp1 = PL[0];
            GeoPoint3D axp2 = PL[1];
            bool startChanged = GeoTool.Get().LineChangeLength3D(ref axp1, ref axp2, offsetstart, 0.0);
            axp1 = PL[PL.Count - 2];
            axp2 = PL[PL.Count - 1];
            bool endChanged = GeoTool.Get().LineChangeLength3D(ref axp1, ref axp2, 0.0, offsetend);
        }

        public List<GeoPoint3D> PL { get { return pointList; } }

        public void Clear()
        {
            PL.Clear();
        }

        /// <summary>
        /// /// Erstellt eine Kopie vom gesamten Objekt
        /// </summary>
        /// <returns></returns>
        public GeoObjectPolyline3D CreateCopy()
        {
            // Deep-copies the vertices through createCopy, so slope vertices keep their type. Only
            // the points are copied, and IsInnerHull keeps its default value in the copy.
            GeoObjectPolyline3D cpoly = new GeoObjectPolyline3D();
            foreach (GeoPoint3D p in PL)
            {
                cpoly.AddPoint(p.createCopy());
            }
            return cpoly;
        }

        public int GetSegCount()
        {
            return PL.Count - 1;
        }

        public bool GetSegPoints(int index, ref GeoPoint3D spa, ref GeoPoint3D spe)
        {
            bool found = false;
            // Valid indices run from 0 to Count-2. The segment's endpoint coordinates are copied
            // into the caller's points, which must already exist, and false is returned for any
            // other index.
            if (index >= 0 & index < this.GetSegCount())
            {
                spa.set(PL[index]);
                spe.set(PL[index + 1]);
                found = true;
            }
            return found;
        }

        public override GeoPoint3D GetStartpoint()
        {
            return PL[0];
        }

        public override GeoPoint3D GetEndpoint()
        {
            return PL[PL.Count - 1];
        }

        /// <summary>
        /// Nur Prüfung xy
        /// 
        /// </summary>
        /// <returns></returns>
        public bool isClosed2D()
        {
            bool rv = false;
            // Needs at least three points, and start and end must lie within 1e-05 in XY. A
            // two-point polyline is never reported as closed.
            if (PL.Count > 2)
            {
                if (GeoTool.Get().PointDistance(GetStartpoint(), GetEndpoint()) < 1e-05)
                {
                    rv = true;
                }
            }
            return rv;
        }

        public bool isClosed3D()
        {
            bool rv = false;
            if (PL.Count > 2)
            {
                if (GeoTool.Get().PointDistance3D(GetStartpoint(), GetEndpoint()) < 1e-05)
                {
                    rv = true;
                }
            }
            return rv;
        }

        /// <summary>
        /// Appends a new vertex at the start coordinates when start and end are more than 1e-07
        /// apart in XY. It returns true only if a point was added, and does nothing with fewer than
        /// two points.
        /// </summary>
        public bool Close()
        {
            bool rv = false;
            if (PL.Count > 1)
            {
                if (GeoTool.Get().PointDistance(GetStartpoint(), GetEndpoint()) > 1e-07)
                {
                    GeoPoint3D p = this.CreateNewVertex3D((solsaBex.InterfacePointBase)GetStartpoint());
                    PL.Add(p);
                    rv = true;
                }
            }

            return rv;
        }

        /// <summary>
        /// Closes the outline by extending the first and last segments to their common meet point.
        /// Both end vertices are then moved onto that point instead of adding a new vertex.
        /// </summary>
        public bool CloseByLength()
        {
            bool rv = false;
            GeoPoint mp = new GeoPoint();
            if (PL.Count > 2)
            {
                if (GeoTool.Get().PointDistance(GetStartpoint(), GetEndpoint()) > 1e-06)
                {
                    GeoTool.MeetPointDef mpd = GeoTool.Get().GetMeetPoint((solsaBex.InterfacePointBase)PL[0],
                        (solsaBex.InterfacePointBase)PL[1], (solsaBex.InterfacePointBase)PL[PL.Count - 1],
                        (solsaBex.InterfacePointBase)PL[PL.Count - 2], ref mp);
                    // Only absolute or relative meet results are accepted. For any other result
                    // the polyline stays unchanged and the method returns false.
                    if (mpd == GeoTool.MeetPointDef.MeetAbsolute || mpd == GeoTool.MeetPointDef.MeetRelative)
                    {
                        ((GeoPoint)PL[0]).set(mp);
                        ((GeoPoint)PL[PL.Count - 1]).set(mp);
                        rv = true;
                    }
                }
            }

            return rv;
        }

        /// <summary>
        /// calculates the area and checks if it is larger than 0 --> check done in 2D only, z is ignored
        /// </summary>
        /// <returns></returns>
        public bool isPositiveOrientation()
        {
            // Zero area, which includes degenerate or collinear outlines, also counts as positive
            // orientation.
            bool rv = true;
            if (CalculateArea2D() < 0)
            {
                rv = false;
            }
            return rv;
        }

        /// <summary>
        /// calculates the area and checks if it is smaller than 0 --> check done in 2D only, z is ignored
        /// </summary>
        /// <returns></returns>
        [Obsolete("use isPositiveOrientation")]
        public bool IsCounterClockwise()
        {
            bool rv = false;
            if (CalculateArea2D() < 0)
            {
                rv = true;
            }
            return rv;
        }

        /// <summary>
        /// Calculates the area of an closed polygon (only 2D)
        /// </summary>
        /// <returns></returns>
        public double CalculateArea2D()
        {
            // Sums (xa - xe)(ya + ye) over every edge, including the closing edge from the last
            // vertex back to the first, and halves the total. Example: the square
            // (0,0),(1,0),(1,1),(0,1) gives 0 + 0 + 2 + 0 = 2, so the area is 1. A repeated
            // closing point adds a zero-length edge that contributes 0.
            double rv = 0;
            GeoPoint pa = null;
            GeoPoint pe = null;
            for (int i = 0; i < PL.Count; i++)
            {
                if (i == PL.Count - 1)
                {
                    pa = PL[i];
                    pe = PL[0];
                }
                else
                {
                    pa = PL[i];
                    pe = PL[i + 1];
                }
                rv += (pa.X - pe.X) * (pa.Y + pe.Y);
            }
            return rv / 2;
        }

        public void SetToPositiveDirection()
        {
            // Checks the orientation on a 2D copy and reverses the vertex order in place when that
            // check returns false.
            if (!Create2DPolyline().IsCounterClockwise())
            {
                Reverse();
            }
        }

        public void SetPoint(int index, solsaBex.InterfacePointBase pp)
        {
            PL[index].X = pp.X;
            PL[index].Y = pp.Y;
            PL[index].Z = pp.Z;
        }

        public void SetByOther(GeoObjectPolyline other)
        {
            PL.Clear();
            foreach (GeoPoint3D p in other.PL)
            {
                this.AddPoint(p.createCopy());
            }
        }

        /// <summary>
        /// Goes through the virtual factory, so subclasses get their own vertex type. The new
        /// vertex is returned so the caller can edit it further.
        /// </summary>
        public GeoPoint3D AddPoint(double xc, double yc, double zc)
        {
            GeoPoint3D p = CreateNewVertex3D(xc, yc, zc);
            PL.Add(p);
            return p;
        }

        public GeoPoint3D AddPoint(solsaBex.InterfacePointBase point)
        {
            return AddPoint(point.X, point.Y, point.Z);
        }

        public GeoPoint3D AddPoint3D(solsaBex.InterfacePointBase point)
        {
            GeoPoint3D p = CreateNewVertex3D(point);
            PL.Add(p);
            return p;
        }

        /// <summary>
        /// Bypasses the factory and always stores a plain GeoPoint3D, with Z shifted by offsetZ.
        /// </summary>
        public GeoPoint3D AddPointWithOffsetZ(solsaBex.InterfacePointBase point, double offsetZ)
        {
            GeoPoint3D p = new GeoPoint3D(point.X, point.Y, (point.Z + offsetZ));
            PL.Add(p);
            return p;
        }

        /// <summary>
        /// Stores the given instance itself, so later changes to ap show up in this polyline.
        /// </summary>
        public void AddPoint(GeoPoint3D ap)
        {
            PL.Add(ap);
        }

        /// <summary>
        /// Übernahme der Vertices eines GeometryData-Objektes wie Circle, Ellipse, Line, Polyline
        /// </summary>
        /// <param name="curve"></param>
        public void AddCurveVertices(solsaBex.IFGeometricCurveComplex curve)
        {
            // Copies only X, Y and Z of each vertex of the other curve, in order. Any other vertex
            // data, such as a radius, is not taken over.
            for (int i = 0; i < curve.IFGetVertexCount(); i++)
            {
                solsaBex.IFGeometricCurveVertex v = curve.IFGetVertexAt(i);
                GeoPoint3D p = AddPoint(v.X, v.Y, v.Z);
            }
        }

        public void AddCurveVerticesReverse(solsaBex.IFGeometricCurveComplex curve)
        {
            for (int i = curve.IFGetVertexCount() - 1; i >= 0; i--)
            {
                solsaBex.IFGeometricCurveVertex v = curve.IFGetVertexAt(i);
                GeoPoint3D p = AddPoint(v.X, v.Y, v.Z);
            }
        }

        /// <summary>
        /// adds line with radius data
        /// </summary>
        /// <param name="axisdef"></param>
        /// <param name="stationOffset"></param>
        public void AddLineDataToAxis(dalnoRix.EQPAxisTool.EQPTAxisDef axisdef, double stationOffset)
        {
            // Feeds the axis definition one station per vertex. Stations start at stationOffset
            // and grow by the XY distance of each segment. Example: offset 100 and segments of 5
            // and 7 give stations 100, 105 and 112.
            double st1 = stationOffset;
            axisdef.Init();
            double ll;
            for (int i = 1; i < PL.Count; i++)
            {
                GeoPoint3D pvelem = PL[i - 1];
                GeoPoint3D pelem = PL[i];
                if (i == 1)
                {
                    // The first vertex is added only once, on the first pass, so every vertex
                    // appears exactly once with its own Radius value.
                    axisdef.AddStation(st1, pvelem.Radius, pvelem.X, pvelem.Y, pvelem.Z);
                }
                ll = GeoTool.Get().PointDistance(pvelem, pelem);
                st1 += ll;
                axisdef.AddStation(st1, pelem.Radius, pelem.X, pelem.Y, pelem.Z);
            }
            bool succs = axisdef.CreateGeomByDef();
        }

        /// <summary>
        /// Projiziert das Objekt in eine 2D-Fläche und übergibt die Geometrie in eine 2dPolyline
        /// </summary>
        /// <returns></returns>
        public GeoObjectPolyline Create2DPolyline()
        {
            // Drops Z and copies only X and Y into a new 2D polyline, which CreateParallelOutSide
            // and SetToPositiveDirection use for their orientation checks.
            GeoObjectPolyline p2d = new GeoObjectPolyline();
            foreach (GeoPoint3D dp in PL)
            {
                p2d.AddPoint(dp.X, dp.Y);
            }

            return p2d;
        }

        public void Reverse()
        {
            // Reverses the list in place, so every index-based reference into PL changes meaning.
            pointList.Reverse();
        }

        public double GetMinZ()
        {
            // An empty polyline returns double.MaxValue.
            double zmin = double.MaxValue;

            foreach (GeoPoint3D p in PL)
            {
                zmin = Math.Min(zmin, p.Z);
            }

            return zmin;
        }

        /// <summary>
        /// removes self intersecting point
        /// </summary>
        public bool RemoveSelfIntersections()
        {
            // Clips loops out of the polyline. When segment s1 crosses an earlier segment s2, the
            // start vertex of s1 is moved onto the crossing and the vertices between are deleted.
            // Example: with vertices 0..5 and segment 4-5 crossing segment 2-3 at X, vertex 4
            // becomes X and vertex 3 is removed, which leaves 0,1,2,X,5.
            bool rm = false;
            GeoPoint3D p1 = new GeoPoint3D();
            GeoPoint3D p2 = new GeoPoint3D();

            GeoPoint3D p3 = new GeoPoint3D();
            GeoPoint3D p4 = new GeoPoint3D();

            GeoPoint i1 = new GeoPoint();
            GeoPoint3D ir = new GeoPoint3D();
            GeoTool geoTool = GeoTool.Get();
            bool loopme = true;
            while (loopme)
            {
                loopme = false;
                for (int s1 = 0; s1 < GetSegCount(); s1++)
                {
                    bool f = GetSegPoints(s1, ref p1, ref p2);
                    // Only segments at least two positions earlier are tested, so neighbouring
                    // segments that share a vertex are skipped. Because the loop condition is s2 >
                    // 0, segment 0 is not compared.
                    for (int s2 = s1 - 2; s2 > 0; s2--)
                    {
                        bool f2 = GetSegPoints(s2, ref p3, ref p4);
                        if (geoTool.GetMeetPoint(p1, p2, p3, p4, ref i1) == GeoTool.MeetPointDef.MeetAbsolute)
                        {
                            ir.X = i1.X;
                            ir.Y = i1.Y;
                            ir.Z = p1.Z;
                            // The crossing takes the Z of segment s1's start. The XY comes from
                            // the 2D meet point.
                            SetPoint(s1, ir);
                            // Removes from the highest index downwards so that the indices still
                            // to be removed do not shift.
                            for (int i = s1 - 1; i > s2; i--)
                            {
                                PL.RemoveAt(i);
                            }
                            loopme = true;
                            rm = true;
                            // Ends both loops so the scan restarts on the shortened list. The
                            // while loop repeats until a full pass finds no crossing.
                            s1 = GetSegCount();
                            s2 = -1;
                        }
                    }
                }
            }
            return rm;
        }

        /// <summary>
        /// Convenience overload that returns only the distance and the start index of the closest
        /// segment, and discards the other outputs.
        /// </summary>
        public bool GetClosestSegment(solsaBex.InterfacePointBase pickp, out double distance, out int indexa)
        {
            GeoTool.SideDef onside;
            GeoPoint nearestpoint = new GeoPoint();
            double parameter = 0.0;
            int indexe;
            return GetClosestSegment(pickp, ref nearestpoint, out distance, out parameter, out onside, out indexa, out indexe);
        }


        /// <summary>
        /// returns the closest position on the polyline measured from the point nearestpoint.
        /// distance is the distance from pickp to nearestpoint
        /// indexa / indexe are index values for the original points in the polyline. The nearestpoint lies between.
        /// onside is the side for pickp regarding nearestpoint.
        /// </summary>
        /// <param name="pickp"></param>
        /// <param name="nearestpoint"></param>
        /// <param name="distance"></param>
        /// <param name="onside"></param>
        /// <param name="indexa"></param>
        /// <param name="indexe"></param>
        /// <returns></returns>
        public bool GetClosestSegment(solsaBex.InterfacePointBase pickp, ref GeoPoint nearestpoint, out double distance, out double parameter, out GeoTool.SideDef onside, out int indexa, out int indexe)
        {
            // Works in three passes. It finds the nearest perpendicular foot on any segment, then
            // checks whether an interior vertex is even closer, and finally measures the XY
            // station of the winner along the polyline into parameter.
            bool rv = false;
            distance = 0.0;
            parameter = 0.0;
            indexa = 0;
            indexe = 0;
            GeoTool geotool = GeoTool.Get();
            double d = double.MaxValue;
            double d2 = 0;
            double d3 = 0;
            GeoPoint p1 = null;
            GeoPoint p2 = null;
            GeoPoint nearpoint = new GeoPoint();
            onside = GeoTool.SideDef.SideUndefined;
            // Segments shorter than ptol are skipped, because no usable perpendicular can be
            // dropped onto them.
            double ptol = 1e-06;
            //Finde Liniensegmente, auf die ein Lot gefällt werden kann
            for (int i = 1; i < PL.Count; i++)
            {
                p1 = PL[i - 1];
                p2 = PL[i];
                if (geotool.PointDistance(p1, p2) > ptol)
                {
                    GeoTool.MeetPointDef mpd = geotool.CheckPointOnLineDistance(p1, p2, pickp, ref nearpoint, out d2);
                    if (mpd == GeoTool.MeetPointDef.MeetAbsolute || mpd == GeoTool.MeetPointDef.MeetRelative)
                    {
                        if(d2 < d)
                        {
                            bool match = true;
                            // A relative meet is accepted only if the foot lies within ptol of one
                            // of the segment's endpoints. This keeps feet that land just outside a
                            // segment end.
                            if (mpd == GeoTool.MeetPointDef.MeetRelative)
                            {
                                double d4 = geotool.PointDistance(p1, nearpoint);
                                double d5 = geotool.PointDistance(p2, nearpoint);
                                if (d4 > ptol && d5 > ptol)
                                {
                                    match = false;
                                }
                            }
                            if (match)
                            {
                                nearestpoint.set(nearpoint);
                                d = d2;
                                distance = d2;
                                indexa = i - 1;
                                indexe = i;
                                onside = GeoTool.Get().GetPointSide(p1, p2, pickp);
                                rv = true;
                            }
                        }
                    }
                }
            }
            //Finde einzelne Punkte
            for (int i = 1; i < PL.Count-1; i++)
            {
                // Only interior vertices, indices 1 to Count-2, are compared here. A vertex wins
                // only if it is strictly closer than the best segment foot, and it is reported
                // with the segment that ends at it.
                p1 = PL[i - 1];
                p2 = PL[i];
                d3 = geotool.PointDistance(p2, pickp);
                if(d3 < d)
                {
                    nearestpoint.set(p2);
                    d = d3;
                    distance = d3;
                    indexa = i - 1;
                    indexe = i;
                    onside = GeoTool.Get().GetPointSide(p1, p2, pickp);
                    rv = true;
                }
            }
            if(rv)
            {
                // Example: for PL (0,0),(10,0),(10,10) and pick point (12,5), the foot is (10,5)
                // on segment 1-2, so parameter = 10 + 5 = 15.
                for (int i = 1; i <= indexe; i++)
                {
                    p1 = PL[i - 1];
                    p2 = PL[i];
                    if (i < indexe)
                    {
                        parameter = parameter + geotool.PointDistance(p1, p2);
                    }
                    else
                    {
                        parameter = parameter + geotool.PointDistance(p1, nearestpoint);
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// The inverse of the station calculation: it walks the cumulative XY length until the
        /// segment that contains parameter. If parameter exceeds the total length, it returns false
        /// with both indices set to -1.
        /// </summary>
        public bool GetClosestSegment(double parameter, ref GeoPoint pointOnLine, out int indexa, out int indexe)
        {
            bool found = false;
            double cbd = 0;
            double newLen = 0;
            indexa = -1;
            indexe = -1;
            GeoPoint p1, p2;
            for (int i = 1; i < PL.Count; i++)
            {
                p1 = PL[i - 1];
                p2 = PL[i];
                newLen = GeoTool.Get().PointDistance(p1, p2);
                cbd = cbd + newLen;
                if (cbd >= parameter)
                {
                    // Turns the overshoot into an offset from p1. Example: segments of length 10
                    // and 10 with parameter 13 give cbd 20 on the second segment, so the point
                    // lies 10 - (20 - 13) = 3 along it from PL[1].
                    newLen = newLen - (cbd - parameter);
                    GeoTool.Get().CalculatePointVector(p1, newLen, GeoTool.Get().PointDirection(p1, p2), ref pointOnLine);
                    indexa = i - 1;
                    indexe = i;
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Sums XY segment lengths. It returns false, with length 0, when there are fewer than two
        /// points.
        /// </summary>
        public bool CalculateLength2D(out double length2D)
        {
            bool rv = false;
            GeoPoint3D p1 = null;
            GeoPoint3D p2 = null;
            length2D = 0.0;
            GeoTool geotool = GeoTool.Get();
            for (int i = 1; i < pointList.Count; i++)
            {
                p1 = pointList[i - 1];
                p2 = pointList[i];
                length2D = length2D + geotool.PointDistance(p1, p2);
                rv = true;
            }
            return rv;
        }

        public bool CalculateLength(out double length2D, out double length3D)
        {
            bool rv = false;
            GeoPoint3D p1 = null;
            GeoPoint3D p2 = null;
            length2D = 0.0;
            length3D = 0.0;
            GeoTool geotool = GeoTool.Get();
            for (int i = 1; i < pointList.Count; i++)
            {
                p1 = pointList[i - 1];
                p2 = pointList[i];
                length2D = length2D + geotool.PointDistance(p1, p2);
                length3D = length3D + geotool.PointDistance3D(p1, p2);
                rv = true;
            }
            return rv;
        }

        public double GetLength3D()
        {
            GeoPoint3D p1 = null;
            GeoPoint3D p2 = null;
            double length3D = 0.0;
            GeoTool geotool = GeoTool.Get();
            for (int i = 1; i < pointList.Count; i++)
            {
                p1 = pointList[i - 1];
                p2 = pointList[i];
                length3D = length3D + geotool.PointDistance3D(p1, p2);
            }
            return length3D;
        }

        /// <summary>
        /// Sums the 3D lengths of the segments from vertex startIndex to vertex endIndex. Example:
        /// (0, 2) adds segments 0-1 and 1-2, and equal indices give 0.
        /// </summary>
        public double GetLength3D(int startIndex, int endIndex)
        {
            GeoPoint3D p1 = null;
            GeoPoint3D p2 = null;
            double length3D = 0.0;
            GeoTool geotool = GeoTool.Get();
            for (int i = startIndex + 1; i < endIndex + 1; i++)
            {
                p1 = pointList[i - 1];
                p2 = pointList[i];
                length3D = length3D + geotool.PointDistance3D(p1, p2);
            }
            return length3D;
        }

        #region punkte_manipulation



        /// <summary>
        /// fuegt Punkt an Stelle index ein
        /// </summary>
        /// <param name="xc"></param>
        /// <param name="yc"></param>
        /// <param name="zc"></param>
        /// <param name="index"></param>
        public void InsertPoint(double xc, double yc, double zc, int index)
        {
            GeoPoint3D p = CreateNewVertex3D(xc, yc, zc);
            PL.Insert(index, p);
        }

        public void InsertPoint(solsaBex.InterfacePointBase point, int index)
        {
            GeoPoint3D p = CreateNewVertex3D(point);
            PL.Insert(index, p);
        }

        /// <summary>
        /// fuegt Punkt an Stelle index ein
        /// </summary>
        /// <param name="point"></param>
        /// <param name="index"></param>
        public void InsertPointWithZ_Interpol(GeoPoint point, int index)
        {
            // Bypasses the vertex factory. Z is taken from the neighbours that the new point will
            // sit between, before the insertion shifts them.
            GeoPoint3D p = new GeoPoint3D(point.X, point.Y, getNewZ(point, index));
            PL.Insert(index, p);
        }
        private double getNewZ(GeoPoint point, int index)
        {
            // Inserting at the front or at or past the end has no pair of neighbours to
            // interpolate between, so Z becomes 0.
            if (index == 0 || index > (PL.Count - 1))
            {
                return 0;
            }
            double d1 = GeoTool.Get().PointDistance(point, PL[index - 1]);
            double d2 = GeoTool.Get().PointDistance(point, PL[index]);
            // Interpolates linearly by XY distance to the two neighbours. Example: neighbours with
            // Z 10 and 20, with d1 = 1 and d2 = 3, give 10 + 10 * 1/4 = 12.5.
            return PL[index - 1].Z + ((PL[index].Z - PL[index - 1].Z) * d1 / (d1 + d2));
        }

        public void RemovePoint(int index)
        {
            PL.RemoveAt(index);
        }

        public void RemoveLastPoint()
        {
            // An empty list is left alone instead of being indexed at -1.
            if (PL.Count < 1)
            {
                return;
            }
            PL.RemoveAt(PL.Count - 1);
        }

        #endregion punkte_manipulation

        public GeoObjectPolyline3D CreateParallelOutSide(double dist)
        {
            // Picks the offset sign from the sign of the 2D area so that the parallel ends up
            // outside the outline. The result is always closed.
            double fl = Create2DPolyline().CalculateArea();
            if (fl > 0)
            {
                return CreateParallel(dist * -1.0, true);
            }
            else
            {
                return CreateParallel(dist, true);
            }
        }

        public virtual GeoObjectPolyline3D CreateParallel(double dist)
        {
            // false wg. Sonderfall mit Polylinesegment im Anfangspunkt der Polyline
            return CreateParallel(dist, false);
        }

        /// <summary>
        /// Erzeugt eine Polylinie, die im konstanten Abstand zu einer anderen Polylinie verläuft. 
        /// </summary>
        /// <param name="dist">Abstand</param>
        /// <returns>Erzeugte Polyline</returns>
        public virtual GeoObjectPolyline3D CreateParallel(double dist, bool doClose)
        {
            // First pass: each segment is shifted sideways by dist, perpendicular to its XY
            // direction. This gives two offset points per segment, so segment k owns plist[2k] and
            // plist[2k+1].
            GeoObjectPolyline3D poly3d = new GeoObjectPolyline3D();
            GeoPoint3D newpa = new GeoSlopePoint3D();
            GeoPoint3D newpe = new GeoSlopePoint3D();
            GeoTool geotool = GeoTool.Get();
            // angletol decides when consecutive offset ends already coincide. meetangletol decides
            // when two offset segments count as parallel, in which case no intersection is
            // computed.
            double angletol = 0.00001;
            double meetangletol = 0.001;

            List<GeoPoint3D> plist = new List<GeoPoint3D>();
            GeoPoint3D pvalt = null;
            foreach (GeoPoint3D pval in pointList)
            {
                if (pvalt != null)
                {
                    double angle = geotool.PointDirection(pvalt, pval);
                    angle += GeoTool.M_PI_2;
                    // newpa and newpe are reused scratch objects. For that reason createCopy is
                    // called below before they are stored in plist.
                    bool found = geotool.CalculatePointVector(pvalt, dist, angle, ref newpa);
                    geotool.CalculatePointVector(pval, dist, angle, ref newpe);
                    // The slope flag of each original vertex is carried over to its offset point.
                    // Non-slope vertices give false.
                    GeoSlopePoint3D slopePoint = pvalt as GeoSlopePoint3D;
                    ((GeoSlopePoint3D)newpa).useSlopeAngle = false;
                    if (slopePoint != null)
                    {
                        ((GeoSlopePoint3D)newpa).useSlopeAngle = slopePoint.useSlopeAngle;
                    }

                    GeoSlopePoint3D slopePoint2 = pval as GeoSlopePoint3D;
                    ((GeoSlopePoint3D)newpe).useSlopeAngle = false;
                    if (slopePoint2 != null)
                    {
                        ((GeoSlopePoint3D)newpe).useSlopeAngle = slopePoint2.useSlopeAngle;
                    }
                    plist.Add(newpa.createCopy());
                    plist.Add(newpe.createCopy());
                }
                pvalt = pval;
            }


            GeoPoint newip = new GeoPoint();
            // Second pass: starting at -2 adds one extra step for the start point. Each later step
            // joins offset segment i/2 with the next one. Example: 4 vertices give 3 segments and
            // 6 offset points, and the steps i = -2 and 0 plus 2 add the start, two joints and the
            // end, which is 4 points in total.
            for (int i = -2; i < plist.Count - 3; i = i + 2)
            {
                GeoPoint3D p1 = null;
                GeoPoint3D p2 = null;
                GeoPoint3D p3 = null;
                GeoPoint3D p4 = null;
                // For an open result the first offset point is taken as it is. For a closed result
                // the last and first offset segments are intersected so that the new start lies on
                // the corner.
                if (i < 0)
                {
                    if (!doClose)
                    {
                        poly3d.AddPoint(plist[0].createCopy());
                        continue;
                    }
                    p1 = plist[plist.Count - 2];
                    p2 = plist[plist.Count - 1];
                    p3 = plist[0];
                    p4 = plist[1];
                }
                else
                {
                    p1 = plist[i];
                    p2 = plist[i + 1];
                    p3 = plist[i + 2];
                    p4 = plist[i + 3];
                }
                // When the two offset segments already meet, as happens where the original vertex
                // is collinear, their shared end is used directly.
                if (geotool.PointDistance(p2, p3) < angletol)
                {
                    poly3d.AddPoint(p2.createCopy());
                    continue;
                }

                double direction1 = GeoTool.Get().PointDirection(p1, p2);
                double direction2 = GeoTool.Get().PointDirection(p3, p4);
                // Only segments whose directions differ by more than meetangletol are intersected.
                // Parallel ones, or ones that do not meet, fall back to the end of the first
                // segment.
                if (Math.Abs(direction1 - direction2) > meetangletol)
                {
                    GeoTool.MeetPointDef mpd = geotool.GetMeetPoint(p1, p2, p3, p4, ref newip);
                    if (mpd == GeoTool.MeetPointDef.MeetRelative || mpd == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        // The joint vertex takes Z, and the slope flag if present, from the start
                        // of the second segment, p3.
                        GeoSlopePoint3D sp = p3 as GeoSlopePoint3D;
                        if (sp != null)
                        {
                            poly3d.AddPoint(CreateNewSlopeVertex3D(newip.X, newip.Y, sp.Z, sp.useSlopeAngle));
                        }
                        else
                        {
                            poly3d.AddPoint(CreateNewVertex3D(newip.X, newip.Y, p3.Z));
                        }
                    }
                    else
                    {
                        poly3d.AddPoint(p2.createCopy());
                    }
                }
                else
                {
                    poly3d.AddPoint(p2.createCopy());
                }

            }

            if (!doClose)
            {
                //Letzter Punkt
                poly3d.AddPoint(plist[plist.Count - 1].createCopy());
            }
            else
            {
                // A closed result gets the start point appended by Close when start and end
                // differ. The loop needs at least one segment, otherwise plist has no last element
                // to read.
                bool succ = poly3d.Close();
            }

            return poly3d;
        }

        /// <summary>
        /// Finds the last intersection of this polyline with given line
        /// Absolute meetings only
        /// </summary>
        /// <param name="linepa"></param>
        /// <param name="linepe"></param>
        /// <param name="intersectionpoint"></param>
        /// <returns></returns>
        public bool CalculateIntersectionPoint3D(solsaBex.InterfacePointBase linepa, solsaBex.InterfacePointBase linepe, ref GeoPoint3D intersectionpoint)
        {
            // Intersects the line with every segment in XY and keeps only the last absolute meet
            // found in vertex order, because each hit overwrites the one before.
            bool found = false;
            GeoPoint ip = new GeoPoint();
            GeoPoint3D p1 = null;
            foreach (GeoPoint3D p2 in pointList)
            {
                if (p1 != null)
                {
                    if (GeoTool.Get().GetMeetPoint(linepa, linepe, p1, p2, ref ip) == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        intersectionpoint.setCoord(ip.X, ip.Y, 0.0);
                        found = true;
                    }

                }
                p1 = p2;
            }
            if (found)
            {
                // Z is interpolated along the given line, not along the polyline segment. The list
                // overload below does the opposite.
                intersectionpoint.Z = GeoTool.CalculateZCoord(linepa, linepe, intersectionpoint);
            }
            return found;
        }

        /// <summary>
        /// Finds all intersections of polyline and line and adds them to the list
        /// </summary>
        /// <param name="linepa"></param>
        /// <param name="linepe"></param>
        /// <param name="intersectionPointList"></param>
        /// <returns></returns>
        public bool CalculateIntersectionPoint3D(solsaBex.InterfacePointBase linepa, solsaBex.InterfacePointBase linepe, List<GeoPoint3D> intersectionPointList)
        {
            // Appends every absolute XY meet of the line with a segment to the caller's list, in
            // segment order. The list is not cleared beforehand.
            bool found = false;
            GeoPoint ip = new GeoPoint();
            GeoPoint3D p1 = null;
            foreach (GeoPoint3D p2 in pointList)
            {
                if (p1 != null)
                {
                    if (GeoTool.Get().GetMeetPoint(linepa, linepe, p1, p2, ref ip) == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        GeoPoint3D newpoint = CreateNewVertex3D(ip.X, ip.Y, 0.0);
                        // Z comes from interpolating along the hit polyline segment.
                        newpoint.Z = GeoTool.CalculateZCoord(p1, p2, newpoint);
                        intersectionPointList.Add(newpoint);
                        found = true;
                    }

                }
                p1 = p2;
            }
            return found;
        }

        /// <summary>
        /// Appends copies of the other polyline's vertices, either in their own order or reversed.
        /// A duplicate point where the two join is not removed.
        /// </summary>
        public void AddLine(GeoObjectPolyline3D other, bool reverse)
        {
            if (!reverse)
            {
                // Ende between Start
                for (int i = 0; i < other.PL.Count; i++)
                {
                    AddPoint(other.PL[i].createCopy());
                }
            }
            else
            {
                // Start between Ende
                for (int i = other.PL.Count - 1; i >= 0; i--)
                {
                    AddPoint(other.PL[i].createCopy());
                }
            }
        }

        public double GetZatStation(double stat)
        {
            GeoPoint3D p = Get3DCoordAtStation(stat);
            if (p != null)
            {
                return p.Z;
            }

            // Returns -999 when the station lies outside the polyline.
            return -999;
        }

        /// <summary>
        /// Needs at least two points. Stations are cumulative XY lengths, and the angle is the
        /// segment direction at both ends and the mid-angle of the two adjoining segments at
        /// interior vertices.
        /// </summary>
        public List<VertexStation> getStationList()
        {
            List<VertexStation> stationList = new List<VertexStation>();
            double cbd = 0;
            double distance;
            double angle = GeoTool.Get().PointDirection(PL[0], PL[1]);
            stationList.Add(new VertexStation(cbd, angle, PL[0]));
            for (int i = 1; i < PL.Count; i++)
            {
                distance = GeoTool.Get().PointDistance(PL[i - 1], PL[i]);
                cbd += distance;

                if (i < PL.Count - 1)
                {
                    angle = GeoTool.Get().calculateMidAngle(PL[i - 1], PL[i], PL[i + 1]);
                }
                else
                {
                    angle = GeoTool.Get().PointDirection(PL[i - 1], PL[i]);
                }
                stationList.Add(new VertexStation(cbd, angle, PL[i]));
            }
            return stationList;
        }

        public GeoPoint3D Get3DCoordAtStation(double stat)
        {

            double cbd = 0.0;
            double newdistance = 0;
            int index = -1;
            for (int i = 0; i < pointList.Count - 1; i++)
            {
                newdistance = GeoTool.Get().PointDistance(pointList[i], pointList[i + 1]);
                // The strict comparison means a station that falls exactly on a vertex is handled
                // as the start of the next segment.
                if (cbd + newdistance > stat)
                {
                    index = i;
                    break;
                }
                else
                {
                    cbd += newdistance;
                }
            }
            if (index > -1)
            {
                // Interpolates at distance stat - cbd along segment index.
                return GeoTool.Get().InterpolPoint3D(pointList[index], pointList[index + 1], stat - cbd);
            }
            else
            {
                // Beyond the total length, a station within 0.01 of the end returns the stored
                // last vertex itself, not a copy. Anything further away, or an empty polyline,
                // returns null.
                if (Math.Abs(cbd - stat) < 0.01)
                {
                    return pointList[pointList.Count - 1];
                }
                return null;
            }
        }

        public void AddSlopeRelation(int index, bool useSlope)
        {
            // Replaces the vertex with a new GeoSlopePoint3D that has the same coordinates. Other
            // data of the old vertex, such as Radius, is not copied, and outside references to the
            // old object are cut off from the list.
            GeoSlopePoint3D sp3d = new GeoSlopePoint3D(PL[index].X, PL[index].Y, PL[index].Z, useSlope);
            PL.RemoveAt(index);
            PL.Insert(index, sp3d);
        }

        /// <summary>
        /// adds arc into polydata
        /// </summary>
        /// <param name="arc"></param>
        /// <param name="zpa"></param>
        /// <param name="zpe"></param>
        /// <param name="gradsegment"></param>
        /// <returns></returns>
        public bool AddArc(GeoArc arc, double zpa, double zpe, double gradsegment, double stitch = 0.02, bool notEndPoint = false, bool forceStitch = false)
        {
            GeoTool geotool = GeoTool.Get();
            GeoPoint3D p1 = new GeoPoint3D((solsaBex.InterfacePointBase)arc.GetStartpoint(), zpa);
            GeoPoint3D p2 = new GeoPoint3D((solsaBex.InterfacePointBase)arc.GetEndpoint(), zpe);
            try
            {
                GeoObjectPolyline3D tmpPoly = new GeoObjectPolyline3D();
                valtenia.VectorGeometry.Vector3d ax1g2d = new valtenia.VectorGeometry.Vector3d((arc.SP.X - arc.CP.X), (arc.SP.Y - arc.CP.Y), (arc.SP.Z - arc.CP.Z));
                valtenia.VectorGeometry.Vector3d ax1g2dd = ax1g2d.Normalize();
                valtenia.VectorGeometry.Vector3d ax1g2dnext = new valtenia.VectorGeometry.Vector3d((arc.EP.X - arc.CP.X), (arc.EP.Y - arc.CP.Y), (arc.EP.Z - arc.CP.Z));
                ax1g2dnext = ax1g2dnext.Normalize();
                // Unsigned angle between the centre-to-start and centre-to-end vectors, in
                // radians. The sign of RADIUS then sets the sweep direction.
                double winkel = valtenia.VectorGeometry.Vector3d.Angle(ax1g2dd, ax1g2dnext);
                // Positive radius expects the end to lie right of centre to start, negative radius
                // expects it on the left. Otherwise the sweep is the reflex angle 2π - winkel.
                if (arc.RADIUS > 0)
                {
                    if (geotool.GetPointSide(arc.CP, arc.SP, arc.EP) != GeoTool.SideDef.SideRight)
                    {
                        winkel = Math.PI + (Math.PI - winkel);
                    }
                }
                else
                {
                    if (geotool.GetPointSide(arc.CP, arc.SP, arc.EP) != GeoTool.SideDef.SideLeft)
                    {
                        winkel = Math.PI + (Math.PI - winkel);
                    }
                }
                int numSegments = 0;
                // Short sweeps below 0.5236 rad, or a forced stitch, use chord lengths taken from
                // the maximum sagitta stitch. Longer sweeps use a fixed angular step of
                // gradsegment degrees.
                if (forceStitch || winkel < 0.5236)
                {
                    //feste Bogenstichlänge
                    double defaultSegldg = 1.0;
                    double radab = Math.Abs(arc.RADIUS);
                    double stitches = radab - stitch;
                    if (stitches > 0)
                    {
                        // Chord for sagitta s on radius r: 2r·sin(acos((r-s)/r)). Example: r = 10
                        // and s = 0.02 give about 1.264. If the stitch is not smaller than the
                        // radius, the chord stays 1.0.
                        defaultSegldg = Math.Sin(Math.Acos(stitches / radab)) * radab * 2.0;
                    }
                    numSegments = (int)(arc.GetLength() / defaultSegldg);
                }
                else
                {
                    // Reduces to sweep degrees divided by gradsegment, truncated. Example: a 90°
                    // sweep with gradsegment 10 gives 9 segments.
                    numSegments = (int)((360.0 / gradsegment) / (360.0 / (winkel * 180.0 / Math.PI)));
                }

                // Every arc gets at least three segments, whatever the length or angle.
                if (numSegments < 3)
                {
                    numSegments = 3;
                }
                // The start is rotated step by step about the centre. The slice is negated for
                // positive radii so the rotation follows the sweep direction chosen above.
                double winkelslice = winkel / numSegments;
                if (arc.RADIUS > 0)
                {
                    winkelslice = winkelslice * (-1);
                }

                GeoPoint3D points = new GeoPoint3D(arc.SP);
                tmpPoly.AddPoint(points.createCopy());

                GeoPoint centerpoint = new GeoPoint(arc.CP);
                for (int i = 0; i < numSegments; i++)
                {
                    geotool.Rotate(ref points, centerpoint, winkelslice);
                    tmpPoly.AddPoint(points.createCopy());
                }

                //Height interpolation
                double length;
                tmpPoly.CalculateLength2D(out length);
                // Z rises or falls linearly with cumulative XY length from zpa to zpe. Example:
                // zpa 0, zpe 2 and halfway along give Z 1.
                double zd = Math.Abs(p2.Z - p1.Z);
                double oldlength = 0;
                for (int i = 1; i < tmpPoly.PL.Count; i++)
                {
                    GeoPoint3D p3d_old = tmpPoly.PL[i - 1];
                    GeoPoint3D p3d = tmpPoly.PL[i];
                    oldlength += GeoTool.Get().PointDistance(p3d_old, p3d);
                    if (i == 1)
                    {
                        p3d_old.Z = p1.Z;
                    }

                    if (p2.Z > p1.Z)
                    {
                        p3d.Z = (p1.Z + zd / (length / oldlength));
                    }
                    else
                    {
                        p3d.Z = p1.Z - zd / (length / oldlength);
                    }
                }
                //wenn endpoint später gesetzt werden soll
                if (notEndPoint)
                {
                    tmpPoly.RemoveLastPoint();
                }

                // The arc's points are appended to this polyline only at the end. An exception
                // before that returns false without changing PL.
                if (tmpPoly.PL.Count > 0)
                {
                    //only if points are created!
                    PL.AddRange(tmpPoly.PL);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        public void RemoveDoublePoints()
        {
            RemoveDoublePoints(1e-06);
        }

        /// <summary>
        /// Deletes each vertex lying within tol in XY of its predecessor, and repeats until a pass
        /// removes nothing. Example: (0,0),(0,0),(0,0),(1,0) loses indices 2 and 1 in one pass,
        /// keeping the earliest point of each run.
        /// </summary>
        public void RemoveDoublePoints(double tol)
        {
            bool removed = true;
            while (removed)
            {
                removed = false;
                // Walks backwards so that RemoveAt does not shift the indices that are still to be
                // visited.
                for (int i = PL.Count - 1; i > 0; i--)
                {
                    if (GeoTool.Get().PointDistance(PL[i], PL[i - 1]) < tol)
                    {
                        PL.RemoveAt(i);
                        removed = true;
                    }
                }
            }
        }

        #region IFGeometricCurveComplex

        public int IFGetVertexCount()
        {
            return PL.Count;
        }

        /// <summary>
        /// The radius argument is ignored. The vertex is created through the factory.
        /// </summary>
        public solsaBex.IFGeometricCurveVertex IFAddVertex(double xc, double yc, double zc, double radius)
        {
            return AddPoint(xc, yc, zc);
        }

        public solsaBex.IFGeometricCurveVertex IFGetVertexAt(int index)
        {
            return PL[index];
        }

        /// <summary>
        /// Overwrites the coordinates of the existing vertex object. The radius argument is
        /// ignored.
        /// </summary>
        public void IFSetVertexAt(int index, double xc, double yc, double zc, double radius)
        {
            PL[index].X = xc;
            PL[index].Y = yc;
            PL[index].Z = zc;
        }

        /// <summary>
        /// Bypasses the factory and always inserts a plain GeoPoint3D. The radius argument is
        /// ignored.
        /// </summary>
        public solsaBex.IFGeometricCurveVertex IFInsertVertexAt(int index, double xc, double yc, double zc, double radius)
        {
            GeoPoint3D p = new GeoPoint3D(xc, yc, zc);
            PL.Insert(index, p);
            return p;
        }

        /// <summary>
        /// Indices outside 0 to Count-1 are silently ignored instead of throwing.
        /// </summary>
        public void IFRemoveVertexAt(int index)
        {
            if (index >= 0)
            {
                if (index < PL.Count)
                {
                    PL.RemoveAt(index);
                }
            }
        }

        public void IFChangeLength3D(double offsetstart, double offsetend)
        {
            ChangeLength3D(offsetstart, offsetend);
        }

        /// <summary>
        /// Returns this object itself, not a copy.
        /// </summary>
        public solsaBex.IFGeometricCurveComplex IFGetComplexCurveData()
        {
            return this;
        }
        #endregion IFGeometricCurveComplex

        #region serialization
        /// <summary>
        /// Writes format version 1 followed by the vertex list. IsInnerHull and the slope
        /// dictionary are not part of the serialized data.
        /// </summary>
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(pointList);
        }
        #endregion
    }
}

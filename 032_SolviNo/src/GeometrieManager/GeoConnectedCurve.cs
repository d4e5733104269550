/*
 * Holds an ordered chain of curves (lines, arcs and clothoids) and treats it as one path or
 * outline. The chain can be built by the constructors from vertices or segments, or step by step
 * through the AddCurves methods, which record the end of the last added piece in addlastpoint. The
 * chain can be turned into chord polylines, used for areas and orientation, and then closed,
 * reordered, picked, edited, offset and trimmed. Most methods read or rewrite curvelist in place.
 * AddCurvesStart should come before an incremental build. CreateClosedPolylines uses the curves'
 * MarkerFlag values as scratch state.
 */
using solsaBex;
using galvoTo;
using caldero;
using galnono;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GeometrieManager
{
    /// <summary>
    /// Class for a connected curve
    /// </summary>
    public class GeoConnectedCurve : GeoCurve, garvotor_interface_transformable
    {
        /// <summary>
        /// Ordered segments of the path. The vertex, chord and area methods assume that each
        /// curve's end meets the next curve's start. CurveList hands out this same list, so callers
        /// can change it directly.
        /// </summary>
        private List<GeoCurve> curvelist = new List<GeoCurve>();
        /// <summary>
        /// End point of the last piece added through the AddCurves methods, or null after
        /// AddCurvesStart. GetStartpoint and GetEndpoint also return it when the list is empty.
        /// </summary>
        private GeoPoint addlastpoint;
        /// <summary>
        /// Only stored, serialized and exposed through HasGaps. No other method in this class sets
        /// or reads it.
        /// </summary>
        private bool hasGaps;
        /// <summary>
        /// Intersection helper reused by CreateParallelAll and CreateParallelArea. It is cleared
        /// before each use, but it is shared state, so calls on the same instance must not overlap.
        /// </summary>
        private GeoToolIntersection GeoConnectedCurveCutTool = new GeoToolIntersection();

        /// <summary>
        /// Each pair of consecutive vertices forms one segment, and the radius stored on the
        /// earlier vertex decides its kind. For example, with three vertices where vertex 0 has
        /// radius 0 and vertex 1 has radius 5, the chain becomes a line v0-v1 followed by an arc
        /// v1-v2 of radius 5. Fewer than two vertices give an empty chain, and addlastpoint is left
        /// null.
        /// </summary>
        public GeoConnectedCurve(IList<IFGeometricCurveVertex> vertices)
        {
            int i = 1;
            while (i < vertices.Count)
            {
                var cv = vertices[i - 1];
                var cm = vertices[i];
                var rt = GeoTool.Get().PointDistance(cv, cm);

                // An arc needs a non-zero radius and two distinct ends, so a radius under 1e-4 or
                // a chord under 1e-4 falls back to a straight line.
                if (Math.Abs(cv.Radius) < 1E-4 || rt < 1E-4)
                {
                    GeoLine line = new GeoLine(cv.X, cv.Y, cm.X, cm.Y);
                    AddCurve(line);
                }
                else
                {
                    GeoArc arc = new();
                    // An arc whose Create fails is skipped, as in the AddCurvesAddArc methods.
                    bool ok = arc.Create(cv.X, cv.Y, cm.X, cm.Y, cv.Radius);
                    if (ok)
                        AddCurve(arc);
                }
                i++;
            }
        }

        /// <summary>
        /// Applies the same line-or-arc rule per segment, but tests the segment's own length
        /// instead of the distance between vertices. A failed arc leaves a gap between its
        /// neighbours.
        /// </summary>
        public GeoConnectedCurve(IList<IFToolClassComplexCurve.CurveSegment> segments)
        {
            foreach (IFToolClassComplexCurve.CurveSegment segment in segments)
            {
                IFToolClassComplexCurve.CurveSegment cv = segment;
                double len = cv.GetSegmentLength();
                if (Math.Abs(cv.Radius) < 1E-4 || len < 1E-4)
                {
                    GeoLine line = new(cv.StartVertex.X, cv.StartVertex.Y, cv.EndVertex.X, cv.EndVertex.Y);
                    AddCurve(line);
                    continue;
                }
                GeoArc arc = new();
                bool ok = arc.Create(cv.StartVertex.X, cv.StartVertex.Y, cv.EndVertex.X, cv.EndVertex.Y, cv.Radius);
                if (ok)
                    AddCurve(arc);
            }
        }

        public GeoConnectedCurve()
        {
            Init();
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Writes the version, then the curve list, then hasGaps, then the base data. Reading
            // back depends on this order. addlastpoint is not part of the stored data.
            cb.HandleVersion(1);
            cb.AddGenericObjectList(curvelist);
            cb.AddBool(ref hasGaps);
            base.DefineSerializationData(cb);
        }

        public List<GeoCurve> CurveList
        {
            // Returns the live list rather than a copy. Adding through it bypasses addlastpoint.
            get { return curvelist; }
        }

        public bool HasGaps
        {
            get { return hasGaps; }
            set { hasGaps = value; }
        }

        #region Marker

        public GeoCurve GetFirstCurveWithMarkerFlagValue(int value)
        {
            // Returns null when no curve carries the value. CreateClosedPolylines uses this to
            // find the next curve it has not yet visited.
            return curvelist.FirstOrDefault(c => c.MarkerFlag == value);
        }

        public void SetCurvesMarkerFlag(int value)
        {
            curvelist.ForEach(c => c.MarkerFlag = value);
        }

        #endregion Marker

        /// <summary>
        /// Returns the nearer of two candidates: the closest curve end (GetClosestVertex) and the
        /// closest perpendicular point on a segment (GetClosestVertexSegment). The segment point
        /// wins only when it is strictly closer. If no segment projection exists, the end point is
        /// used. The result is false when no curve end was found, for example on an empty list.
        /// closestpoint must be non-null because it is filled with set.
        /// </summary>
        public bool GetClosestVertexUniversal(InterfacePointBase basepoint, ref GeoPoint closestpoint)
        {
            bool ok = false;
            GeoPoint candidate1 =new GeoPoint();
            GeoPoint candidate2=new GeoPoint();
            double dist1;
            double dist2;
            int index;
            // Here dist2 receives the end-point distance and dist1 the segment distance. index is
            // overwritten by both calls and is not used.
            if(GetClosestVertex(basepoint,ref candidate1,out dist2,out index))
            {
                if(GetClosestVertexSegment(basepoint,ref candidate2,out dist1,out index))
                {
                    if(dist1<dist2)
                    {
                        closestpoint.set(candidate2);
                        ok = true;
                    }
                    else
                    {
                        closestpoint.set(candidate1);
                        ok = true;
                    }
                }
                else
                {
                    closestpoint.set(candidate1);
                    ok = true;
                }
            }
            return ok;
        }

        public bool HasArcs()
        {
            // Only GeoArc counts. Clothoids and lines make this false.
            foreach (GeoCurve c in CurveList)
            {
                if (c is GeoArc)
                    return true;
            }
            return false;
        }

        public void AddByCurveInterface(IFGeometricCurveComplex source)
        {
            // Appends to the existing curves; it does not replace them. The pieces go through the
            // incremental adders, so addlastpoint ends at the last segment end. An arc whose
            // Create fails is dropped and leaves a gap.
            IFToolClassComplexCurve comp = new IFToolClassComplexCurve((IFGeometricCurveComplexAccess)source);
            int n = 0;
            while (n < comp.GetSegmentCount())
            {
                IFToolClassComplexCurve.CurveSegment seg = comp.GetSegmentByIndex(n);
                if (seg.IsArc())
                {
                    AddCurvesAddArc(seg.StartVertex, seg.EndVertex, seg.IFGeometricSegmentGetRadius());
                }
                else
                {
                    AddCurvesAddLine(seg.StartVertex, seg.EndVertex);
                }
                n++;
            }
        }

        public override void Transform(transformationDefinitionBase transform)
        {
            // Each segment is transformed in place. addlastpoint is not transformed.
            foreach (GeoCurve curve in curvelist)
            {
                curve.Transform(transform);
            }
        }

        /// <summary>
        /// Get the length of all curves
        /// </summary>
        /// <returns></returns>
        public override double GetLength()
        {
            // Plain sum of segment lengths. An empty chain gives 0.
            double len = 0;
            foreach (GeoCurve gc in curvelist)
            {
                GeoCurve cv = gc;
                len += cv.GetLength();
            }
            return len;
        }

        /// <summary>
        /// This closed curve is direct or indirect
        /// </summary>
        /// <returns></returns>
        public bool isPositiveOrientation()
        {
            // Uses the signed area of the chord polyline, so arcs count only as their chords. An
            // area of exactly 0 is reported as positive.
            if (CreatePolyline().CalculateArea() < 0)
                return false;
            else return true;
        }

        /// <summary>
        /// Resets the polyline to positive orientation
        /// </summary>
        /// <returns>True when polyline was switched to postiv orientation</returns>
        public bool SetToPositiveDirection()
        {
            // Returns true only when Reverse actually ran.
            if (!isPositiveOrientation())
            {
                Reverse();
                return true;
            }
            return false;
        }

        /// <summary>
        /// All segments of this curve are reversed and the order of the segments is reversed
        /// </summary>
        public override void Reverse()
        {
            // Both steps are needed. Reversing only the list would leave every segment pointing
            // the old way, and reversing only the segments would leave them in the wrong order.
            // Together, the end of the old last curve becomes the new start.
            curvelist.Reverse();
            foreach (GeoCurve gc in curvelist)
            {
                gc.Reverse();
            }
        }

        /// <summary>
        /// Delete all segments which are not longer than tol
        /// </summary>
        /// <param name="tol">tolerance</param>
        /// <returns>number of segments which was deletet</returns>
        public int RemoveShortCurves(double tol)
        {
            int count = 0;
            // Walks backwards so that RemoveAt does not shift curves that have not been checked
            // yet. Lines and arcs are judged by the distance between their ends. Clothoids and
            // other curve types are never removed. Neighbours of a removed curve are not
            // reconnected.
            for (int index = curvelist.Count - 1; index >= 0; index--)
            {
                GeoCurve cur = curvelist[index];
                if (cur is GeoLine)
                {
                    if (GeoTool.Get().PointDistance(cur.GetStartpoint(), cur.GetEndpoint()) < tol)
                    {
                        curvelist.RemoveAt(index);
                        count++;
                    }
                }
                else if (cur is GeoArc arc)
                {
                    // A full circle starts and ends at the same point, so its chord is zero and it
                    // would wrongly look short.
                    if (arc.IsCircle)
                    {
                        continue;
                    }
                    if (GeoTool.Get().PointDistance(cur.GetStartpoint(), cur.GetEndpoint()) < tol)
                    {
                        curvelist.RemoveAt(index);
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Builds the chord polyline: the start of the first curve, then the end of every curve,
        /// with arcs replaced by chords. Points closer than 1e-6 are merged. For example, lines
        /// (0,0)-(1,0) and (1,0)-(1,1) give the points (0,0), (1,0), (1,1). An empty chain gives an
        /// empty polyline.
        /// </summary>
        public GeoObjectPolyline CreatePolyline()
        {
            GeoPoint sp = null;
            GeoPoint ep = null;
            GeoObjectPolyline retval = new GeoObjectPolyline();
            for (int index = 0; index < CurveList.Count; index++)
            {
                var curve = CurveList[index];
                sp = curve.GetStartpoint();
                ep = curve.GetEndpoint();
                if (index==0)
                    retval.AddPoint(sp.createCopy());
                retval.AddPoint(ep.createCopy());
            }
            retval.RemoveDoublePoints(0.000001);
            return retval;
        }


        /// <summary>
        /// Creates a list with closed polylines from the curves.
        /// </summary>
        /// <param name="tol">Distance tolerance</param>
        /// <returns></returns>
        public List<GeoObjectPolyline> CreateClosedPolylines(double tol=0.01)
        {
            // Chains curves into loops by nearness alone, ignoring list order and direction, and
            // returns only the chains that end closed. Open chains are built and then dropped. All
            // flags are reset to 0 first, and every curve is left flagged 1 afterwards. Arcs
            // appear as chords.
            List<GeoObjectPolyline> retval = new();
            GeoPoint near = new();

            SetCurvesMarkerFlag(0);

            // Each pass flags at least the seed curve, so the loop ends once every curve has been
            // used.
            while (true)
            {
                GeoCurve c = GetFirstCurveWithMarkerFlagValue(0);
                if (c == null)
                    break;
                c.MarkerFlag = 1;

                GeoObjectPolyline polyline = new GeoObjectPolyline();
                polyline.AddPoint(c.GetStartpoint().createCopy());
                polyline.AddPoint(c.GetEndpoint().createCopy());
                // Keeps appending the far end of the nearest unused curve that touches the current
                // end within tol. It stops early once the polyline reports itself closed.
                while (SearchNextCurve(polyline.GetEndpoint(), near, tol))
                {
                    polyline.AddPoint(near.createCopy());
                    if (polyline.isClosed())
                        break;
                }
                polyline.RemoveDoublePoints(0.000001);
                // The return value is not used. Only the isClosed check that follows decides
                // whether the polyline is kept.
                bool ok=polyline.CloseByDistance(tol);
                if (polyline.isClosed())
                    retval.Add(polyline);
            }
            return retval;
        }


        /// <summary>
        /// Search the nearest unmarked curve for given point
        /// </summary>
        /// <param name="lastPoint">Point of reference</param>
        /// <param name="farest">Receives the opposite end of the found curve</param>
        /// <param name="maxdist">Maximum distance</param>
        /// <returns>Found (true), not found (false)</returns>
        private bool SearchNextCurve(InterfacePointBase lastPoint, GeoPoint farest, double maxdist)
        {
            // Checks both ends of every unflagged curve, so a curve can be followed backwards.
            // Whenever a candidate is closer, maxdist shrinks to that distance, so the nearest end
            // wins. For example, with lastPoint (0,0), a start at (0.005,0) and another curve's
            // end at (0.002,0), the second curve wins and farest gets its start. Only the chosen
            // curve is flagged.
            GeoTool t=GeoTool.Get();
            double d;
            GeoCurve fc=null;
            foreach(GeoCurve c in CurveList)
            {
                if(c.MarkerFlag!=0)
                    continue;
                d = t.PointDistance(lastPoint, c.GetStartpoint());
                if (d< maxdist)
                {
                    maxdist = d;
                    farest.set(c.GetEndpoint());
                    fc = c;
                }
                d = t.PointDistance(lastPoint, c.GetEndpoint());
                if (d < maxdist)
                {
                    maxdist = d;
                    farest.set(c.GetStartpoint());
                    fc = c;
                }
            }
            if (fc != null)
            {
                fc.MarkerFlag = 1;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Create a GeoObjectPolylne from this complex curve with restrictions for the minimum angle for each polyline segment created from arc segments
        /// </summary>
        /// <param name="arcangle"></param>
        /// <returns></returns>
        public GeoObjectPolyline CreatePolylineWithArc(double arcangle = 5)
        {
            // Arcs are handed to the polyline's AddArc with the given angle step, so they are
            // split into several points. Lines and other curves contribute only their end points.
            // AddArc's result is ignored.
            GeoCurve c;
            GeoPoint sp=null;
            GeoPoint ep=null;
            GeoObjectPolyline retval = new GeoObjectPolyline();
            for (int index = 0; index < CurveList.Count; index++)
            {
                c = CurveList[index];
                if (c is GeoArc)
                {
                    GeoArc a = c as GeoArc;
                    bool res=retval.AddArc(a, arcangle);
                }
                else
                {
                    sp = c.GetStartpoint();
                    ep = c.GetEndpoint();
                    // Only a non-arc first curve adds its start point here.
                    if (index == 0)
                        retval.AddPoint(sp.createCopy());
                    retval.AddPoint(ep.createCopy());
                }
            }
            retval.RemoveDoublePoints(0.000001);
            return retval;
        }


        /// <summary>
        /// The first curve equal to oldcurve is replaced by a line with the same two ends. The line
        /// is inserted in its place first, and the old curve is removed only after the loop, so the
        /// index is not disturbed while searching. Returns false when no curve matches.
        /// </summary>
        public bool ReplaceCurveWithLine(GeoCurve oldcurve)
        {
            bool retval = false;
            for (int cnt = 0; cnt < curvelist.Count; cnt++)
            {
                GeoCurve c=curvelist[cnt];
                if (c.Equals(oldcurve))
                {
                    curvelist.Insert(cnt, new GeoLine(c.GetStartpoint(), c.GetEndpoint()));
                    retval = true;
                    break;
                }
            }
            if (retval)
                curvelist.Remove(oldcurve);
            return retval;
        }

        /// <summary>
        /// Signed shoelace area of the chord polyline, with arcs counted only as chords. The last
        /// point wraps to the first, so an open chain is measured as if closed. For the square
        /// (0,0),(1,0),(1,1),(0,1) the terms are 0, 0, 2 and 0, giving 2/2 = 1, positive for
        /// counter-clockwise order.
        /// </summary>
        public double CalculateSegmentArea()
        {
            double area = 0;
            GeoPoint i=null;
            GeoPoint j=null;
            GeoObjectPolyline polyline = CreatePolyline();
            for (int idx = 0; idx < polyline.PL.Count; idx++)
            {
                if (idx == polyline.PL.Count - 1)
                {
                    i = polyline.PL[idx];
                    j = polyline.PL[0];
                }
                else
                {
                    i = polyline.PL[idx];
                    j = polyline.PL[idx + 1];
                }
                // If the polyline already repeats its first point at the end, the wrap term is
                // zero and changes nothing.
                area += (i.X - j.X) * (i.Y + j.Y);
            }
            area /= 2.0;
            return area;
        }

        /// <summary>
        /// Starts from the chord area and then adds the arc bulges. Their sum is applied in the
        /// direction of the chord area's sign, so a positive bulge sum makes the magnitude grow
        /// either way. For example, a chord area of 10 with a bulge sum of 2 gives 12, and -10 with
        /// 2 gives -12. A negative bulge sum shrinks the magnitude.
        /// </summary>
        public double CalculateArea()
        {
            double area = 0;
            GeoPoint i = null;
            GeoPoint j = null;
            GeoObjectPolyline polyline = CreatePolyline();
            for (int idx = 0; idx < polyline.PL.Count; idx++)
            {
                if (idx == polyline.PL.Count - 1)
                {
                    i = polyline.PL[idx];
                    j = polyline.PL[0];
                }
                else
                {
                    i = polyline.PL[idx];
                    j = polyline.PL[idx + 1];
                }
                area += (i.X - j.X) * (i.Y + j.Y);
            }
            area /= 2.0;
            double extraarea = CalculateAreaForArcSegmentsOnly();
            if (area < 0)
                area -= extraarea;
            else
                area += extraarea;
            return area;
        }

        public double CalculateAreaForArcSegmentsOnly()
        {
            // Turning direction of the chord polyline. It decides whether each arc segment area is
            // added or subtracted.
            GeoTool.SideDef orientation = CreatePolyline().GetAngleDirection();
            double retval = 0;
            foreach (GeoCurve c in CurveList)
            {
                if (c is GeoArc)
                {
                    GeoArc a=(GeoArc)c;
                    double val = a.GetAreaSegment();
                    // An arc's segment area is added when the orientation is left and the radius
                    // is positive, or when the orientation is right and the radius is negative.
                    // Otherwise it is subtracted. Any other orientation value adds nothing.
                    if (orientation == GeoTool.SideDef.SideLeft)
                    {
                        if (a.RADIUS > 0)
                            retval += val;
                        else
                            retval -= val;
                    }
                    else if (orientation == GeoTool.SideDef.SideRight)
                    {
                        if (a.RADIUS > 0)
                            retval -= val;
                        else
                            retval += val;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Grows the extents by the start and end of each curve only, so an arc bulging past its
        /// chord is not covered. Does the same as SetExtents.
        /// </summary>
        public void SetExtends(GeoExtents extents)
        {
            foreach (GeoCurve c in curvelist)
            {
                bool ok = extents.ExtendByPoint(c.GetStartpoint());
                ok = extents.ExtendByPoint(c.GetEndpoint());
            }
        }

        public void SetExtents(GeoExtents extents)
        {
            // Only curve end points are used, and the results of ExtendByPoint are ignored.
            foreach (GeoCurve c in curvelist)
            {
                bool ok = extents.ExtendByPoint(c.GetStartpoint());
                ok = extents.ExtendByPoint(c.GetEndpoint());
            }
        }

        public int GetCount()
        {
            return curvelist.Count;
        }

        /// <summary>
        /// One more vertex than curves, assuming a connected chain. For example, 3 curves give 4
        /// vertices. On a closed chain the first vertex is counted twice.
        /// </summary>
        public int GetVertexCount()
        {
            if (curvelist.Count < 1)
                return 0;
            return curvelist.Count + 1;
        }

        /// <summary>
        /// Vertex 0 is the start of the first curve, and vertex k is the end of curve k-1. The
        /// valid range is 0 to GetCount(). Outside it, or on an empty list, the list indexer
        /// throws. point must be non-null.
        /// </summary>
        public void GetVertex(int index, ref GeoPoint point)
        {
            if (index == 0)
            {
                point.set(curvelist[0].GetStartpoint());
                return;
            }

            point.set(curvelist[index - 1].GetEndpoint());
        }

        public override GeoPoint GetStartpoint()
        {
            GeoPoint retval=null;
            try
            {
                // On an empty list GetFirstCurve returns null, and the exception from calling on
                // it is caught. The fallback is addlastpoint, which may itself be null.
                retval=GetFirstCurve().GetStartpoint();
            }
            catch(Exception ex)
            {
                retval=addlastpoint;
            }
            return retval;
        }

        public override GeoPoint GetEndpoint()
        {
            GeoPoint retval=null;
            try
            {
                // Same fallback as GetStartpoint: an empty list yields addlastpoint.
                retval=GetLastCurve().GetEndpoint();
            }
            catch(Exception e)
            {
                retval=addlastpoint;
            }
            return retval;
        }

        public override GeoCurve CreateNewCopy()
        {
            // Copies every segment through CreateNewCopy, so the new chain does not share curve
            // objects with this one. hasGaps and addlastpoint are not copied.
            GeoConnectedCurve retval = new GeoConnectedCurve();
            foreach (GeoCurve c in curvelist)
            {
                retval.AddCurveCopy(c);
            }
            return retval;
        }

        public void Init()
        {
            // Only the curve list is emptied. addlastpoint and hasGaps keep their values.
            curvelist.Clear();
        }

        public void Clear()
        {
            curvelist.Clear();
        }

        public GeoCurve GetFirstCurve()
        {
            if (curvelist.Count < 1)
                return null;
            return curvelist[0];
        }

        public GeoCurve GetLastCurve()
        {
            if (curvelist.Count < 1)
                return null;
            return curvelist[curvelist.Count - 1];
        }

        public void AddCurve(GeoCurve curve)
        {
            // Appends without checking that the curve connects and without updating addlastpoint.
            curvelist.Add(curve);
        }

        public void AddCurveCopy(GeoCurve curve)
        {
            curvelist.Add(curve.CreateNewCopy());
        }

        public GeoPoint GetLastPoint()
        {
            // Returns the stored object itself. Later SaveLastPoint calls overwrite its
            // coordinates, so a caller's reference changes with them.
            return addlastpoint;
        }

        #region Add Curves
        public void AddCurvesStart()
        {
            // Makes the next AddCurvesAddPoint record a start instead of drawing a line. Existing
            // curves stay.
            addlastpoint = null;
        }

        public void SaveLastPoint(InterfacePointBase point)
        {
            // One GeoPoint is created once and then overwritten on every save, rather than
            // replaced.
            if (addlastpoint == null)
                addlastpoint = new GeoPoint();
            addlastpoint.set(point);
        }

        public void SaveLastPoint(double px, double py)
        {
            if (addlastpoint == null)
                addlastpoint = new GeoPoint();
            addlastpoint.setCoord(px, py);
        }

        public void SaveLastPoint()
        {
            if (addlastpoint == null)
                addlastpoint = new GeoPoint();
            // On an empty list GetEndpoint returns addlastpoint itself, or null.
            addlastpoint.set(GetEndpoint());
        }

        /// <summary>
        /// Polyline-style building. The first point after AddCurvesStart is only remembered, and
        /// each later point adds a line from the remembered point. For example, (0,0), (1,0), (1,1)
        /// give two lines. Both ends are copied, so later changes to the caller's points do not
        /// move the segment.
        /// </summary>
        public void AddCurvesAddPoint(GeoPoint point)
        {
            if (addlastpoint == null)
            {
                SaveLastPoint(point);
                return;
            }
            AddCurve(new GeoLine(addlastpoint.createCopy(), point.createCopy()));
            SaveLastPoint(point);
        }

        public void AddCurvesAddPoint(double xp, double yp)
        {
            AddCurvesAddPoint(new GeoPoint(xp, yp));
        }

        public void AddCurvesAddLine(double pax, double pay, double pex, double pey)
        {
            // The given start is used as is, even if it differs from addlastpoint, so a gap can
            // arise.
            AddCurve(new GeoLine(pax, pay, pex, pey));
            SaveLastPoint(pex, pey);
        }

        public void AddCurvesAddLine(InterfacePointBase pa, InterfacePointBase pe)
        {
            AddCurve(new GeoLine(pa, pe));
            SaveLastPoint(pe);
        }

        public void AddCurvesAddArc(InterfacePointBase pa, InterfacePointBase pe, double radius)
        {
            // The arc is added and the last point saved only when Create succeeds. On failure
            // nothing changes and addlastpoint stays at the previous end.
            GeoArc arc = new GeoArc();
            if (arc.Create(pa.X, pa.Y, pe.X, pe.Y, radius))
            {
                AddCurve(arc);
                SaveLastPoint(pe);
            }
        }

        public void AddCurvesAddArc(double pax, double pay, double pex, double pey, double radius)
        {
            GeoArc arc = new GeoArc();
            if (arc.Create(pax, pay, pex, pey, radius))
            {
                AddCurve(arc);
                SaveLastPoint(pex, pey);
            }
        }

        public void AddCurvesAddArc(double pex, double pey, double radius)
        {
            // Starts at addlastpoint, so this throws a NullReferenceException if no point was
            // saved since AddCurvesStart.
            double pax = addlastpoint.X;
            double pay = addlastpoint.Y;

            GeoArc arc = new GeoArc();
            if (arc.Create(pax, pay, pex, pey, radius))
            {
                AddCurve(arc);
                SaveLastPoint(pex, pey);
            }
        }

        public void AddCurvesAddArc(InterfacePointBase pa, InterfacePointBase pe, double radius, double winkel)
        {
            GeoArc arc = new GeoArc();
            // Same as the plain arc adder, but with the angle passed to the Create overload that
            // takes it.
            if (arc.Create(pa.X, pa.Y, pe.X, pe.Y, radius, winkel))
            {
                AddCurve(arc);
                SaveLastPoint(pe);
            }
        }

        public void AddCurvesAddArc(double pax, double pay, double pex, double pey, double radius, double winkel)
        {
            GeoArc arc = new GeoArc();
            if (arc.Create(pax, pay, pex, pey, radius, winkel))
            {
                AddCurve(arc);
                SaveLastPoint(pex, pey);
            }
        }

        public void AddCurvesAddArcCheckOnly(InterfacePointBase pa, InterfacePointBase pe, double radius, double winkel)
        {
            GeoArc arc = new GeoArc();
            // Chooses the construction by sweep: an angle up to π in magnitude uses the plain
            // Create. A larger one uses Create180 with the radius negated. For example, winkel 4
            // exceeds π, so Create180 gets -radius.
            if (Math.Abs(winkel) <= Math.PI)
            {
                if (arc.Create(pa.X, pa.Y, pe.X, pe.Y, radius))
                {
                    AddCurve(arc);
                    SaveLastPoint(pe);
                }
            }
            else
            {
                if (arc.Create180(pa.X, pa.Y, pe.X, pe.Y, radius * -1))
                {
                    AddCurve(arc);
                    SaveLastPoint(pe);
                }
            }
        }

        public void AddCurvesAddArcWithBulge(InterfacePointBase pa, InterfacePointBase pe, double bulge)
        {
            GeoArc arc = new GeoArc();
            // Adds only when the bulge construction succeeds, then saves pe as the last point.
            if (arc.CreateWithBulge(pa.X, pa.Y, pe.X, pe.Y, bulge))
            {
                AddCurve(arc);
                SaveLastPoint(pe);
            }
        }

        public void AddCurvesAddClothoid(InterfacePointBase sp, double radius, double angle, double param)
        {
            GeoClothoid clothoid = new GeoClothoid();
            // The clothoid is added even when Create returns false, and addlastpoint is not
            // updated.
            bool ok = clothoid.Create(sp.X, sp.Y, radius, angle, param);
            AddCurve(clothoid);
        }

        public void AddCurvesAddClothoid(InterfacePointBase pa, InterfacePointBase pe, double radius, double angle, double param)
        {
            GeoClothoid clothoid = new GeoClothoid();
            // Create's result is ignored. The end point is then overwritten with pe, and pe
            // becomes the last point.
            clothoid.Create(pa.X, pa.Y, radius, angle, param);
            clothoid.EP.set(pe);
            AddCurve(clothoid);
            SaveLastPoint(pe);
        }

        /// <summary>
        /// Turns each pair of consecutive polyline points into a line. The points are used
        /// directly, not copied, so the lines share point objects with the polyline. Fewer than two
        /// points add nothing, and addlastpoint is unchanged.
        /// </summary>
        public void AddCurvesAddPolylinePoints(GeoObjectPolyline pline)
        {
            GeoPoint lp=null;
            foreach(GeoPoint p in pline.PL)
            {
                if(lp!=null)
                {
                    AddCurve(new GeoLine(lp,p));
                }
                lp = p;
            }
        }
        #endregion Add Curves

        public bool isClosed()
        {
            // Uses a default tolerance of 1e-5.
            return isClosed(1e-5);
        }

        public bool isClosed(double tol)
        {
            // A chain counts as closed only with more than two curves, or with at least two curves
            // when one of them is an arc. So two arcs forming a circle qualify, while a single
            // curve or two lines never do.
            if (CurveList.Count > 2 || (HasArcs() && CurveList.Count > 1))
            {
                return GeoTool.Get().PointDistance(GetStartpoint(), GetEndpoint()) < tol;
            }
            return false;
        }

        public bool Close()
        {
            // Adds a straight line from the current end back to the start when the gap exceeds
            // 1e-4. It returns true only when that line was added. Exceptions, for example from an
            // empty-list fallback, are swallowed and give false.
            bool retval = false;
            try
            {
                if (CurveList.Count > 0)
                {
                    if (GeoTool.Get().PointDistance(GetStartpoint(), GetEndpoint()) > 0.0001)
                    {
                        // Pointing addlastpoint at the current end makes AddCurvesAddPoint draw
                        // the closing line from there.
                        SaveLastPoint(GetEndpoint());
                        AddCurvesAddPoint(GetStartpoint());
                        retval = true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return retval;
        }

        /// <summary>
        /// Connect all end and beginnings of the closed curves, and when any gap exist insert a linear segment to close these gaps
        /// </summary>
        public void CloseByOrder()
        {
            // Pairs each curve with its predecessor, wrapping so the first is paired with the
            // last, and inserts a line before it wherever the gap exceeds 1e-4. For example, with
            // A (0,0)-(1,0) and B (1,0)-(1,1), pass 0 pairs B with A, finds a gap from (1,1) to
            // (0,0) and gives [line, A, B]. An empty list stays empty.
            List<GeoCurve> newcurvelist = new List<GeoCurve>();
            GeoCurve lastone = null;
            GeoCurve nextone = null;
            for (int i = 0; i < curvelist.Count; i++)
            {
                if (i == 0)
                {
                    lastone = curvelist[curvelist.Count - 1];
                    nextone = curvelist[0];
                }
                else
                {
                    lastone = curvelist[i - 1];
                    nextone = curvelist[i];
                }
                if (GeoTool.Get().PointDistance(lastone.GetEndpoint(), nextone.GetStartpoint()) > 1e-4)
                {
                    newcurvelist.Add(new GeoLine(lastone.GetEndpoint(), nextone.GetStartpoint()));
                }
                else
                {
                    // When the gap is within tolerance, lastone's end is written with set into the
                    // point object returned by nextone.GetStartpoint.
                    nextone.GetStartpoint().set(lastone.GetEndpoint());
                }
                newcurvelist.Add(nextone);
            }
            curvelist.Clear();
            curvelist.AddRange(newcurvelist);
        }

        /// <summary>
        /// Search for the nearest segment relativ to all endpoints of curvelist. The curvelist will be sorted
        /// after calculation.
        /// </summary>
        /// <param name="tol"></param>
        public void CloseByDistance(double tol = Double.MaxValue)
        {
            // Greedy reordering from the first curve. Each step appends the unused curve whose
            // start or end lies nearest to the current end, and within tol. Curves never reached
            // within tol are dropped from the list. No gap lines are inserted. The list must not
            // be empty, or curvelist[0] throws. With the default tol every curve is chained.
            List<GeoCurve> newcurvelist = new List<GeoCurve>();
            GeoCurve minc = null;
            double dist;

            GeoCurve lastCurve = curvelist[0];
            newcurvelist.Add(lastCurve);

            bool done = true;
            while (done)
            {
                done = false;
                bool reverse = false;

                // The limit is reset each round, so tol caps only the distance of each single
                // link.
                double minToleranceDistance = tol;
                foreach (GeoCurve innerCurve in curvelist)
                {
                    if (newcurvelist.Contains(innerCurve))
                    {
                        continue;
                    }
                    dist = GeoTool.Get().PointDistance(lastCurve.GetEndpoint(), innerCurve.GetStartpoint());
                    if (dist < minToleranceDistance)
                    {
                        minc = innerCurve;
                        minToleranceDistance = dist;
                        done = true;
                        reverse = false;
                    }
                    dist = GeoTool.Get().PointDistance(lastCurve.GetEndpoint(), innerCurve.GetEndpoint());
                    if (dist < minToleranceDistance)
                    {
                        minc = innerCurve;
                        minToleranceDistance = dist;
                        done = true;
                        reverse = true;
                    }
                }
                if (done)
                {
                    // The curve is reversed in place so that its matched end becomes its start and
                    // the chain keeps one direction.
                    if (reverse)
                        minc.Reverse();
                    newcurvelist.Add(minc);
                    lastCurve = minc;
                }
            }
            curvelist.Clear();
            curvelist.AddRange(newcurvelist);
        }

        /// <summary>
        /// The curvelist will be sorted, and all curves which are only by distance closed will be closed by the end and start points.
        /// </summary>
        public void CleanCurves()
        {
            // Looks at each pair of adjacent lines, wrapping from last to first. When the current
            // line's end lies on the previous line within 0.1, the previous line takes over that
            // end point and the current line is removed. Non-line curves are skipped.
            GeoCurve lastCurve = null;
            GeoCurve currentCurve = null;
            GeoPoint nearpoint=new GeoPoint();
            double distance = 0;

            for (int nr = 0; nr < curvelist.Count; nr++)
            {
                if (nr == 0)
                {
                    lastCurve = curvelist[curvelist.Count - 1];
                    currentCurve = curvelist[0];
                }
                else
                {
                    lastCurve = curvelist[nr - 1];
                    currentCurve = curvelist[nr];
                }
                // ReferenceEquals stops a one-curve list, where index 0 is paired with itself,
                // from merging a line into itself.
                if (lastCurve is GeoLine && currentCurve is GeoLine && !ReferenceEquals(lastCurve, currentCurve))
                {
                    GeoTool.MeetPointDef meet = GeoTool.Get().CheckPointOnLineDistance(lastCurve.GetStartpoint(), lastCurve.GetEndpoint(), currentCurve.GetEndpoint(), ref nearpoint, out distance);
                    if (meet == GeoTool.MeetPointDef.MeetRelative || meet == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        // Merging happens only when the tool reports a meet and the distance to
                        // the previous line is under 0.1. For example, a previous line (0,0)-(1,0)
                        // and a current end at (2,0.05) is 0.05 away.
                        if (distance < 0.1)
                        {
                            (lastCurve as GeoLine).EP = (currentCurve as GeoLine).EP;
                            curvelist.RemoveAt(nr);
                            // After the removal the next curve moves into slot nr. Stepping back
                            // makes the loop compare it with the just-extended previous line. At
                            // nr 0 the step-back reruns index 0, again paired with the last curve.
                            nr--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches for the nearest endpoint to an coordinate value. Before calling this method the method
        /// CleanCurves should be done to ensure correct result
        /// </summary>
        /// <param name="pickp"></param>
        /// <param name="nearest"></param>
        /// <param name="mindist"></param>
        /// <param name="index"></param>
        /// <returns>True if nearest endpoint is found</returns>
        public bool GetClosestVertex(InterfacePointBase pickp, ref GeoPoint nearest, out double mindist, out int index)
        {
            // index is not a curve index: it is 2 × curve index for a start and 2 × curve index +
            // 1 for an end. For example, the end of the second curve gives 3. On ties the earlier
            // point wins. Returns false on an empty list. nearest must be non-null.
            bool ok = false;
            GeoPoint checkpoint;
            double d = 0;
            index = 0;
            GeoTool t = GeoTool.Get();
            mindist = Double.MaxValue;
            int i = 0;
            foreach (GeoCurve tempCurve in CurveList)
            {
                checkpoint = tempCurve.GetStartpoint();
                d = t.PointDistance(pickp, checkpoint);
                if (d < mindist)
                {
                    mindist = d;
                    nearest.set(checkpoint);
                    index = i;
                    ok = true;
                }
                checkpoint = tempCurve.GetEndpoint();
                d = t.PointDistance(pickp, checkpoint);
                if (d < mindist)
                {
                    mindist = d;
                    nearest.set(checkpoint);
                    index = i + 1;
                    ok = true;
                }
                i += 2;
            }
            return ok;
        }

        public bool GetSegmentsAtPoint(InterfacePointBase pickp, ref GeoPoint nearest, ref List<GeoCurve> curves)
        {
            bool retval = false;
            // Converts the index list from the other overload into the curve objects, appended to
            // curves.
            List<int> segments = [];
            if (GetSegmentsAtPoint(pickp, ref nearest, ref segments))
            {
                foreach (int curveindex in segments)
                {
                    curves.Add(curvelist[curveindex]);
                    retval = true;
                }
            }
            return retval;
        }

        public bool GetSegmentsAtPoint(InterfacePointBase pickp, ref GeoPoint nearest, ref List<int> curves)
        {
            // Snaps to the nearest curve end, then collects every curve whose start or end lies
            // within 1e-4 of it. On a connected chain these are the segments meeting at that
            // vertex, listed in ascending index order. The index from GetClosestVertex is not
            // used.
            bool retval = false;
            double mindist;
            int index;
            double tol = 0.0001;

            if (GetClosestVertex(pickp, ref nearest, out mindist, out index))
            {
                int i = 0;
                foreach (GeoCurve c in CurveList)
                {
                    if (GeoTool.Get().PointDistance(c.GetStartpoint(), nearest) < tol || GeoTool.Get().PointDistance(c.GetEndpoint(), nearest) < tol)
                    {
                        curves.Add(i);
                        retval = true;
                    }
                    i++;
                }
            }
            return retval;
        }

        public bool CreateArc(InterfacePointBase atPoint, ref GeoPoint nearestPoint, ref GeoArc newArc)
        {
            // Works only when exactly two segments meet at the nearest vertex. From each it takes
            // the end farther from the vertex. It then builds a three-point arc through the vertex
            // in newArc, which must be non-null. The result is true only when the arc's Create
            // succeeds.
            bool retval = false;
            GeoPoint p_one = new GeoPoint();
            GeoPoint p_two = new GeoPoint();
            List<GeoCurve> curves = [];
            bool anyreverse = false;

            if (GetSegmentsAtPoint(atPoint, ref nearestPoint, ref curves))
            {
                if (curves.Count == 2)
                {
                    // If the start of curves[0] is the far end, curves[0] runs into the vertex and
                    // the arc starts from it. Otherwise curves[0] leaves the vertex, and
                    // anyreverse makes the arc start from the second curve's far end. Equal
                    // distances take the second branch.
                    if (GeoTool.Get().PointDistance(curves[0].GetStartpoint(), nearestPoint) > GeoTool.Get().PointDistance(curves[0].GetEndpoint(), nearestPoint))
                        p_one.set(curves[0].GetStartpoint());
                    else
                    {
                        p_one.set(curves[0].GetEndpoint());
                        anyreverse = true;
                    }
                    if (GeoTool.Get().PointDistance(curves[1].GetStartpoint(), nearestPoint) > GeoTool.Get().PointDistance(curves[1].GetEndpoint(), nearestPoint))
                        p_two.set(curves[1].GetStartpoint());
                    else
                        p_two.set(curves[1].GetEndpoint());

                    if (!anyreverse)
                    {
                        if (newArc.Create(p_one, nearestPoint, p_two,false))
                        {
                            retval = true;
                        }
                    }
                    else
                    {
                        if (newArc.Create(p_two, nearestPoint, p_one,false))
                        {
                            retval = true;
                        }
                    }
                }
            }
            return retval;
        }

        public bool InsertArcAtPoint(GeoArc arc, InterfacePointBase atPoint)
        {
            // Inserts the arc at the first segment index that meets the picked vertex, then
            // removes those segments. Their indices are shifted by one because of the insert. For
            // example, with segments [1,2] in a 4-curve list the arc goes to 1, slots 3 and 2 are
            // removed, and the result is old0, arc, old3.
            bool retval = false;
            GeoPoint p = new GeoPoint();
            List<int> curves = [];
            if (GetSegmentsAtPoint(atPoint, ref p, ref curves))
            {
                curvelist.Insert(curves[0], arc);
                // Removing from the highest index down keeps the lower indices valid. For a closed
                // chain meeting at [0,3], the arc is inserted at 0 and slots 4 then 1 are removed,
                // leaving arc, old1, old2.
                for (int i = curves.Count - 1; i >= 0; i--)
                {
                    int curveend = curves[i];
                    if (curveend >= curvelist.Count)
                        curveend = 0;
                    else
                        curveend++;

                    curvelist.RemoveAt(curveend);
                }
                retval = true;
            }
            return retval;
        }

        public bool InsertArcsAtPoint(GeoArc arc1, GeoArc arc2, InterfacePointBase atPoint)
        {
            bool retval = false;
            GeoPoint p = new GeoPoint();
            List<int> curves = [];
            if (GetSegmentsAtPoint(atPoint, ref p, ref curves))
            {
                // Both inserts use the same index, so arc1 ends up before arc2 and the original
                // curves shift by two. For example, [1,2] in a 4-curve list gives old0, arc1,
                // arc2, old3.
                curvelist.Insert(curves[0], arc2);
                curvelist.Insert(curves[0], arc1);
                for (int i = curves.Count - 1; i >= 0; i--)
                {
                    int curveend = curves[i];
                    curveend+=2;
                    if (curveend >= curvelist.Count)
                        curveend = 0;
                    curvelist.RemoveAt(curveend);
                }
                retval = true;
            }
            return retval;
        }

        public bool GetClosestVertexSegment(InterfacePointBase pickp, ref GeoPoint nearest, out double mindist, out int index)
        {
            // Projects the point onto every segment and keeps the nearest projection that
            // GetNearestPoint reports as MeetAbsolute. Unlike GetClosestVertex, index here is the
            // plain curve index. One scratch point is reused, and nearest receives its value
            // through set.
            bool ok = false;
            GeoPoint checkpoint = new GeoPoint();
            double d = 0;
            index = 0;
            GeoTool t = GeoTool.Get();
            mindist = Double.MaxValue;
            int i = 0;
            foreach (GeoCurve c in CurveList)
            {
                if (c.GetNearestPoint(pickp, ref checkpoint, out d) == GeoTool.MeetPointDef.MeetAbsolute)
                {if (d < mindist)
                    {
                        mindist = d;
                        nearest.set(checkpoint);
                        index = i;
                        ok = true;
                    }
                }
                i++;
            }
            return ok;
        }

        public GeoTool.MeetPointDef GetClosestSegment(InterfacePointBase pickp, ref GeoPoint nearestpoint, out double distance, out double parameter, out int segindex, out GeoCurve segment)
        {
            GeoTool.SideDef onside;
            // Same search as the full overload, with the side result thrown away.
            return GetClosestSegment(pickp,ref nearestpoint,out distance,out parameter,out segindex,out segment,out onside);
        }

        /// <summary>
        /// Calculate the point on the nearest segment relativ to the picked point. The orientation of the segment is calculated, that means
        /// the side of the segment where the picking point is on (left, right).
        /// </summary>
        /// <param name="pickp">Point of reference</param>
        /// <param name="nearestpoint">The nearest point without regarding the orientation</param>
        /// <param name="distance">Distance from pickpoint to nearstpoint</param>
        /// <param name="parameter">Always 0</param>
        /// <param name="segindex">The index of the nearest segment</param>
        /// <param name="segment">The nearest segment</param>
        /// <param name="onside">The orientation of the reference point to the segment.</param>
        /// <returns></returns>
        public GeoTool.MeetPointDef GetClosestSegment(InterfacePointBase pickp, ref GeoPoint nearestpoint, out double distance, out double parameter, out int segindex, out GeoCurve segment, out GeoTool.SideDef onside)
        {
            // When no segment reports MeetAbsolute, the result is MeetNot with segindex -1,
            // segment null, distance MaxValue and the side undefined. The side is worked out only
            // for the chosen segment.
            GeoTool.MeetPointDef retvalstate = GeoTool.MeetPointDef.MeetNot;
            GeoPoint checkpoint=new GeoPoint();
            onside = GeoTool.SideDef.SideUndefined;
            parameter = 0;
            segindex = -1;
            segment = null;
            distance = Double.MaxValue;
            double d;
            int i = 0;
            foreach (GeoCurve c in CurveList)
            {
                if (c.GetNearestPoint(pickp, ref checkpoint, out d) == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    if (d < distance)
                    {
                        distance = d;
                        segment = c;
                        segindex = i;
                        nearestpoint.set(checkpoint);
                        onside = c.GetPointSide(pickp);
                        retvalstate = GeoTool.MeetPointDef.MeetAbsolute;
                    }
                }
                i++;
            }
            return retvalstate;
        }

        public bool GetClosestSegment(double parameter, ref GeoPoint pointOnLine, out int indexa, out int indexe)
        {
            bool retval = false;
            // Finds the segment that contains the station parameter by adding up segment lengths.
            // indexa is that curve's index and indexe the index of its end vertex.
            double act = 0;
            double seglen = 0;
            indexa = -1;
            indexe = -1;
            for (int idx = 0; idx < curvelist.Count; idx++)
            {
                GeoPoint sp = curvelist[idx].GetStartpoint();
                GeoPoint ep = curvelist[idx].GetEndpoint();
                seglen = curvelist[idx].GetLength();
                act += seglen;
                if (act >= parameter)
                {
                    // This is the distance from the start of the segment. For example, with
                    // lengths 10 and 5 and a parameter of 12, act becomes 15 and the result is 2.
                    // It is measured from the start point along the chord direction, so arcs are
                    // treated as straight lines here.
                    seglen = seglen - (act - parameter);
                    GeoTool.Get().CalculatePointVector(sp, seglen, GeoTool.Get().PointDirection(sp, ep), ref pointOnLine);
                    indexa = idx;
                    indexe = idx + 1;
                    retval = true;
                    break;
                }
            }
            // A parameter past the total length clamps to the last end point. For example, with
            // lengths 10 and 5 and a parameter of 20, act reaches 15, the point is the end of the
            // second curve, indexa is 1 and indexe is 2.
            if (indexa == -1 && indexe == -1 && parameter > act)
            {
                pointOnLine = curvelist[curvelist.Count - 1].GetEndpoint().createCopy();
                indexa = curvelist.Count - 1;
                indexe = curvelist.Count;
                retval = true;
            }
            return retval;
        }

        public bool ChangeVertexByPoint(InterfacePointBase nearestpoint, double xoffset, double yoffset)
        {
            bool retval = false;
            // Every curve with its start or end within 0.005 of the given point has that end
            // moved, so both segments sharing a vertex follow together. xoffset and yoffset are
            // written as the new absolute coordinates, not added.
            double tol = 0.005;
            GeoPoint sp=new GeoPoint();
            GeoPoint ep=new GeoPoint();
            foreach (GeoCurve c in CurveList)
            {
                sp.set(c.GetStartpoint());
                ep.set(c.GetEndpoint());
                if (GeoTool.Get().PointDistance(sp, nearestpoint) < tol)
                {
                    sp.X = xoffset;
                    sp.Y = yoffset;
                    c.SetStartpoint(sp);
                    retval = true;
                }
                if (GeoTool.Get().PointDistance(ep, nearestpoint) < tol)
                {
                    ep.X = xoffset;
                    ep.Y = yoffset;
                    c.SetEndpoint(ep);
                    retval = true;
                }
            }
            return retval;
        }

        public bool InsertPoint(int segindex, double xc, double yc)
        {
            // Always returns true. A negative index prepends a line from the new point to the
            // current start, and an index at or past the count appends a line from the current
            // end. Otherwise the curve at segindex is split.
            bool retval=true;
            if (segindex < 0)
            {
                GeoLine ln = new GeoLine(new GeoPoint(xc, yc), GetStartpoint().createCopy());
                curvelist.Insert(0, ln);
                return retval;
            }
            if (segindex >= curvelist.Count)
            {
                GeoLine ln = new GeoLine(GetEndpoint().createCopy(), new GeoPoint(xc, yc));
                curvelist.Add(ln);
                return retval;
            }
            GeoCurve c = curvelist[segindex];
            GeoPoint ep=new GeoPoint();
            ep.set(c.GetEndpoint());
            // Writes the new coordinates into the point object returned by GetEndpoint. The line
            // inserted after it then runs from the new point to the saved old end. For example,
            // splitting (0,0)-(2,0) at (1,1) gives (0,0)-(1,1) and (1,1)-(2,0).
            c.GetEndpoint().setCoord(xc, yc);
            GeoLine line = new GeoLine(new GeoPoint(xc, yc), ep.createCopy());
            curvelist.Insert(segindex+1, line);
            return retval;
        }

        public bool RemoveVertexByPoint(InterfacePointBase nearestpoint)
        {
            bool retval = false;
            double ds;
            double de;
            // A generous 0.5 tolerance is used, and at most one vertex is removed per call. In a
            // connected chain, an inner vertex is found first as the end of the curve before it.
            double del = 0.5;
            GeoPoint currentPoint=new GeoPoint();
            GeoPoint nextPoint=new GeoPoint();
            int index=0;
            foreach(GeoCurve c in CurveList)
            {
                currentPoint.set(c.GetStartpoint());
                nextPoint.set(c.GetEndpoint());
                ds = GeoTool.Get().PointDistance(currentPoint,nearestpoint);
                de = GeoTool.Get().PointDistance(nextPoint, nearestpoint);
                if ((ds < del)||(de<del))
                {
                    if (de < del)
                    {
                        if(index<CurveList.Count-1)
                        {
                            // Joins the neighbours: the next curve starts where the removed curve
                            // started. For example, with A (0,0)-(1,0), B (1,0)-(2,0) and a pick
                            // at (1,0.1), the result is a single B from (0,0) to (2,0).
                            curvelist[index + 1].SetStartpoint(currentPoint);
                            CurveList.RemoveAt(index);
                            retval=true;
                            // Each removal is followed by break, because the foreach enumerator
                            // throws if it moves on after the list has changed.
                            break;
                        }
                        else
                        {
                            if(index>=CurveList.Count-1)
                            {
                                CurveList.RemoveAt(index);
                                retval = true;
                                break;
                            }
                        }
                    }
                    else if (ds < del && index == 0)
                    {
                        // A matching start is handled only on the first curve, where it is the
                        // chain's open start vertex.
                        CurveList.RemoveAt(0);
                        retval = true;
                        break;
                    }
                }
                index++;
            }
            return retval;
        }

        public bool GetSegmentsBetweenPoints(InterfacePointBase pointOne, InterfacePointBase pointTwo, ref List<int> segments, out bool isreverse)
        {
            // Picks the segments lying between two picked points. Both points are projected to
            // their nearest segments. The shorter of two index ranges is taken: the direct run, or
            // the wrap-around run that suits a closed chain. It is then ordered to begin near
            // pointOne, and dangling end pieces near pointOne are pruned. Returns false when
            // either projection fails.
            bool retval = false;
            int index1, index2;
            GeoPoint ip = new GeoPoint();
            double tmp;
            double len1 = 0;
            double len2 = 0;
            GeoCurve cs, ce;
            double len = 0.1;
            int np = 0;
            GeoTool tool = GeoTool.Get();
            isreverse = false;
            List<int> segments1 = [];
            List<int> segments2 = [];
            // The single & makes both projections run, so index1 and index2 are always filled. ip
            // is shared and is overwritten by the second call.
            if (GetClosestVertexSegment(pointOne, ref ip, out tmp, out index1) & GetClosestVertexSegment(pointTwo, ref ip, out tmp, out index2))
            {
                if (index1 > index2)
                {
                    int i = index1;
                    index1 = index2;
                    index2 = i;
                }
                // Both ranges include the two end segments. For example, in 6 segments with index1
                // 1 and index2 4, the direct run is [1,2,3,4] and the wrap run is [4,5,0,1]. On
                // equal total lengths the wrap run is chosen.
                for (int cnt = index1; cnt <= index2; cnt++)
                {
                    segments1.Add(cnt);
                }
                for (int cnt = index2; cnt < GetCount(); cnt++)
                {
                    segments2.Add(cnt);
                }
                for (int cnt = 0; cnt <= index1; cnt++)
                {
                    segments2.Add(cnt);
                }
                foreach (int ind in segments1)
                {
                    cs = curvelist[ind];
                    len1 += cs.GetLength();
                }
                foreach (int ind in segments2)
                {
                    ce = curvelist[ind];
                    len2 += ce.GetLength();
                }
                if (len1 < len2)
                    segments.AddRange(segments1);
                else
                    segments.AddRange(segments2);
                if (segments.Count > 0)
                {
                    cs = curvelist[segments[0]];
                    ce = curvelist[segments[segments.Count - 1]];
                    double ds1 = tool.PointDistance(pointOne, cs.GetStartpoint());
                    double ds2 = tool.PointDistance(pointOne, cs.GetEndpoint());
                    double de1 = tool.PointDistance(pointOne, ce.GetStartpoint());
                    double de2 = tool.PointDistance(pointOne, ce.GetEndpoint());
                    double ds = Math.Min(ds1, ds2);
                    double de = Math.Min(de1, de2);
                    // Only pointOne decides the direction. If pointOne is nearer to the last
                    // selected segment than to the first, the list is flipped and isreverse is
                    // set.
                    if (ds > de)
                    {
                        segments.Reverse();
                        isreverse = true;
                    }
                    if (segments.Count > 1)
                    {
                        List<int> doubleremoverefs = [];
                        np = 0;
                        foreach (int nr in segments)
                        {
                            // The pruning candidates are the positions in segments, not curve
                            // indices, of the selected segments with an end within 0.1 of
                            // pointOne.
                            if (tool.PointDistance(curvelist[nr].GetStartpoint(), pointOne) < len || tool.PointDistance(curvelist[nr].GetEndpoint(), pointOne) < len)
                            {
                                doubleremoverefs.Add(np);
                            }
                            np++;
                        }
                        List<int> doubleremove = [];
                        foreach (int index in doubleremoverefs)
                        {
                            int c1 = 0;
                            int c2 = 0;

                            foreach (int n in segments)
                            {
                                if ((curvelist[segments[index]]).Equals(curvelist[n]))
                                    continue;

                                if (tool.PointDistance((curvelist[segments[index]]).GetStartpoint(), (curvelist[n]).GetStartpoint()) < len
                                    || tool.PointDistance((curvelist[segments[index]]).GetStartpoint(), (curvelist[n]).GetEndpoint()) < len)
                                {
                                    c1++;
                                }
                                if (tool.PointDistance((curvelist[segments[index]]).GetEndpoint(), (curvelist[n]).GetStartpoint()) < len
                                    || tool.PointDistance((curvelist[segments[index]]).GetEndpoint(), (curvelist[n]).GetEndpoint()) < len)
                                {
                                    c2++;
                                }
                            }
                            // A candidate is dropped when one of its ends touches no other
                            // selected segment within 0.1 and that free end lies farther than 0.1
                            // from pointOne. Such a piece sticks out past the picked point.
                            if (c1 < 1)
                            {
                                if (tool.PointDistance((curvelist[segments[index]]).GetStartpoint(), pointOne) > len)
                                {
                                    if (!doubleremove.Contains(index))
                                        doubleremove.Add(index);
                                }
                                }
                            if (c2 < 1)
                            {
                                if (tool.PointDistance((curvelist[segments[index]]).GetEndpoint(), pointOne) > len && !doubleremove.Contains(index))
                                    doubleremove.Add(index);
                            }
                        }
                        // Sorting first and then removing from the highest position keeps the
                        // earlier positions valid.
                        doubleremove.Sort();
                        for (int cnt = doubleremove.Count - 1; cnt >= 0; cnt--)
                        {
                            segments.RemoveAt(doubleremove[cnt]);
                        }
                    }
                    retval = true;
                }
            }
            return retval;
        }

        public GeoConnectedCurve CreateAreaCurveByPolyline(double width, int sidedef)
        {
            // Builds a band of lines only, from the chord polyline and its offset or offsets. A
            // negative sidedef joins an offset of +|width| with the original. Zero joins offsets
            // of ±width/2. A positive sidedef joins an offset of -|width| with the original. Arcs
            // appear only as chords.
            GeoConnectedCurve retval = new GeoConnectedCurve();
            GeoObjectPolyline rv = null;
            GeoObjectPolyline pl = CreatePolyline();
            if (sidedef < 0)
            {
                rv = pl.CreateParallel(Math.Abs(width));
                rv.AddLine(pl, true);
                rv.Close();
            }
            else if (sidedef == 0)
            {
                rv = pl.CreateParallel(Math.Abs(width / 2));
                rv.AddLine(pl.CreateParallel(Math.Abs(width / 2) * -1), true);
                bool ok = rv.Close();
            }
            else
            {
                rv = pl.CreateParallel(Math.Abs(width) * -1);
                rv.AddLine(pl, true);
                rv.Close();
            }
            retval.AddCurvesAddPolylinePoints(rv);
            return retval;
        }

        public GeoObjectPolyline CreateParallelPolyline(double dist)
        {
            // Offsets the chord polyline, so arcs are offset only as straight chords.
            return CreatePolyline().CreateParallel(dist);
        }

        /// <summary>
        /// Creates a parallel area from two parallel curves; their start and end points are connected by lines and the result is closed.
        /// </summary>
        /// <param name="width">Offset the area to create</param>
        /// <param name="sidedef">Negative moves to the left side positive to the right side</param>
        /// <returns>The new ConnectedCurve with all segments</returns>
        public GeoConnectedCurve CreateAreaCurveAll(double width, int sidedef)
        {
            // Unlike the polyline version, this keeps real arcs. It offsets the chain twice, puts
            // both copies into one list, and adds lines joining the two starts and the two ends.
            // CloseByDistance then chains everything into one loop, reversing pieces as needed,
            // and Close adds a final line if a gap remains. For example, width 2 with sidedef 0
            // gives offsets of +1 and -1.
            GeoConnectedCurve retval = new GeoConnectedCurve();
            GeoConnectedCurve line1 = null, line2 = null;
            if (sidedef < 0)
            {
                line1 = CreateParallelAll(0);
                line2 = CreateParallelAll(width * -1);
            }
            else if (sidedef > 0)
            {
                line1 = CreateParallelAll(0);
                line2 = CreateParallelAll(width);
            }
            else
            {
                line1 = CreateParallelAll(width / 2);
                line2 = CreateParallelAll((width / 2) * -1);
            }
            // AddRange puts the offset curve objects in directly, without updating addlastpoint.
            // The two following line adds then set it.
            retval.CurveList.AddRange(line1.CurveList);
            retval.CurveList.AddRange(line2.CurveList);
            retval.AddCurvesAddLine(line1.GetStartpoint(), line2.GetStartpoint());
            retval.AddCurvesAddLine(line1.GetEndpoint(), line2.GetEndpoint());
            retval.CloseByDistance();
            retval.Close();
            return retval;
        }

        /// <summary>
        /// Lines are shifted by moving both ends dist along their direction rotated by -π/2. Arc
        /// ends are moved toward the centre by dst. For radius 10 and dist 2, the ends move 2
        /// inwards and the new radius is 8. For radius -10, dst is -2, so the ends move 2 outwards
        /// and the radius becomes -12. Clothoids are skipped. An arc whose Create fails is missing
        /// from the result.
        /// </summary>
        public GeoConnectedCurve CreateParallelAll(double dist)
        {
            GeoLine line = null;
            GeoArc arc = null;
            GeoPoint start= new GeoPoint();
            GeoPoint end = new GeoPoint();
            GeoTool tool = GeoTool.Get();
            GeoConnectedCurve parallel = new GeoConnectedCurve();
            foreach (GeoCurve cur in curvelist)
            {
                if (cur is GeoLine)
                {
                    line = cur as GeoLine;
                    double wnl = tool.PointDirection(line.SP, line.EP) - GeoTool.M_PI_2;
                    bool ok1 = tool.CalculatePointVector(line.SP, dist, wnl, ref start);
                    bool ok2 = tool.CalculatePointVector(line.EP, dist, wnl, ref end);
                    parallel.AddCurvesAddLine(start, end);
                }
                else if (cur is GeoArc)
                {
                    arc = cur as GeoArc;
                    double dst = dist;
                    if (arc.RADIUS < 0)
                    {
                        dst = dst * -1;
                    }
                    double wnl = tool.PointDirection(arc.SP, arc.CP);
                    bool ok1 = tool.CalculatePointVector(arc.SP, dst, wnl, ref start);
                    wnl = tool.PointDirection(arc.EP, arc.CP);
                    bool ok2 = tool.CalculatePointVector(arc.EP, dst, wnl, ref end);
                    if (arc.RADIUS < 0)
                    {
                        parallel.AddCurvesAddArc(start, end, arc.RADIUS + dst);
                    }
                    else
                    {
                        parallel.AddCurvesAddArc(start, end, arc.RADIUS - dst);
                    }
                }
            }
            // The shared tool is reset before reuse. The perform mode is set again for each pair
            // below as well.
            GeoConnectedCurveCutTool.Clear();
            GeoConnectedCurveCutTool.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
            GeoTool t = GeoTool.Get();
            GeoCurve prc = null;
            foreach (GeoCurve c in parallel.CurveList)
            {
                if (prc != null)
                {
                    // Each pair of neighbouring offset pieces is cut against each other. Their
                    // intersection, ordered relative to the previous piece's end, becomes the
                    // common joint. This trims overlaps at convex corners and closes gaps at
                    // concave ones. Pieces that do not intersect keep their ends.
                    GeoPoint compp = prc.GetEndpoint();
                    GeoConnectedCurveCutTool.SetData(prc, c);
                    GeoConnectedCurveCutTool.SetSortPoint(compp);
                    GeoConnectedCurveCutTool.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
                    if (GeoConnectedCurveCutTool.Perform())
                    {
                        prc.SetEndpoint(GeoConnectedCurveCutTool.GetFirst());
                        c.SetStartpoint(GeoConnectedCurveCutTool.GetFirst());
                    }
                }
                prc = c;
            }
            return parallel;
        }

        public GeoConnectedCurve CreateParallelArea(double dist)
        {
            // If the offset chain is not closed by isClosed's rules, the first and last pieces are
            // intersected without a sort point. The first start and last end are then moved to the
            // first intersection found.
            GeoConnectedCurve ret = CreateParallelAll(dist);
            if (!ret.isClosed())
            {
                GeoCurve c1 = ret.CurveList[0];
                GeoCurve c2 = ret.CurveList[ret.CurveList.Count - 1];
                GeoConnectedCurveCutTool.Clear();
                GeoConnectedCurveCutTool.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
                GeoConnectedCurveCutTool.SetData(c1, c2);
                if (GeoConnectedCurveCutTool.Perform())
                {
                    c1.SetStartpoint(GeoConnectedCurveCutTool.GetFirst());
                    c2.SetEndpoint(GeoConnectedCurveCutTool.GetFirst());
                }
            }
            return ret;
        }

        public void ChangeLength(double offsetstart,double offsetend)
        {
            // Extends with a positive offset and trims with a negative one, first at the start and
            // then at the end. Zero leaves that end alone. The list must not be empty, or
            // curvelist[0] throws.
            GeoCurve c = curvelist[0];
            GeoPoint s = curvelist[0].GetStartpoint();
            GeoPoint e = curvelist[0].GetEndpoint();

            if (offsetstart > 0)
            {
                // Looks for the first curve longer than 1e-4, skipping degenerate pieces. If none
                // is found, c stays on the last curve.
                for (int i = 0; i < curvelist.Count; i++)
                {
                    c = curvelist[i];
                    if (c.GetLength() > 0.0001)
                        break;
                }
                if (c is GeoLine)
                {
                    e = c.GetEndpoint();
                    // Passes by ref the point objects returned by the curves: the first curve's
                    // start and c's end.
                    GeoTool.Get().LineChangeLength(ref s, ref e, offsetstart, 0);
                }
                else if(c is GeoArc)
                {
                    GeoConnectedCurve cc = new GeoConnectedCurve();
                    GeoArc arc = (GeoArc)c;
                    // The arc is approximated by 20 points and that polyline is extended at its
                    // start. The new first point is joined to the arc start by a prepended
                    // straight line.
                    GeoObjectPolyline pp = arc.createPolyline2D(20).CreateCopy();
                    pp.ChangeLength(offsetstart, 0);
                    GeoLine l = new GeoLine(pp.PL[0], arc.SP);
                    cc.AddCurve(l);
                    foreach(GeoCurve ccv in curvelist)
                    {
                        cc.AddCurve(ccv);
                    }
                    // The list is replaced by cc's list, which holds the new line followed by all
                    // existing curves.
                    this.curvelist = cc.curvelist;
                }
            }
            else if (offsetstart < 0)
            {
                List<GeoCurve> removed = new List<GeoCurve>();
                offsetstart *= -1;
                GeoPoint p = new GeoPoint();
                double pr = 0;
                // Whole curves no longer than the remaining offset are removed, and the remainder
                // is subtracted each time. For example, lengths 3 and 4 with an offset of 5 remove
                // the first curve, and the second start moves 2 along it.
                for (int i = 0; i < curvelist.Count; i++)
                {
                    c = curvelist[i];
                    double len = c.GetLength();
                    if (len > offsetstart)
                    {
                        break;
                    }
                    offsetstart -= len;
                    removed.Add(c);
                }
                foreach (GeoCurve rc in removed)
                {
                    bool ok = curvelist.Remove(rc);
                }
                c.GetPointAndAngleByValue(offsetstart, ref p, ref pr);
                c.SetStartpoint(p);
            }
            c = GetLastCurve();
            s = GetLastCurve().GetStartpoint();
            e = GetLastCurve().GetEndpoint();

            if (offsetend > 0)
            {
                // Mirrors the start extension, searching backwards for the last curve longer than
                // 1e-4.
                for (int i = curvelist.Count - 1; i >= 0; i--)
                {
                    c = curvelist[i];
                    if (c.GetLength() > 0.0001)
                        break;
                }
                if (c is GeoLine)
                {
                    s = c.GetStartpoint();
                    // s and e are passed by ref as the point objects returned by the curve. The
                    // method then returns without reaching the trim branch.
                    bool ok = GeoTool.Get().LineChangeLength(ref s, ref e, 0, offsetend);
                    return;
                }
                else if (c is GeoArc)
                {
                    GeoArc arc = (GeoArc)c;
                    GeoObjectPolyline pp = arc.createPolyline2D(20).CreateCopy();
                    pp.ChangeLength(0,offsetend);
                    // Appends a straight line from the arc end to the last point of the extended
                    // 20-point approximation.
                    GeoLine l = new GeoLine(arc.EP, pp.PL[pp.PL.Count - 1]);
                    AddCurve(l);
                    return;
                }
            }
            else if (offsetend < 0)
            {
                List<GeoCurve> removed = new List<GeoCurve>();
                offsetend *= -1;
                double len = 0;
                GeoPoint p = new GeoPoint();
                double pr = 0;
                // Whole curves are removed from the back. For example, lengths 3 and 4 with an
                // offset of 5 remove the 4, leaving 1 to cut from the curve of length 3.
                for (int i = curvelist.Count-1; i >=0; i--)
                {
                    c = curvelist[i];
                    len = c.GetLength();
                    if (len > offsetend)
                    {
                        break;
                    }
                    offsetend -= len;
                    removed.Add(c);
                }
                foreach (GeoCurve rc in removed)
                {
                    bool removedOk = curvelist.Remove(rc);
                }
                // len still holds the length of the curve where the loop stopped, so the new end
                // is placed len - offsetend from its start, which is 3 - 1 = 2 in the example.
                bool ok = c.GetPointAndAngleByValue(len - offsetend, ref p, ref pr);
                c.SetEndpoint(p);
            }
        }
    }
}

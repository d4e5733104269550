/*
 * Builds an offset copy of a 3D polyline, in which each original vertex yields at most one new
 * vertex lying at a fixed sideways distance from its adjoining segments. CreateParallel first
 * removes double points from the original and closes it, so the original itself is changed. It
 * then reads each point together with its previous and next neighbour, offsets the two segments
 * around it and places the new vertex where the offset lines meet. Each new vertex is a Vertex3D
 * linked back to its source vertex and keeps that vertex's Z. Self intersections are removed and
 * the result is closed at the end.
 */
using System.Linq;
using telnezo;
using GeometrieManager;
using solsaBex;

namespace solvino.garvotor_geometrieManager
{
	public class GeoObjectPolylineParallel3D : GeoObjectPolyline3D
	{
        public GeoObjectPolylineParallel3D() : base()
        {
        }
        /// <summary>
        /// Takes over the original's points one by one, in list order, through AddPoint.
        /// </summary>
        public GeoObjectPolylineParallel3D(GeoObjectPolyline3D original) : base()
        {
            foreach (GeoPoint3D p in original.PL)
            {
                AddPoint(p);
            }
        }
        /// <summary>
        /// When the base point is already a Vertex3D, its link to the source vertex is carried over
        /// so copies still point at it; for any other point type the link stays null.
        /// </summary>
        public override GeoPoint3D CreateNewVertex3D(InterfacePointBase basepoint)
        {
            Vertex3D res = new Vertex3D(basepoint);
            if (basepoint is Vertex3D)
            {
                res.LinkedOriginalVertex = ((Vertex3D)basepoint).LinkedOriginalVertex;
            }
            return res;
        }
        /// <summary>
        /// Shifts segment oldpa→oldpe sideways by dist along the segment direction plus a quarter
        /// turn (M_PI_2), so the sign of dist picks the side. Z is reset to the source Z
        /// afterwards, so the shift happens only in plan.
        /// </summary>
        private static void CalculateParallelPoints(GeoPoint3D oldpa,GeoPoint3D oldpe,double dist,ref GeoPoint3D newpa,ref GeoPoint3D newpe)
        {
            double angle = GeoTool.Get().PointDirection(oldpa, oldpe) + GeoTool.M_PI_2;
            bool res = GeoTool.Get().CalculatePointVector(oldpa, dist, angle, ref newpa);
            newpa.Z = oldpa.Z;
            res = GeoTool.Get().CalculatePointVector(oldpe, dist, angle, ref newpe);
            newpe.Z = oldpe.Z;
        }

        /// <summary>
        /// Steps first and tests after, so the do-while in CreateParallel handles the first point
        /// before the first end check.
        /// </summary>
        private static bool StepToNext(IteratorGenericList<GeoPoint3D> it)
        {
            it.StepNext();
            return !it.IsEndOfIterationByCurrentObject();
        }

        public static GeoObjectPolylineParallel3D CreateParallelOutside(GeoObjectPolyline3D original,double paralleldist)
        {
            // The sign of the 2D area picks the side: for an area of 12 and a distance of 2,
            // CreateParallel is called with -2.
            if (original.CalculateArea2D() > 0) paralleldist *= -1;
            return (CreateParallel(original, paralleldist));
        }
        public static GeoObjectPolylineParallel3D CreateParallel(GeoObjectPolyline3D original, double paralleldist)
        {
            // Tolerance for treating two points as equal. Shorter segments count as absent, and
            // offset ends closer than this count as one point.
            double myEps = 0.0000001;
            GeoPoint meetpoint = new GeoPoint();
            // Scratch points, reused on every pass through the ref parameters of
            // CreateParallelPoints.
            GeoPoint3D p1 = new GeoPoint3D(), p2 = new GeoPoint3D(), p3 = new GeoPoint3D(), p4 = new GeoPoint3D();
            GeoTool gt = GeoTool.Get();
            GeoObjectPolylineParallel3D newline = new GeoObjectPolylineParallel3D();
            original.RemoveDoublePoints();
            bool closeresult = original.Close();
            IteratorGenericList<GeoPoint3D> it = new IteratorGenericList<GeoPoint3D>(original.PL, original.PL.First());
            do
            {
                // Each pass handles vertex p_e, using the incoming segment p_a→p_e and the
                // outgoing segment p_e→p_n.
                GeoPoint3D p_a = it.GetPrevObject();
                GeoPoint3D p_e = it.GetCurrentObject();
                GeoPoint3D p_n = it.GetNextObject();
                if (gt.PointDistance(p_a, p_e) > myEps &&
                    gt.PointDistance(p_e, p_n) > myEps)
                {
                    CalculateParallelPoints(p_a, p_e, paralleldist, ref p1, ref p2);
                    CalculateParallelPoints(p_e, p_n, paralleldist, ref p3, ref p4);
                    // When the end of the incoming offset segment coincides with the start of the
                    // outgoing one, that point is already the corner, so no intersection is
                    // needed.
                    if (gt.PointDistance(p2, p3) < myEps)
                    {
                        newline.PL.Add(new Vertex3D(p2, p_e));
                        continue;
                    }
                    // GetMeetPoint returns a 2D point, so the new vertex takes its Z from p_e. Any
                    // result other than MeetAbsolute or MeetRelative falls back to the end of the
                    // incoming offset segment.
                    GeoTool.MeetPointDef res = gt.GetMeetPoint(p1, p2, p3, p4, ref meetpoint);
                    if (res==GeoTool.MeetPointDef.MeetAbsolute || res==GeoTool.MeetPointDef.MeetRelative)
                        newline.PL.Add(new Vertex3D(meetpoint,p_e.Z,p_e));
                    else
                        newline.PL.Add(new Vertex3D(p2, p_e));
                    continue;
                }
                // Only the incoming segment has length, so the end of its offset is used. When
                // neither segment has length, the vertex adds nothing.
                if (gt.PointDistance(p_a, p_e) > myEps)
                {
                    CalculateParallelPoints(p_a, p_e, paralleldist, ref p1, ref p2);
                    newline.PL.Add(new Vertex3D(p2, p_e));
                    continue;
                }
                // Only the outgoing segment has length, so the start of its offset is used.
                if (gt.PointDistance(p_e, p_n) > myEps)
                {
                    CalculateParallelPoints(p_e, p_n, paralleldist, ref p3, ref p4);
                    newline.PL.Add(new Vertex3D(p3, p_e));
                    continue;
                }
            } while (StepToNext(it));
            newline.RemoveSelfIntersections();
            bool newCloseResult = newline.Close();
            return newline;
        }

        /// <summary>
        /// A 3D point that remembers the original vertex it was derived from; LinkedOriginalVertex
        /// stays null when no link was given.
        /// </summary>
        public class Vertex3D : GeoPoint3D
        {
            public GeoPoint LinkedOriginalVertex = null;
            public Vertex3D():base()
            {
            }
            public Vertex3D(InterfacePointBase coord) : base()
            {
                set3D(coord);
            }
            public Vertex3D(InterfacePointBase coord, GeoPoint link) : base()
            {
                set3D(coord);
                this.LinkedOriginalVertex = link;
            }
            /// <summary>
            /// Used for 2D meet points, which need their Z supplied from outside.
            /// </summary>
            public Vertex3D(InterfacePointBase coord, double zcoord, GeoPoint link) : base()
            {
                set3D(coord);
                Z = zcoord;
                this.LinkedOriginalVertex = link;
            }
        }
    }
}

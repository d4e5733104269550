/*
 * Supports building a line parallel to a chain of straight and arc segments. ParallelSegment pairs
 * each original segment (inner) with its offset copy (outer) and writes outer end points as
 * vertices of a ParallelCreationLine, carrying arc radii along. KinkDetection classifies the
 * angles at the joints between consecutive segments from the dot product of their unit direction
 * vectors. It then combines the angles before and after a segment into a corner type.
 */
using System;
using System.Linq;

using valtenia;
using valtenia.VectorGeometry;

using GeometrieManager;

using torvaRel;
using solsaBex;
using solvino.drareTra;
using telnezo;

namespace ixderen.LineDataFunctions
{
    public static class KinkDetection
    {
        /// <summary>
        /// Classifies the angle at p2 between the directions to p1 and to p3 in the XY plane.
        /// dotProd is the cosine of that angle, or NaN when either leg is shorter than 0.001.
        /// Example: p1 (0,0), p2 (1,0) and p3 (1,1) give vectors (-1,0) and (0,1) and a dot of 0,
        /// so rectAngled; p3 (2,0) gives a dot of -1, so a straight continuation counts as obtuse.
        /// </summary>
        public static AngleType GetAngleType(InterfacePointBase p1, InterfacePointBase p2, InterfacePointBase p3, out double dotProd)
        {
            dotProd = double.NaN;

            if (p1.Distance2DTo(p2) < 0.001 || p2.Distance2DTo(p3) < 0.001)
            {
                return AngleType.undefined;
            }

            Vector3d v1 = new Vector3d(p1.X - p2.X, p1.Y - p2.Y, 0).Normalize();
            Vector3d v2 = new Vector3d(p3.X - p2.X, p3.Y - p2.Y, 0).Normalize();

            dotProd = Vector3d.Dot(v1, v2);

            // A right angle is reported only for an exact zero; a nearly perpendicular pair falls
            // into acute or obtuse.
            if (dotProd == 0)
            {
                return AngleType.rectAngled;//geht immer!
            }
            else if (dotProd > 0)
            {
                return AngleType.acuteAngled;
            }
            else
            {
                return AngleType.obtuseAngled;
            }
        }

        /// <summary>
        /// Angle at the joint between previous and current, taken from the end points of their
        /// inner segments only, so any arc shape is ignored.
        /// </summary>
        public static AngleType GetAngleTypeBetween(ParallelSegment previous, ParallelSegment current, out double dotProd)
        {
            return GetAngleType(previous.InnerSegment.GetStartpoint(), previous.InnerSegment.GetEndpoint(), current.InnerSegment.GetEndpoint(), out dotProd);
        }

        /// <summary>
        /// Needs entries at CornerIndex-1 and CornerIndex+1. The first angle is at the joint before
        /// current and the second at the joint after it. Both right gives rectAngled. A non-obtuse
        /// first angle with an obtuse second gives acuteAngledBefore, and the mirrored case gives
        /// acuteAngledAfter. Every other mix, such as both obtuse or right followed by acute, gives
        /// undefined. An undefined angle from a short leg counts as non-obtuse.
        /// </summary>
        public static CornerType GetKinkType(WrappingList<ParallelSegment> segmentList, int CornerIndex, out string mssg)
        {
            ParallelSegment previous = segmentList[CornerIndex - 1];
            ParallelSegment current = segmentList[CornerIndex];
            ParallelSegment next = segmentList[CornerIndex + 1];

            double dp;
            AngleType angleTypeInner = KinkDetection.GetAngleType(previous.InnerSegment.GetStartpoint(), previous.InnerSegment.GetEndpoint(), current.InnerSegment.GetEndpoint(), out dp);

            double dn;
            AngleType angleTypeOuter = KinkDetection.GetAngleType(current.InnerSegment.GetStartpoint(), current.InnerSegment.GetEndpoint(), next.InnerSegment.GetEndpoint(), out dn);

            mssg = $"before: {angleTypeInner}, after: {angleTypeOuter}";

            if (angleTypeInner == AngleType.rectAngled)//rect in
            {
                if (angleTypeOuter == AngleType.rectAngled)
                {
                    //one point
                    return CornerType.rectAngled;
                }
            }

            if (angleTypeInner != AngleType.obtuseAngled && angleTypeOuter == AngleType.obtuseAngled)
            {
                //two points//in
                return CornerType.acuteAngledBefore;
            }
            else if (angleTypeInner == AngleType.obtuseAngled && angleTypeOuter != AngleType.obtuseAngled)
            {
                //two points//in
                return CornerType.acuteAngledAfter;
            }

            return CornerType.undefined;
        }
    }

    /// <summary>
    /// Holds one original segment and its offset. OuterSegment may be null when the offset arc
    /// could not be created.
    /// </summary>
    public class ParallelSegment
    {
        public GeoCurve InnerSegment;
        public GeoCurve OuterSegment;
        public double EndElevation;

        //For a line
        public ParallelSegment(CommonDataLineVertex oriPointStart, CommonDataLineVertex oriPointEnd, double dist, GeoTool.SideDef side)
        {
            // The outer line runs between the two points that GetRectanglePoint returns for the
            // start and the end of the original segment, at distance dist on the given side.
            InnerSegment = new GeoLine(oriPointStart, oriPointEnd);

            GeoPoint rectPointStart = GeoTool.Get().GetRectanglePoint(oriPointStart, oriPointEnd, dist, side, true);
            GeoPoint rectPointEnd = GeoTool.Get().GetRectanglePoint(oriPointStart, oriPointEnd, dist, side, false);

            EndElevation = oriPointEnd.Z;
            OuterSegment = new GeoLine(rectPointStart, rectPointEnd);
        }

        //for an arc
        public ParallelSegment(CommonDataLineVertex oriPointStart, CommonDataLineVertex oriPointEnd, double radius, double dist, GeoTool.SideDef side)
        {
            // The inner arc's radius comes from oriPointStart.Radius, the radius stored on the
            // vertex where the arc begins.
            GeoArc ArcA = new GeoArc();
            ArcA.Create(oriPointStart.X, oriPointStart.Y, oriPointEnd.X, oriPointEnd.Y, oriPointStart.Radius);

            double radiusB;
            // A left offset adds dist to the radius and a right offset subtracts it. The offset
            // end points lie on the rays from the centre through the original ends, at |radiusB|,
            // while the signed radiusB is passed to Create. Example: radius 50 and dist 5 give 55
            // on the left and 45 on the right.
            if (side == GeoTool.SideDef.SideLeft)
            {
                radiusB = ArcA.RADIUS + dist;
            }
            else
            {
                radiusB = ArcA.RADIUS - dist;
            }

            GeoPoint startPointArcB = GeoTool.Get().ChangePointVector2D(ArcA.CP, ArcA.SP, Math.Abs(radiusB));
            GeoPoint endPointArcB = GeoTool.Get().ChangePointVector2D(ArcA.CP, ArcA.EP, Math.Abs(radiusB));

            GeoArc ArcB = new GeoArc();
            // When Create fails, OuterSegment stays null.
            if (ArcB.Create(startPointArcB.X, startPointArcB.Y, endPointArcB.X, endPointArcB.Y, radiusB))
            {
                this.OuterSegment = ArcB;
            }

            EndElevation = oriPointEnd.Z;
            this.InnerSegment = ArcA;
        }

        /// <summary>
        /// OuterSegment must be a GeoLine, or the cast throws. A copy is lengthened by 1000 at one
        /// end only. When not flipped, a start extension uses ChangeLength(1000, 0) and an end
        /// extension uses (0, 1000); a flipped segment swaps the two.
        /// </summary>
        public GeoLine GetCutLine(bool getStartExtension)
        {
            GeoLine clone = (GeoLine)OuterSegment.CreateNewCopy();

            if ((IsFlipped() && getStartExtension) || (!IsFlipped() && !getStartExtension))
            {
                clone.ChangeLength(0, 1000);
            }
            else
            {
                clone.ChangeLength(1000, 0);
            }

            return clone;
        }

        /// <summary>
        /// Two concentric arcs need no cut, and two lines need none. Arcs with different centres,
        /// or a line meeting an arc, do need one.
        /// </summary>
        public bool ShouldHaveCut(ParallelSegment other)
        {
            if (this.OuterSegment is GeoArc && other.OuterSegment is GeoArc)
                if (((GeoArc)this.OuterSegment).CP.PointEquals(((GeoArc)other.OuterSegment).CP))
                    return false;
                else
                    return true;

            if (this.OuterSegment is GeoLine && other.OuterSegment is GeoLine)
                return false;

            return true;
        }

        /// <summary>
        /// A start call places a vertex at the outer start and stores the arc radius on that new
        /// vertex. An end call places a vertex at the outer end and puts the radius on the vertex
        /// before it, so the radius sits on the vertex where the arc begins, as the arc constructor
        /// reads it. Z is EndElevation in both cases.
        /// </summary>
        public void AddToLine(ParallelCreationLine resultLinie, bool isStart = false)
        {
            CommonDataLineVertex pcv = resultLinie.CallCreateVertex() as CommonDataLineVertex;
            if (isStart)
            {
                pcv.X = this.OuterSegment.GetStartpoint().X; pcv.Y = this.OuterSegment.GetStartpoint().Y;
                if (this.OuterSegment is GeoArc)
                    pcv.Radius = ((GeoArc)this.OuterSegment).RADIUS;
            }
            else
            {
                pcv.X = this.OuterSegment.GetEndpoint().X; pcv.Y = this.OuterSegment.GetEndpoint().Y;
                if (this.OuterSegment is GeoArc)
                {
                    if (resultLinie.VertexList.Count > 0)
                    {
                        resultLinie.VertexList.Last<CommonDataLineVertex>().Radius = ((GeoArc)this.OuterSegment).RADIUS;
                    }
                }
            }
            pcv.Z = EndElevation;

            resultLinie.VertexList.Add(pcv);
        }

        public Vector3d GetOuterVector()
        {
            double dX = OuterSegment.GetEndpoint().X - OuterSegment.GetStartpoint().X;
            double dY = OuterSegment.GetEndpoint().Y - OuterSegment.GetStartpoint().Y;
            return new Vector3d(dX, dY, 0);
        }

        public Vector3d GetInnerVector()
        {
            double dX = InnerSegment.GetEndpoint().X - InnerSegment.GetStartpoint().X;
            double dY = InnerSegment.GetEndpoint().Y - InnerSegment.GetStartpoint().Y;
            return new Vector3d(dX, dY, 0);
        }

        /// <summary>
        /// True when the outer and inner directions lie within 0.1 rad of opposite; false when
        /// either has near-zero length. Example: inner (10,0) with outer (-2,0) gives an angle of
        /// π, so the segment is flipped.
        /// </summary>
        public bool IsFlipped()
        {
            Vector3d outer = GetOuterVector();
            Vector3d inner = GetInnerVector();

            if (outer.Norm < double.Epsilon || inner.Norm < double.Epsilon)
                return false;

            double angleA = Math.Abs(Vector3d.Angle(outer, inner));

            if (angleA > Math.PI - 0.1 && angleA < Math.PI + 0.1)
            {
                return true;
            }

            return false;
        }
    }
}

/*
 * Finds where two segments of a line cross and traces closed polylines outward from those
 * crossings. A CutPoint holds the crossing coordinate, the two crossing segments and two outgoing
 * segments, which must be set before tracing. CreateDividedPolylines walks from each outgoing
 * segment not yet marked IsCalculated and follows GetSuccessor until the loop closes. Cut points
 * linked through AddRelatedCutPoints pool their deleted-vertex counts, which GetAllDeletedPoints
 * adds up.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using GeometrieManager;
using ixderen;
using solsaBex;
using fennoNor;

using System.Linq;
using System.Security.Permissions;

namespace torvaRel
{

    /// <summary>
    /// Pairs a cut point with a station along one segment, so that several crossings on the same
    /// segment can be sorted.
    /// </summary>
    public class CutPointEmbedded : IComparable<CutPointEmbedded>
    {
        public CutPoint innerCutP;
        private double station;
        private bool onFirstLine;
        public CutPointEmbedded(CutPoint cPoint, double stat, bool isOnFirstLine)
        {
            innerCutP = cPoint;
            station = stat;
            onFirstLine = isOnFirstLine;
        }
        public bool OnFirstLine { get {return onFirstLine; } }
        public double Station { get { return station; } }

        public override string ToString()
        {
            return innerCutP.ToString() + " station:" + garvotorFormat.format(station,2);
        }


        /// <summary>
        /// Compares by station only, with the lower station first. Equal stations return 0 whatever
        /// the flag or cut point, so List.Sort may leave such ties in any order.
        /// RemoveSelfIntersections passes the distance from the segment's start as the station,
        /// e.g. 4 for a crossing at (4,0) on a segment from (0,0) to (10,0).
        /// </summary>
        public int CompareTo(CutPointEmbedded other)
        {
            int retVal = 0;
            if(this.station < other.station)
            {
                retVal = -1;
            }
            else if(this.station > other.station)
            {
                retVal = 1;
            }
            return retVal;
        }
    }
    /// <summary>
    /// CutPoint does not override Equals, so set and list lookups match only the same instance.
    /// GetNextByAngle treats outGoingSegment1 and 2 as belonging to oriSegment1 and 2, the two
    /// segments that crossed here.
    /// </summary>
    public class CutPoint
    {
        private GeoPoint cutCoordPoint;
        private string description = "";
        private HashSet<CommonDataNamedLine> linkedLines = new HashSet<CommonDataNamedLine>();
        private int deletedPoints;
        /// <summary>
        /// relatedCutPoints lists the points whose direct deleted counts are added to this one.
        /// knownByCutPoints is the inverse link: every point that has listed this one, each stored
        /// once because it is a set.
        /// </summary>
        private List<CutPoint> relatedCutPoints = new List<CutPoint>();
        private HashSet<CutPoint> knownByCutPoints = new HashSet<CutPoint>();

        private SegmentObject oriSegment1;
        private SegmentObject oriSegment2;

        public SegmentObject outGoingSegment1;
        public SegmentObject outGoingSegment2;


        public CutPoint(string name, GeoPoint cutP, SegmentObject cCurve1, SegmentObject cCurve2)
        {
            description = name;
            cutCoordPoint = cutP;
            oriSegment1 = cCurve1;
            oriSegment2 = cCurve2;
        }

        /// <summary>
        /// The inverse link goes into a HashSet, so repeating a call stores this point only once
        /// per target. relatedCutPoints is a List and keeps the repeats, so GetAllDeletedPoints
        /// counts them twice.
        /// </summary>
        public void AddRelatedCutPoints(List<CutPoint> relatedCuts)
        {
            foreach (var cutPoint in relatedCuts)
            {
                try
                {
                    bool test = cutPoint.knownByCutPoints.Add(this);   // Zur inversen Suche darf keinmal!!! der gleiche CutPoint hinterlegt werden
                }
                catch { }
            }
            this.relatedCutPoints.AddRange(relatedCuts);
        }

        public GeoPoint CutCoordPoint { get { return cutCoordPoint; } }
        public int DeletedPoints
        {
            get { return deletedPoints; }
            set
            {
                deletedPoints = value;

            }
        }

        /// <summary>
        /// Adds the direct DeletedPoints of each related point, not their totals. Only a point with
        /// no related points falls back to the full totals of the points that registered it.
        /// Recursion stops after one level, because every registrant has a non-empty
        /// relatedCutPoints. Example: A has 2 deleted and related [B], and B has 3; A gives 2+3=5
        /// and B gives 3+5=8.
        /// </summary>
        public int GetAllDeletedPoints()
        {
            int nrPoints = deletedPoints;
            foreach (var cP in relatedCutPoints)
                nrPoints += cP.DeletedPoints;

            if (relatedCutPoints.Count <= 0)
            {
                foreach (var cP in knownByCutPoints.ToList())
                    nrPoints += cP.GetAllDeletedPoints();
            }
            return nrPoints;
        }

        public override string ToString()
        {
            return description;
        }



        /// <summary>
        /// Yields zero, one or two closed lines, one for each outgoing segment still unmarked;
        /// debugC only forms a label. Segments already walked by an earlier trace are skipped.
        /// </summary>
        public List<ParallelCreationLine> CreateDividedPolylines(int debugC, CommonDataNamedLine origin)
        {
            List<ParallelCreationLine> ret = new List<ParallelCreationLine>();

            if (outGoingSegment1 == null || outGoingSegment2 == null)
            {
                throw new Exception("fehlendes Segment bei der Erstellung des polygons !"); // ausschluss noch fehlender Segmente !
            }




            ParallelCreationLine cLine;
            if (!outGoingSegment1.IsCalculated)
            {
                cLine = CreateSinglePolyline(origin, outGoingSegment1, debugC.ToString() + "_1");
                AddLineIfNotNull(ret, cLine);
            }

            if (!outGoingSegment2.IsCalculated)
            {
                cLine = CreateSinglePolyline(origin, outGoingSegment2, debugC.ToString() + "_2");
                AddLineIfNotNull(ret, cLine);
            }


            return ret;
        }

        /// <summary>
        /// Failed traces arrive as null and are dropped. Kept lines are also recorded in
        /// linkedLines.
        /// </summary>
        private void AddLineIfNotNull(List<ParallelCreationLine> retList, ParallelCreationLine newLine)
        {
            if (newLine != null)
            {
                retList.Add(newLine);
                bool test = linkedLines.Add(newLine);   // Zur inversen Suche darf keinmal!!! der gleiche CutPoint hinterlegt werden
            }
        }

        /// <summary>
        /// The first vertex is the crossing itself. After it comes the end point of each segment
        /// reached, with that segment's end elevation, the cut point it starts at and the
        /// original-start flag that MoveStart looks for. Returns null if a successor is missing, if
        /// the step limit is passed (origin segment count plus 50, e.g. 58 for 8 segments) or if
        /// the line is not closed.
        /// </summary>
        private ParallelCreationLine CreateSinglePolyline(CommonDataNamedLine origin, SegmentObject startSegment, string debugInfo)
        {
            // Marked before walking, so that no later trace starts along this segment again.
            startSegment.IsCalculated = true;

            ParallelCreationLine pcLine = new ParallelCreationLine(this);
            pcLine.VertexList.Add(new ParallelVertex(cutCoordPoint));

            SegmentObject cur = startSegment;

            bool closeIt = false;
            int count = 0;
            int countMaximum = origin.GetSegmentCount() + 50; //maximale anzahl der erlaubten Schlaufen (vor allem bei inneren Arealen
            string errorMessage = "";
            bool isStartSegment = true;

            while (closeIt == false)
            {
                if (cur == null)
                {
                    errorMessage = "check of bad implementation of nr:" + count.ToString();
                    break;
                }

                count++;
                if (count > countMaximum)
                {
                    errorMessage = "error at Polyline nr:" + count.ToString()  + " possible innerAreas not handled correct!"; //wenn hier eine endlosschleife eintritt, darf nix gemacht werden, dann wird nr. aus dem detail angezeigt um den referenzpunkt wieder zu finden
                    closeIt = true;
                    break;
                }

                ParallelVertex v = new ParallelVertex((InterfacePointBase)cur.Curve.GetEndpoint());

                v.Z = cur.ElevationEnd;
                v.Cpoint = cur.StartsAtCutPoint;
                if(cur.IsOriginalStartSegment)
                {
                    v.IsOriginalStartVertex = true;
                }
                pcLine.VertexList.Add(v);

                // GetSuccessor reports through closeIt when the walk is back at its start;
                // isStartSegment is true only on the first step.
                cur = cur.GetSuccessor(this, cur.Curve.GetStartpoint(), isStartSegment, out closeIt);
                isStartSegment = false;

             
              

            }

            if (closeIt == false)
                errorMessage = "polyline nicht geschlossen";


            if (errorMessage != string.Empty)
            {
                return null; // in diesem Fall keine LINie einfügen dier geschlossene Linien mit unvollständigem resultat !
            }

            if (!pcLine.IsClosed())
                return null;

            // The opening vertex took its elevation from the crossing point. Copying the closing
            // vertex's segment-end elevation makes both ends of the ring match.
            pcLine.VertexList.First().Z = pcLine.VertexList.Last().Z;
            return pcLine;
        }

        /// <summary>
        /// Measures the inner angle at the crossing from startPoint to the end of each original
        /// segment. It prefers the outgoing segment with the same number as the smaller angle and
        /// falls back to the other one when the preferred segment is already calculated. Equal
        /// angles favour segment 2. Returns null if an outgoing segment is missing or both are
        /// calculated.
        /// </summary>
        public SegmentObject GetNextByAngle(GeoPoint startPoint)
        {
            if (outGoingSegment1 == null || outGoingSegment2 == null)
                return null;

            double inangle1 = GeoTool.Get().CalculateInnerAngle(startPoint, cutCoordPoint, oriSegment1.Curve.GetEndpoint());
            double inangle2 = GeoTool.Get().CalculateInnerAngle(startPoint, cutCoordPoint, oriSegment2.Curve.GetEndpoint());

            SegmentObject ret = null;


            if (inangle1 < inangle2)
            {
                if (!outGoingSegment1.IsCalculated)
                    ret = outGoingSegment1;
                else if (!outGoingSegment2.IsCalculated)
                    ret = outGoingSegment2;
            }
            else
            {
                if (!outGoingSegment2.IsCalculated)
                    ret = outGoingSegment2;
                else if (!outGoingSegment1.IsCalculated)
                    ret = outGoingSegment1;
            }

            return ret;
        }



    }
}

/*
 * Represents one piece of a chain of line segments, linked to its neighbours, with the elevation
 * at its end point; the start elevation is the predecessor's end elevation. DivideSegments
 * replaces a segment that has cut points with straight pieces between those points. It relinks the
 * chain around them and registers each piece with the cut point it leaves from. GetSuccessor then
 * follows the chain, switching at cut points by angle, until it returns to the cut where it began.
 */
using System.Collections.Generic;
using System.Linq;

namespace torvaRel
{
    public class SegmentObject
    {
        #region Properties To Remove

        private GeometrieManager.GeoCurve curve;
        /// <summary>
        /// endpoint elevation
        /// </summary>
        private double elevationEnd;

        #endregion Properties To Remove

        private SegmentObject succsessor;

        private SegmentObject predecessor;

        private string myName = "";

        public bool IsCalculated = false;

        public bool IsNearStartOrEnd = false;

        private bool isStartSegment = false;

        /// <summary>
        /// Set on pieces made by DivideSegments that begin at a cut point; null for the first piece
        /// of a divided segment.
        /// </summary>
        public CutPoint StartsAtCutPoint;

        /// <summary>
        /// Stays null until the first AddCutPoint; HasCutpoints treats null and empty alike.
        /// </summary>
        private List<CutPointEmbedded> cutPointsOnSegment = null;

        public SegmentObject(string IndexName, GeometrieManager.GeoCurve curve, double zVal)
        {
            this.myName = IndexName;
            this.curve = curve;
            this.elevationEnd = zVal;
        }

        public SegmentObject Succsessor
        {
            get { return succsessor; }
            set { succsessor = value; }
        }

        public GeometrieManager.GeoCurve Curve
        {
            get { return curve; }
            set { curve = value; }
        }

        public SegmentObject Predecessor
        {
            get { return predecessor; }
            set { predecessor = value; }
        }

        public string MyName
        {
            get { return myName; }
        }

        public double ElevationEnd
        {
            get { return elevationEnd; }
        }

        public bool IsOriginalStartSegment
        {
            get { return isStartSegment; }
        }

        public void SetStartFlag()
        {
            isStartSegment = true;
        }

        public void AddCutPoint(CutPoint newCP, double station, bool isOnFirstLine)
        {
            if (cutPointsOnSegment == null)
                cutPointsOnSegment = new List<CutPointEmbedded>();
            cutPointsOnSegment.Add(new CutPointEmbedded(newCP, station, isOnFirstLine));
        }

        public bool HasCutpoints()
        {
            if (cutPointsOnSegment == null) return false;
            if (cutPointsOnSegment.Count == 0) return false;
            return true;
        }

        private double GetInterPolZ(CutPointEmbedded cutP)
        {
            // Linear interpolation along the curve from the predecessor's end elevation to this
            // end elevation. Example: predecessor at 10, this end at 20, length 50, station 10
            // gives 10 + 10 / 50 * 10 = 12. A zero-length curve returns the predecessor's
            // elevation.
            if (this.curve.GetLength() != 0)
                return this.predecessor.ElevationEnd + (this.elevationEnd - this.predecessor.ElevationEnd) / this.curve.GetLength() * cutP.Station;
            else
                return this.predecessor.ElevationEnd;
        }

        public void DivideSegments(List<SegmentObject> segmentListDivided)
        {
            // Requires at least one cut point and both neighbours set. The cut points are sorted
            // in their own order before pieces are made; with n cut points, n + 1 pieces named
            // name.1 to name.(n+1) are produced.
            this.cutPointsOnSegment.Sort();

            int newSegmentCounter = 1;

            List<SegmentObject> newSegments = new List<SegmentObject>();

            //Von Startpunkt zu innerCutP[0]
            this.DivideBetweenPoints(newSegments, null, this.curve.GetStartpoint(), this.cutPointsOnSegment[0].innerCutP.CutCoordPoint, GetInterPolZ(this.cutPointsOnSegment[0]), newSegmentCounter);
            newSegmentCounter++;
            // Each middle piece runs from the previous cut to the next and takes the interpolated
            // elevation at its own end cut, as the first piece does at the first cut.
            for (int i = 1; i < this.cutPointsOnSegment.Count; i++)
            {
                DivideBetweenPoints(newSegments, this.cutPointsOnSegment[i - 1], this.cutPointsOnSegment[i - 1].innerCutP.CutCoordPoint, this.cutPointsOnSegment[i].innerCutP.CutCoordPoint, GetInterPolZ(this.cutPointsOnSegment[i]), newSegmentCounter);
                newSegmentCounter++;
            }
            // The last piece ends at this segment's end point, so it takes this segment's own
            // end elevation.
            this.DivideBetweenPoints(newSegments, this.cutPointsOnSegment.Last(), this.cutPointsOnSegment.Last().innerCutP.CutCoordPoint, this.curve.GetEndpoint(), this.elevationEnd, newSegmentCounter);

            // The neighbours are pointed at the new pieces and the pieces are chained to each
            // other, so this segment drops out of the chain; it is not added to segmentListDivided
            // either.
            this.predecessor.succsessor = newSegments.First();
            this.succsessor.predecessor = newSegments.Last();

            SegmentObject pred = this.predecessor;
            for (int i = 0; i < newSegments.Count; i++)
            {
                newSegments[i].predecessor = pred;

                if (i < newSegments.Count - 1)
                    newSegments[i].succsessor = newSegments[i + 1];

                pred = newSegments[i];
            }

            newSegments[newSegments.Count - 1].succsessor = this.succsessor;

            segmentListDivided.AddRange(newSegments);
        }

        private void DivideBetweenPoints(List<SegmentObject> newSegments, CutPointEmbedded currentCut, GeometrieManager.GeoPoint startP, GeometrieManager.GeoPoint endP, double z, int counter)
        {
            GeometrieManager.GeoLine newLine = new GeometrieManager.GeoLine();
            // Each piece is a straight GeoLine between copies of the two points, whatever kind of
            // curve the divided segment had.
            newLine.SetStartpoint(startP.createCopy());
            newLine.SetEndpoint(endP.createCopy());
            SegmentObject newSegment = new SegmentObject(this.myName + "." + counter.ToString(), newLine, z);

            if (currentCut != null)
            {
                newSegment.StartsAtCutPoint = currentCut.innerCutP;

                // The new piece is registered as the cut point's outgoing segment on the line the
                // cut was recorded for.
                if (currentCut.OnFirstLine)
                    currentCut.innerCutP.outGoingSegment1 = newSegment;
                else
                    currentCut.innerCutP.outGoingSegment2 = newSegment;
            }

            newSegments.Add(newSegment);
        }

        public override string ToString()
        {
            if (this.StartsAtCutPoint == null)
                return "Segment :" + this.myName;
            else
                return "Segment :" + this.myName + "StartsAtCut: " + this.StartsAtCutPoint.ToString();
        }

        public SegmentObject GetSuccessor(CutPoint startCut, GeometrieManager.GeoPoint lastPoint, bool isFirstCall, out bool isReady)
        {
            isReady = false;
            SegmentObject next;
            if (isFirstCall)
            {
                next = this.succsessor;
            }
            //The Segment come Directly from a Intersection, so the End need to be reached
            if (this.succsessor.StartsAtCutPoint == null)
            {
                // A successor that does not start at a cut point is followed directly.
                next = this.succsessor;
            }
            //You are back to the Start, so the Profile found a closed Loop.
            else if (this.succsessor.StartsAtCutPoint.Equals(startCut))
            {
                // Reaching the starting cut again closes the loop: isReady is set and null
                // returned.
                isReady = true;
                next = null;
            }
            else
            {
                // Otherwise the cut point chooses the next segment by angle relative to lastPoint.
                next = this.succsessor.StartsAtCutPoint.GetNextByAngle(lastPoint);
            }

            return next;
        }
    }

}

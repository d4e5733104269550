/*
 * Represents a pipe axis as a polyline of pipeKink vertices, each carrying a running station, and
 * answers station-based geometry queries on it. actualiseStations fills the stations from the 2D
 * vertex spacing. getPointAndAngleAtStation turns a station into an axis point and a direction,
 * and getLineAtStation builds a cross line from that result. The manhole tests delete vertices
 * that lie inside a circle or a polygon, and the remaining vertices keep their old stations until
 * actualiseStations runs again.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using torvaRel;
using solsaBex;
using System.Windows.Forms;
using valtenia.VectorGeometry;

namespace WeldeLin
{
    public class pipeAxis : CommonDataNamedLine
    {
        /// <summary>
        /// Makes every vertex created through the base class a pipeKink, which the pipeKink casts
        /// in this class depend on.
        /// </summary>
        public override CommonDataLineVertex CallCreateVertex()
        {
            return new pipeKink();
        }

        public List<pipeKink> createPipeKinkList()
        {
            List<pipeKink> retList = new List<pipeKink>();
            foreach (pipeKink pknk in VertexList)
                retList.Add(pknk);

            return retList;
        }

        /// <summary>
        /// Folds an angle back by one turn only. 7 gives about 0.717 and −0.5 gives about 5.783,
        /// while values more than one turn outside [0, 2π] stay out of range and exactly 2π is
        /// kept.
        /// </summary>
        public double testAngle(double ang)
        {            
            if (ang > Math.PI * 2)
                return (ang - Math.PI * 2);
            else if (ang < 0)
                return (ang + Math.PI * 2);
            return ang;
        }

        public GeoPoint getGeoPoint(int pointIndex)
        {
            return new GeoPoint(VertexList[pointIndex].X, VertexList[pointIndex].Y);
        }

        public void testPointInManhole(GeoPoint center, double radius, ref int removedPoints)
        {
            // Walking backwards keeps the indices of the vertices not yet visited valid after
            // RemoveAt. removedPoints is added to, not reset, so counts accumulate across calls.
            for (int i = VertexList.Count - 1; i > -1; i--)
            {
                if (GeoTool.Get().PointDistance(center, VertexList[i]) < radius)
                {
                    VertexList.RemoveAt(i);
                    removedPoints++;
                }
            }
        }

        public void testPointInSpecialManhole(GeoObjectPolyline polyLine, ref int removedPoints)
        {
            GeoToolInside geoIn = new GeoToolInside();
            bool ok = geoIn.AddLine(polyLine);

            // Same backwards removal as in testPointInManhole, but it tests CheckPointInside
            // against the polyline instead of a radius.
            for (int i = VertexList.Count - 1; i > -1; i --)
            {
                if(geoIn.CheckPointInside(VertexList[i]))
                {
                    VertexList.RemoveAt(i);
                    removedPoints++;
                }
            }
        }


        /// <summary>
        /// Returns a cross line at station stat, from dLeft to the left of the axis direction to
        /// dRight to the right, or null when the station yields no axis point.
        /// </summary>
        public GeoLine getLineAtStation(double stat, double dLeft, double dRight,double rohrAnfStation, bool isKink)
        {
            GeoPoint gpl = new GeoPoint();
            GeoPoint gpr = new GeoPoint();
            GeoPoint gpAxis = new GeoPoint();
            double pAngle = getPointAndAngleAtStation(stat, rohrAnfStation,out gpAxis);
            if (gpAxis == null)
                return null;

            // At a kink the direction 0.01 before the station is sampled, and both widths are
            // divided by the cosine of the difference. A difference of π/3 gives a cosine of 0.5
            // and doubles both widths.
            if (isKink)
            {
                double gexp = getPointAndAngleAtStation(stat - 0.01, rohrAnfStation,out gpAxis);
                double dif = Math.Abs(pAngle - gexp);
                dLeft = dLeft / Math.Cos(dif);
                dRight = dRight / Math.Cos(dif);
            }
            double angle = pAngle + Math.PI / 2.0;
            angle = testAngle(angle);                       
            GeoTool.Get().CalculatePointVector(gpAxis, dLeft, angle, ref gpl);

			angle = pAngle - Math.PI / 2.0;
            angle = testAngle(angle);
            GeoTool.Get().CalculatePointVector(gpAxis, dRight, angle, ref gpr);

			return new GeoLine(gpl, gpr);
        }

        /// <summary>
        /// Stations are the vertex StationRohrLaenge values shifted by rohrAnfStat, and at least
        /// two vertices are required. A station at or past the last vertex's station leaves gpAxis
        /// null and returns 0.
        /// </summary>
        public double getPointAndAngleAtStation(double stat, double rohrAnfStat, out GeoPoint gpAxis)
        {
            double angle = 0.0;
            double prevStat = 0.0;
            double nextStat = 0.0;
            gpAxis = null;
            // Any station less than 0.001 past the first vertex, including one before it, maps to
            // the first vertex with the direction of the first segment.
            if (stat - (((pipeKink)VertexList[0]).StationRohrLaenge + rohrAnfStat) < 0.001)
            {
                angle = GeoTool.Get().CoordDirection(VertexList[0].X, VertexList[0].Y, VertexList[1].X, VertexList[1].Y);
                gpAxis = new GeoPoint(VertexList[0].X, VertexList[0].Y);
				return angle;
            }

            for (int i = 0; i < VertexList.Count - 1; i++)
            {
                nextStat = ((pipeKink)VertexList[i]).StationRohrLaenge + rohrAnfStat;
                // The first vertex is skipped here because it has no incoming segment. A station
                // at the start is handled above.
                if (i > 0)
                    if (Math.Abs(nextStat - stat) < 0.001)
                    {
                        double a1 = GeoTool.Get().CoordDirection(VertexList[i - 1].X, VertexList[i - 1].Y, VertexList[i].X, VertexList[i].Y);
                        double a2 = GeoTool.Get().CoordDirection(VertexList[i].X, VertexList[i].Y, VertexList[i + 1].X, VertexList[i + 1].Y);
                        // Bisecting across the 0/2π seam needs one angle raised by a full turn. a1
                        // = 0.1 and a2 = 6.2 become 6.383 and 6.2, whose average of about 6.292
                        // testAngle folds to about 0.009.
                        if (Math.Abs(a1 - a2) > Math.PI)
                        {
                            if (a1 < a2)
                                a1 += Math.PI * 2;
                            else
                                a2 += Math.PI * 2;
                        }
                        angle = testAngle((a1 + a2) / 2.0);
                        gpAxis = new GeoPoint(VertexList[i].X, VertexList[i].Y);
                        break;
                    }

                prevStat = ((pipeKink)VertexList[i + 1]).StationRohrLaenge + rohrAnfStat;
                // For a station strictly inside segment i, the point lies stat − nextStat from
                // vertex i along the segment direction.
                if (nextStat < stat && stat < prevStat)
                {
                    angle = GeoTool.Get().CoordDirection(VertexList[i].X, VertexList[i].Y, VertexList[i + 1].X, VertexList[i + 1].Y);
                    double x = 0.0;
                    double y = 0.0;
                    bool isOk = GeoTool.Get().CalculatePointVectorCoord(VertexList[i].X, VertexList[i].Y, stat - nextStat, angle, out x, out y);
                    gpAxis = new GeoPoint(x, y);
                    break;
                }
            }
            return angle;
        }

        public void actualiseStations()
        {
            // The first vertex keeps its station, and each later vertex gets its predecessor's
            // station plus the planar distance between them. For example, (0,0), (3,4) and (3,10)
            // starting at 0 get 0, 5 and 11. Z is not used.
            for (int i = 1; i < VertexList.Count; i++)
                ((pipeKink)VertexList[i]).StationRohrLaenge = ((pipeKink)VertexList[i - 1]).StationRohrLaenge +
                                                              GeoTool.Get().CoordDistance2D(((pipeKink)VertexList[i - 1]).X, ((pipeKink)VertexList[i - 1]).Y,
                                                                                            ((pipeKink)VertexList[i]).X, ((pipeKink)VertexList[i]).Y);
        }
    }
}

/*
 * Finds where two curves intersect and thins a point list so that no two kept points lie within
 * 0.00001 of each other. GetCutPoints runs a GeoToolIntersection in all-points mode and collects
 * its cut points, optionally keeping only one meet kind. The split-lines function passes each such
 * list through GetSoloCutPoints before it uses the points.
 */
using GeometrieManager;
using static GeometrieManager.GeoTool;
using System.Collections.Generic;
using lorlaZa;
using galvoTo;


namespace lorlaVex.FUNCTIONS
{
    /// <summary>
    /// Funktionsklasse zur Bestimmung von Schnittpunkten
    /// </summary>
    public static class CadModuleFunctionLineCalculation
    {
        /// <summary>
        /// Any mode other than MeetUndefined keeps only intersections whose MeetPointDef matches exactly; an
        /// intersection that fails returns an empty list.
        /// </summary>
        public static List<GeoPoint> GetCutPoints(GeoCurve line1, GeoCurve line2, GeoTool.MeetPointDef meetDef = GeoTool.MeetPointDef.MeetUndefined)
        {
            List<GeoPoint> cutpoints = new List<GeoPoint>();

            GeoToolIntersection gisec = new GeoToolIntersection();
            gisec.SetData(line1, line2);
            gisec.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
            if (gisec.Perform())
            {
                for (int i = 0; i < gisec.GetCutCount(); i++)
                {
                    if (meetDef == MeetPointDef.MeetUndefined)
                    {
                        cutpoints.Add(gisec.GetCutPoint(i));
                    }
                    else
                    {
                        if (gisec.GetCutPoint(i).MeetPointDef == meetDef)
                        {
                            cutpoints.Add(gisec.GetCutPoint(i));
                        }
                    }

                }
            }
            return cutpoints;
        }

        /// <summary>
        /// Walks the input in order and keeps a point only if it lies more than 0.00001 from every
        /// point already kept, so the first of each cluster wins. An empty input gives an empty
        /// list.
        /// </summary>
        public static List<GeoPoint> GetSoloCutPoints(List<GeoPoint> normalCutpointList)
        {
            List<GeoPoint> soloCutpointList = new List<GeoPoint>();
            foreach (var ncut in normalCutpointList)
            {
                bool isUnique = true;
                foreach (var cut in soloCutpointList)
                {
                    // Each point is checked only against points already kept. Take point a, then b
                    // at 0.000008 from a, then c at 0.000008 from b but 0.000016 from a: the
                    // result is a and c.
                    if (GeoTool.Get().PointDistance(cut, ncut) <= 0.00001)
                    {
                        isUnique = false;
                    }
                }
                if (isUnique) soloCutpointList.Add(ncut);
            }
            return soloCutpointList;
        }


    }
}

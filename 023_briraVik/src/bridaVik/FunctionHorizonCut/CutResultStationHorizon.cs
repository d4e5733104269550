/*
 * Holds the points where one horizon was cut. CreateViewPolyline turns them into a 2D profile with
 * distance as X and height Z as Y.
 */
using GeometrieManager;
using bridaVik.DataStructures;
using lorlaZa;
using zalroRia;
using System.Collections.Generic;
using System.Drawing;

namespace bridaVik.FunctionHorizonCut
{
    public class CutResultStationHorizon : CutResultBase
    {
        public dgmHorizon CutHorizon;
        public List<CutResultPoint> CutPointList = new List<CutResultPoint>();
        public Color FillColor = Color.Red;

        public CutResultStationHorizon()
        {
        }

        /// <summary>
        /// Keeps CutPointList order without sorting; a point at distance 2.5 with Z 104.0 becomes
        /// (2.5, 104.0).
        /// </summary>
        public GeoObjectPolyline CreateViewPolyline()
        {
            GeoObjectPolyline PolyLine = new GeoObjectPolyline();

            foreach (CutResultPoint cutPoint in CutPointList)
            {
                GeoPoint pl = PolyLine.AddPoint(cutPoint.Distance, cutPoint.CutPoint.Z);
            }

            return PolyLine;
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes by callers affect this horizon.
        /// </summary>
        public List<CutResultPoint> GetCutPointList()
        {
            return CutPointList;
        }

        public bool HasValidData()
        {
            if (CutPointList.Count > 0)
            {
                return true;
            }

            return false;
        }
    }
}

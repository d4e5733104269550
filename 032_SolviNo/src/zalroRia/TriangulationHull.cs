/*
 * Holds an ordered list of triangulation points forming a hull and turns it into other geometry.
 * Points are appended in order; GetAxisDef builds an axis with stations at accumulated point
 * distances, createPolyline2D projects the points onto a closed 2D polyline, and
 * setPositiveOrientation uses that polyline to reverse the list in place when it is not
 * counterclockwise.
 */
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using System;
using System.Collections.Generic;

namespace zalroRia
{
    public class TriangulationHull
    {
        #region members
        private List<TriangulationPoint> pointList = new List<TriangulationPoint>();
        #endregion

        #region constructor
        public TriangulationHull()
        {

        }
        #endregion

        #region properties

        public List<TriangulationPoint> PointList
        {
            get { return pointList; }
            // The setter keeps the given list by reference, so later changes by the caller show up
            // in the hull.
            set {  pointList = value; }
        }
        #endregion

        #region public methods
        public void AddNewVertex(TriangulationPoint newPoint)
        {
            pointList.Add(newPoint);
        }
        public EQPTAxisDef GetAxisDef()
        {
            EQPTAxisDef axisDef = new EQPTAxisDef();
            axisDef.Init();
            TriangulationPoint prePoint = null;
            TriangulationPoint curPoint = null;

            double lasStation = 0.0;

            // Stations lie at the running sum of PointDistance results: if successive distances
            // are 5 then 2, the stations are 0, 5 and 7. Fewer than two points add no station.
            for(int i=1;i<pointList.Count; i++)
            {
                prePoint = pointList[i-1];
                curPoint = pointList[i];
                
                if(i==1)
                {
                    axisDef.AddStation(lasStation, 0, prePoint.X, prePoint.Y, prePoint.Z);
                }
                double dDist = GeoTool.Get().PointDistance(prePoint, curPoint);
                lasStation += dDist;
                axisDef.AddStation(lasStation, 0, curPoint.X, curPoint.Y, curPoint.Z);
            }
            bool bres = axisDef.CreateGeomByDef();
            return axisDef;
        }

        public GeoObjectPolyline createPolyline2D()
        {
            GeoObjectPolyline res = new GeoObjectPolyline();
            GeoPoint actGeoPoint = null;
            foreach (TriangulationPoint actPoint in pointList)
            {
                // Z is dropped; only X and Y feed the polyline.
                actGeoPoint = new GeoPoint(actPoint.X, actPoint.Y);
                res.AddPoint(actGeoPoint);
            }
            bool bres = res.Close();
            return res;
        }

        public void setPositiveOrientation()
        {
            if (!createPolyline2D().IsCounterClockwise())
            {
                Reverse();
            }
        }
        public void Reverse()
        {
            pointList.Reverse();
        }
        #endregion


    }
}

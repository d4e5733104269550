/*
 * Intersects a cut line with a named 3D polyline and returns the cut nearest a main axis point.
 * The result is a CP_Point holding that plan distance in Xcoord and the interpolated height in
 * Zcoord. For the search the polyline is turned into an axis definition; a name-keyed dictionary
 * is checked first, and iniTool empties it.
 */
using GeometrieManager;
using dalnoRix;
using torvaRel;
using solsaBex;
using static dalnoRix.EQPAxisTool;
using System.Collections.Generic;


namespace ellaLio
{
        public class polylineToolCut
    {
        private Dictionary<string, EQPTAxisDef> dictOfAxis = new Dictionary<string, EQPTAxisDef>();

        public polylineToolCut()
        {
        }

        public void iniTool()
        {
            dictOfAxis.Clear();
        }

        /// <summary>
        /// Looks the polyline up by Name; when the name is absent, builds a new axis from the
        /// polyline's line data.
        /// </summary>
        private EQPTAxisDef getAxis(CommonDataNamedLine polyline3D)
        {

            if (dictOfAxis.ContainsKey(polyline3D.Name))
            {
                return dictOfAxis[polyline3D.Name];
            }
            else
            { // not found, build axis
                EQPTAxisDef next = new EQPTAxisDef();
                polyline3D.AddLineDataToAxis(next);
                return next;
            }
        }
        /// <summary>
        /// searches the cut point on the polyline nearest to the axis point, true if a cut point exists
        /// </summary>
        /// <param name="polyline3D">polyline in 3d</param>
        /// <param name="cPcutPoint">cuttpoint, Xcoord-distance, Zcoord-height cutpoint</param>
        public bool getCutPoint(GeoPoint mainAxisPoint,  GeoLine tempCutGeoLine, CommonDataNamedLine polyline3D,out CP_Point cPcutPoint)
        {
            cPcutPoint = new CP_Point();
            EQPTAxisDef adef = getAxis(polyline3D);
            if (adef == null)
                return false;




            // bestD starts at MaxValue, so the first cut point always becomes the best; on a tie
            // the earlier cut point is kept.
            EQPTAxisCutPoint bestCutP = new EQPTAxisCutPoint();
            double bestD = double.MaxValue;
            double nextD = double.MinValue;

           
            GeoPoint cutPoint2D = new GeoPoint();
           
            List<EQPTAxisCutPoint> CutPoints2D = new List<EQPTAxisCutPoint>();
           
            // The cut list is scanned only when the axis reports cut points; otherwise control
            // falls through to the final count check, which returns false.
            if (adef.GetCutpointsByLine(tempCutGeoLine,ref CutPoints2D,mainAxisPoint, true))
            {
                foreach (EQPTAxisCutPoint cutPa in CutPoints2D)
                {
                    cutPoint2D.setCoord(cutPa.CutPoint.X, cutPa.CutPoint.Y);
                    nextD = GeoTool.Get().CoordDistance2D(mainAxisPoint.X, mainAxisPoint.Y, cutPoint2D.X, cutPoint2D.Y);
                    if (nextD < bestD)
                    {
                        bestD = nextD;
                        bestCutP = cutPa;
                    }
                  
                }
                if (CutPoints2D.Count == 0)
                {
                    return false;
                }

                cutPoint2D.setCoord(bestCutP.CutPoint.X, bestCutP.CutPoint.Y);

                GeoPoint3D p1 = new GeoPoint3D();
                GeoPoint3D p2 = new GeoPoint3D();
                bestCutP.SegmentStartStation.SetToPoint(p1);
                bestCutP.SegmentEndStation.SetToPoint(p2);
             
                // Height is interpolated along the chosen segment by plan distance. For example,
                // p1.Z 10, p2.Z 12, a segment plan length of 4 and a cut 1 from p1 give 10 + 2/4*1
                // = 10.5. A cut within 0.001 of p1 takes p1.Z directly.
                double LengthByXY = GeoTool.Get().CoordDistance2D(p1.X, p1.Y, p2.X, p2.Y);
                double distByCut = GeoTool.Get().CoordDistance2D(p1.X, p1.Y, cutPoint2D.X, cutPoint2D.Y);

                if (distByCut < 0.001)
                {
                    cPcutPoint.Zcoord = p1.Z;
                }
                else
                {
                    cPcutPoint.Zcoord = p1.Z + (p2.Z - p1.Z) / LengthByXY * distByCut;
                }
                // Xcoord receives the plan distance from the main axis point to the chosen cut,
                // not a position measured along the polyline.
                cPcutPoint.Xcoord = bestD;

                

            }

            if (CutPoints2D.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    
    }


}

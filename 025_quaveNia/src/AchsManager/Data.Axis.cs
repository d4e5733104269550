/*
 * AxisObject cuts its axis with other geometry at given stations. get3DDistanceHeightAtStation
 * builds a cross line at one station and intersects it with a 3D polyline. It keeps the
 * intersection nearest the axis point and returns that point's signed offset and a linearly
 * interpolated height. calculateDGMStationCutAndExportToQP cuts every terrain horizon in a
 * hashtable along a cross line at each station and turns the cut results into offset/height
 * points. It drops points with repeated offsets and, optionally, points that lie almost on a
 * straight line, then passes all stations to exportDataToQP in one call. The two private helpers
 * are used only by that second path.
 */
namespace AchsManager
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using static dalnoRix.EQPAxisTool;
    using torvaRel;
    using solsaBex;
    using lorlaZa;
    public sealed partial class Data
    {
        public partial class AxisObject : garvotor_interface_drawable, ICloneable, garvotor_interface_commonnode_external_visibility, telsaLor.InterfaceReferenceGUID, caldero.SerializationInterface, isl_interface_property, garvotor_interface_grip, garvotor_interface_node_iconname, IAxisObject
        {
            public bool get3DDistanceHeightAtStation(
                                                    CommonDataNamedLine polyline3D,
                                                    double stationValue,
                                                    out double distance,
                                                    out double height)
            {
                // Both out values are set to zero before any cut is tried; the method returns
                // false if GetCutpointsByLine fails, if it finds no cut point, or if anything
                // throws.
                double stationOut = 0;
                GeometrieManager.GeoTool.SideDef leftright = new GeometrieManager.GeoTool.SideDef();
                distance = 0;
                height = 0;
                bool retVal = true;
                GeometrieManager.GeoPoint stationRowInlinePoint = new GeometrieManager.GeoPoint();
                GeometrieManager.GeoPoint partStationPoint = new GeometrieManager.GeoPoint();
                GeometrieManager.GeoPoint3D sPoint3D = new GeometrieManager.GeoPoint3D();
                GeometrieManager.GeoPoint3D sPoint3D2 = new GeometrieManager.GeoPoint3D();
                GeometrieManager.GeoPoint cutpoint = new GeometrieManager.GeoPoint();
                double distx = 0;
                double distx2 = 0;
                GeometrieManager.GeoLine stationRow = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint axismidpoint = new GeometrieManager.GeoPoint();
                GeometrieManager.GeoTool geoTool = new GeometrieManager.GeoTool();
                GeometrieManager.GeoPoint3D tp3d = new GeometrieManager.GeoPoint3D();
                // create station row line
                bool result = internalAxis.CreateLineAtStation(stationValue, 1000.0, 1000.0, ref stationRow, ref axismidpoint);

                // The cross line reaches 1000 to each side of the axis point at the station. Its
                // start point is passed to GetCutpointsByLine as the reference point.
                stationRowInlinePoint = stationRow.SP;
                GeometrieManager.GeoPoint endOfstationRow = stationRow.EP;
                try
                {
                    EQPTAxisDef new3DAxis = new EQPTAxisDef();
                    // A temporary axis is filled from the polyline's line data, so that the axis
                    // cut routine can intersect the polyline with the cross line.
                    polyline3D.AddLineDataToAxis(new3DAxis);

                    // find cut points
                    EQPTAxisCutPoint foundcp = new EQPTAxisCutPoint();
                    // Starting at double.MaxValue makes the first cut point the first candidate;
                    // the comparison is strict, so of two equally near cut points the earlier one
                    // is kept.
                    double lowestDist = double.MaxValue;
                    List<EQPTAxisCutPoint> foundCutPoint = new List<EQPTAxisCutPoint>();
                    if (new3DAxis.GetCutpointsByLine(stationRow, ref foundCutPoint, stationRowInlinePoint, true))
                    {
                        foreach (EQPTAxisCutPoint currentcp in foundCutPoint)
                        {
                            cutpoint.setCoord(currentcp.CutPoint.X, currentcp.CutPoint.Y);
                            tp3d.X = cutpoint.X;
                            tp3d.Y = cutpoint.Y;
                            // This distance is measured in plan only, from the axis point at the
                            // station to the cut point; Z plays no part in choosing the nearest
                            // cut.
                            distx = geoTool.CoordDistance2D(axismidpoint.X, axismidpoint.Y, tp3d.X, tp3d.Y);
                            if (distx < lowestDist)
                            {
                                lowestDist = distx;
                                foundcp = currentcp;
                            }
                        }
                        if (foundCutPoint.Count == 0)
                        {
                            retVal = false;
                        }
                        distance = lowestDist;
                        foundcp.SegmentStartStation.SetToPoint(sPoint3D);
                        foundcp.SegmentEndStation.SetToPoint(sPoint3D2);
                        cutpoint.setCoord(foundcp.CutPoint.X,
                                          foundcp.CutPoint.Y);
                        // distx is the plan length of the hit segment and distx2 is the plan
                        // distance from its start to the cut point. For example, with start Z 10,
                        // end Z 14, a length of 20 and a cut 5 from the start, the height is 10 +
                        // 4 / 20 * 5 = 11.
                        distx = geoTool.CoordDistance2D(sPoint3D.X, sPoint3D.Y, sPoint3D2.X, sPoint3D2.Y);
                        distx2 = geoTool.CoordDistance2D(sPoint3D.X, sPoint3D.Y, cutpoint.X, cutpoint.Y);
                        // A cut closer than 0.001 to the segment start takes the start height
                        // directly, which also keeps a zero-length segment out of the division.
                        if (distx2 < 0.001)
                        {
                            height = sPoint3D.Z;
                        }
                        else
                        {
                            height = sPoint3D.Z + ((sPoint3D2.Z - sPoint3D.Z) / distx * distx2);
                        }
                        // get direction of cutline for - / + station value and vice versa
                        result = internalAxis.GetStationByPoint(cutpoint, out stationOut, out leftright);
                        // Cut points right of the axis get a negative distance, so left offsets
                        // stay positive.
                        if (leftright == GeometrieManager.GeoTool.SideDef.SideRight)
                        {
                            distance = distance * -1;
                        }
                    }
                    else
                    {
                        retVal = false;
                    }
                    return retVal;

                }
                catch
                {
                    // Any exception yields false, and the out values keep whatever they held when
                    // it was thrown.
                    return false;
                }
            }

            /// <summary>
            /// Cut Achse with given dgm, store results into QP-List, handles station[] or leftright single horizon cut 
            /// </summary>
            /// <param name="dgmHash"></param>
            /// <param name="stationValues"></param>
            /// <param name="leftDistance"></param>
            /// <param name="rightDistance"></param>
            /// <param name="isOverride"></param>
            /// <param name="isOverrideCB"></param>
            /// <param name="useCutLines"></param>

            public void calculateDGMStationCutAndExportToQP(Hashtable dgmHash,
                                                        List<double> stationValues,
                                                        double leftDistance, double rightDistance, double maximumDistance,
                                                        bool isOverride,
                                                        bool isOverrideCB,
                                                        bool useCutLines
         )
            {
                GeometrieManager.GeoLine cutLine = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint stationPoint = new GeometrieManager.GeoPoint();
                // One free-cut tool is created and reused for every station and horizon.
                isl_interface_dgmFunctionFreeCut fcTool = InterfaceModuleDGM._Instance.IF_CreateToolFreeCut();
                // Declared outside both loops and reset before each cut. If a cut throws, it stays
                // null and no horizon is added for that surface.
                isl_interface_dgmFunctionFreeCut_ResultStationCompound freecutResultCompound = null;

                List<ExportQPStation> qpStationList = new List<ExportQPStation>();
                ExportQPStation workStation;
                ExportQPHorizon workHorizon;
                ExportQPPoint horizonPoint;

                // Each station value gets its own ExportQPStation, which is added to the export
                // list even when none of its horizon cuts succeeded.
                foreach (double currentStationValue in stationValues)
                {

                    // for each station value of given station[] -> go on with the algorithm
                    // Hashtable dgmHash<key(int) (fulldgmname), value (isl_interface_dgmHorizon)>

                    double currentStation = currentStationValue;
                    workStation = new ExportQPStation(currentStation);
                    // The cut line and station point are overwritten through ref for each station,
                    // so every cut at this station uses this line.
                    InternalAxis.CreateLineAtStation(currentStation, leftDistance, rightDistance, ref cutLine, ref stationPoint);

                    // for each horizon in dgmHash -> perform cut and store results into ExportQPStation

                    foreach (DictionaryEntry dgmEntry in dgmHash)
                    {
                        // Keys must be text that parses as an Int32; the key becomes the horizon's
                        // identifier.
                        Int32 workKey = Convert.ToInt32(dgmEntry.Key.ToString());
                        isl_interface_dgmHorizon workDgmHorizon = (isl_interface_dgmHorizon)dgmEntry.Value;
                        // This preparation call runs again for every station, not once per
                        // horizon.
                        workDgmHorizon.IF_SetCalculationData(); // sort points to be cuttable....

                        workHorizon = new ExportQPHorizon(workKey);

                        // freecut for each horizon
                        freecutResultCompound = null;
                        // A failed cut is swallowed, so this horizon is left out of this station
                        // only.
                        try
                        {
                            freecutResultCompound = fcTool.IF_PerformSingleCut(workDgmHorizon, cutLine.SP, cutLine.EP, useCutLines);
                        }
                        catch
                        {
                        }

                        // fill horizonPointList
                        if (freecutResultCompound != null)
                        {
                            List<isl_interface_dgmFunctionFreeCut_CutResultPoint> cutList = freecutResultCompound.IF_GetCutPointList();
                            Int32 lfdndummy = 0;
                            foreach (isl_interface_dgmFunctionFreeCut_CutResultPoint freecutResult in cutList)
                            {
                                lfdndummy++;
                                // The offset is the distance along the cut line minus
                                // leftDistance, so the line's start maps to -leftDistance and the
                                // axis point to 0. For example, with leftDistance 20 a cut at 35
                                // gives 15. The name uses the horizon key and a counter that also
                                // counts discarded duplicates.
                                horizonPoint = new ExportQPPoint(
                                                        "Station" + workKey.ToString() + "Horizon" + lfdndummy.ToString(),
                                                        freecutResult.IF_GetDistance() - leftDistance,
                                                        freecutResult.IF_GetCutPoint().Z);
                                // Duplicates are judged on the offset alone, and the first point
                                // with a given offset wins.
                                if (!checkForDuplicateHorizonPointInQPList(workHorizon, horizonPoint))
                                {
                                    workHorizon.PointList.Add(horizonPoint);
                                }
                            }
                            // A maximumDistance of zero turns thinning off; the count of removed
                            // points is not used.
                            if (maximumDistance != 0)
                            {
                                // eliminate points on straight line
                                int anzdummy = eliminateInvalidDGMPoints(workHorizon, maximumDistance);
                            }

                            // append horizon to working station
                            workStation.HorizonList.Add(workHorizon);

                        }
                    }
                    // All stations are collected first and exported together in one call after the
                    // loop.
                    qpStationList.Add(workStation);
                }
                // perform export of Data from ExportQPStation collection list
                if (qpStationList.Count > 0)
                {
                    // perform save to QP
                    bool result = exportDataToQP(qpStationList, isOverride, isOverrideCB, true);
                }
            }

            /// <summary>
            /// Two offsets count as equal when their values rounded to three decimals match. For
            /// example, 1.2344 and 1.2336 both round to 1.234 and are duplicates, while 1.234 and
            /// 1.236 differ by 0.002 and are not. Each check scans the whole list.
            /// </summary>
            private bool checkForDuplicateHorizonPointInQPList(ExportQPHorizon horizon, ExportQPPoint newpoint)
            {
                bool retVal = false;
                foreach (ExportQPPoint existingPoint in horizon.PointList)
                {
                    if (Math.Abs(Math.Round(existingPoint.Y, 3) - Math.Round(newpoint.Y, 3)) < 0.001)
                    {
                        return true;
                    }
                }

                return retVal;
            }


            /// <summary>
            /// Check direction change in profil to define exact cut points in elementary profiles
            /// </summary>
            /// <param name="exportHorizon"></param>
            /// <param name="maximumDistance"></param>
            /// <returns></returns>
            private int eliminateInvalidDGMPoints(ExportQPHorizon exportHorizon, double maximumDistance)
            {
                // Each run of three consecutive points is tested, using Y as plan x and Z as plan
                // y. The middle point is marked when its distance from the line through the outer
                // two is below maximumDistance.
                GeometrieManager.GeoTool geoTool = GeometrieManager.GeoTool.Get();
                GeometrieManager.GeoPoint pointOnLine, firstpoint = null, secondpoint = null, testpoint = null;
                GeometrieManager.GeoPoint vpoint = new GeometrieManager.GeoPoint();
                double distanceOutValue = 0;
                Int32 anz = 0;
                List<ExportQPPoint> PointsToDelete = new List<ExportQPPoint>();
                // The bound Count - 2 means a horizon with fewer than three points is left
                // unchanged.
                for (int cIndex = 0; cIndex < exportHorizon.PointList.Count - 2; cIndex++)
                {
                    firstpoint = new GeometrieManager.GeoPoint(exportHorizon.PointList[cIndex].Y, exportHorizon.PointList[cIndex].Z);
                    testpoint = new GeometrieManager.GeoPoint(exportHorizon.PointList[cIndex + 1].Y, exportHorizon.PointList[cIndex + 1].Z);
                    secondpoint = new GeometrieManager.GeoPoint(exportHorizon.PointList[cIndex + 2].Y, exportHorizon.PointList[cIndex + 2].Z);

                    GeometrieManager.GeoTool.MeetPointDef meetDef = geoTool.CheckPointOnLineDistance(firstpoint, secondpoint, testpoint, ref vpoint, out distanceOutValue);
                    if (distanceOutValue < maximumDistance)
                    {
                        // Marked points stay in the list until the loop ends, so a point marked
                        // here can still be an outer point for the next triple; the tests all use
                        // the original sequence.
                        PointsToDelete.Add(exportHorizon.PointList[cIndex + 1]);
                        anz++;
                    }
                }

                foreach (ExportQPPoint testpoint_ in PointsToDelete)
                {
                    // Removal happens only after all triples are tested, so that deleting points
                    // does not shift the indices the loop depends on.
                    bool resultTesting = exportHorizon.PointList.Remove(testpoint_);
                }

                // The count equals the number of marked points; it does not reflect whether each
                // Remove call found its point.
                return anz;
            }

        }
    }

}

/*
 * Moves hull points of one horizon onto the matching hull of a second horizon when they lie within
 * a small tolerance. Perform prepares both horizons and pairs each hull of the first with its
 * corresponding hull of the second. PerformHullAdjustment then collects a ChangeEntry for every
 * point that qualifies. The entries are applied only after all hulls have been examined, so the
 * first horizon's points keep their old coordinates while later hulls are matched.
 */
using A;
using valtenia.VectorGeometry;
using GeometrieManager;
using static GeometrieManager.GeoTool;
using bridaVik.DataStructures;
using zalroRia;
using static zalroRia.TriangulationNeighbourTool;
using System.Collections.Generic;

namespace briraVik.bridaVik.FunctionQuantitativeDetermination
{
    public class FunctionToolHorizonHullAdjustment
    {
        /// <summary>
        /// Pending coordinate changes. Perform clears the list first, while a direct call to
        /// PerformHullAdjustment only appends to it and moves nothing.
        /// </summary>
        public List<ChangeEntry> ChangeEntryList = new List<ChangeEntry>();

        #region Constructor
        public FunctionToolHorizonHullAdjustment()
        {
        }
        #endregion
        #region Public Functions
        public void Perform(dgmHorizon dgmONE, dgmHorizon dgmTWO)
        {
            // Kalkulationsumgeung vorbereiten.
            dgmONE.IF_SetCalculationData();
            dgmTWO.IF_SetCalculationData();

            this.ChangeEntryList.Clear();

            // loop Hull
            foreach (HullData hd1 in dgmONE.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
            {
                // Korrespondierende Hull suchen.
                HullData hd2 = ToolHullFunctions.SearchCorrespondingHull(dgmTWO.InternalTriangulation.InternalCalculationData.NeighbourTool, hd1);
                // Hulls without a counterpart in the second horizon are left as they are.
                if (null != hd2)
                {
                    PerformHullAdjustment(hd1, hd2);
                }
            }

            foreach (ChangeEntry ce in this.ChangeEntryList)
            {
                ce.Perform();
            }
        }
        // DenOne horizon auf korrespondierende Dreiecke der TWO anpassen
        public void PerformHullAdjustment(HullData hullONE, HullData hullTWO)
        {
            // notwentige vars
            double fromstartpoint;
            double fromendpoint;
            int segmentnumber;
            int directionstate;
            SideDef side = new SideDef();
            // Reused for every point; its X and Y are copied into each entry as numbers, so later
            // overwrites do not change earlier entries.
            GeoPoint closestPointWork = new GeoPoint();

            // 1 mm Toleranz ??? , 

            double tolerance = 0.001;
            // resolutioaaa
            double NearDistance2 = 0.000;

            // Polyline mit richtung holen
            GeoObjectPolyline plWork = hullTWO.CreatePolylineWithDirectionCalculation();

            // loop Punkte
            foreach (TriangulationPoint p in hullONE.HullPoints)
            {
                // closestpoint on plWork holen
                if (plWork.GetClosestSegment(p, ref closestPointWork, out fromstartpoint, out fromendpoint, out side, out segmentnumber, out directionstate, false))
                {
                    // A point changes only when fromstartpoint lies strictly between NearDistance2
                    // (0) and tolerance (0.001): a value of 0.0004 yields an entry, while 0 or
                    // 0.002 do not.
                    if (fromstartpoint > NearDistance2)
                    {
                        if (fromstartpoint < tolerance)
                        {
                            ChangeEntry ce = new ChangeEntry();
                            ce.ChangeVertex = p;
                            ce.NewX = closestPointWork.X;
                            ce.NewY = closestPointWork.Y;
                            this.ChangeEntryList.Add(ce);
                        }
                    }
                }
            }
        }
        #endregion

        public class ChangeEntry
        {
            public TriangulationPoint ChangeVertex;
            public double NewX;
            public double NewY;

            public ChangeEntry()
            {

            }

            /// <summary>
            /// Writes only the stored X and Y into the vertex; its other coordinates are not
            /// touched.
            /// </summary>
            public void Perform()
            {
                ChangeVertex.SetCoordX(this.NewX);
                ChangeVertex.SetCoordY(this.NewY);
            }
        }



    }
}

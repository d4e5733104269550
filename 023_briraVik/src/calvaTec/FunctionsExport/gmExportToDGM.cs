/*
 * Exports the active geometric objects to the DGM tool as triangulated horizons. Perform skips
 * volume constructions and sends each remaining object through StartNextObject, AddObjectData and
 * FinishCurrentObject. CurrentHorizon is the state these steps share: it is created lazily and
 * receives each object's triangles. In per-object mode it is added and reset after every object;
 * in the all-on-one mode it keeps collecting, and Perform adds it once at the end. Each object's
 * data comes from a temporary segment that is built from edges, triangulated, clipped to a
 * boundary polyline and then merged.
 */
using System.Linq;
using GeometrieManager;
using torvaRel;
using solsaBex;
using calvaTec.DataStructures;
using zalroRia;
using fenreNo;
using static calvaTec.DataStructures.gmObjectLine;
namespace calvaTec.FunctionsExport
{
    public class gmExportToDGM
    {
        /// <summary>
        /// With obersteSchicht, the first volume object's group 0 is used; any other value,
        /// undefined included, falls to the last volume object's group 1.
        /// </summary>
        public enum EnumUebergabeNachDGMSchichtenWahl
        {
            undefined,
            obersteSchicht,
            untersteSchicht
        }

        /// <summary>
        /// With undefined, no branch adds a horizon, so FinishCurrentObject returns false and the
        /// final block is skipped; the count stays 0 and the error message appears.
        /// </summary>
        public enum EnumUebergabeNachDGMHorizontEinstellung
        {
            undefined,
            jedesObjekteInEinHorizont,
            alleObjekteAufEinemHorizont
        }
        public EnumUebergabeNachDGMSchichtenWahl UebergabeNachDGMSchichtenWahl = EnumUebergabeNachDGMSchichtenWahl.undefined;
        public EnumUebergabeNachDGMHorizontEinstellung UebergabeNachDGMHorizontEinstellung = EnumUebergabeNachDGMHorizontEinstellung.undefined;

        /// <summary>
        /// Shared across objects: null means the next StartNextObject creates a new horizon.
        /// </summary>
        public isl_interface_dgmHorizon CurrentHorizon = null;

        public gmExportToDGM()
        {
        }
        public void Perform()
        {
            // In per-object mode, three exported objects give 3. In the all-on-one mode every
            // PerformSingleObject returns false, so the count is 1 whenever the merged horizon
            // exists.
            int howmanyHorizons = 0;
            var passedList = calvaTec.gmModuleInterface._Instance.GetActiveObjectList();

            // The filtered sequence is materialized with ToList before the loop runs.
            foreach (gmObjectBase gmobj in passedList.Where(x => !x.IsVolumeConstruction()).ToList())
            {
                if(PerformSingleObject(gmobj))
                {
                    howmanyHorizons++;
                }
            }
            // CurrentHorizon is non-null once any object has passed StartNextObject, whether or
            // not that object added data.
            if(this.UebergabeNachDGMHorizontEinstellung == EnumUebergabeNachDGMHorizontEinstellung.alleObjekteAufEinemHorizont && CurrentHorizon != null)
            {
                CurrentHorizon.IF_SetPropertyName("Gesamthorizont");
                // Replaces the "0" code set at creation with the DGM module's next code.
                CurrentHorizon.IF_SetPropertyKennziffer(bridaVik.dgmModuleInterface._Instance.GetNextKZ().ToString());
                solsaBex.InterfaceModuleDGM._Instance.IF_AddHorizonNode(CurrentHorizon);
                howmanyHorizons++;
            }
            if (howmanyHorizons == 0)
            {
                fenreNo.Message.ShowMessageBox("Übergabe zum DGM-Werkzeug nicht möglich.", "gm Export zu DGM", IconTypes.Error);
            }
            else if(howmanyHorizons == 1)
            {
                fenreNo.Message.ShowMessageBox("Ein geometrisches Objekt wurde zum DGM-Werkzeug exportiert.", "gm Export zu DGM", IconTypes.Success);
            }
            else
            {
                fenreNo.Message.ShowMessageBox(howmanyHorizons.ToString() + " geometrische Objekte wurden zum DGM-Werkzeug exportiert.", "gm Export zu DGM", IconTypes.Success);
            }
        }
        /// <summary>
        /// Returns true only when data was added and FinishCurrentObject handed the horizon over,
        /// which happens only in per-object mode.
        /// </summary>
        public bool PerformSingleObject(gmObjectBase gmobj)
        {
            StartNextObject();
            if(AddObjectData(gmobj))
            {
                if(FinishCurrentObject(gmobj))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reuses an existing horizon, so in the all-on-one mode one horizon persists across all
        /// objects.
        /// </summary>
        public void StartNextObject()
        {
            if(CurrentHorizon == null)
            {
                CurrentHorizon = solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon();
                CurrentHorizon.IF_SetPropertyKennziffer("0");
            }
        }

        /// <summary>
        /// Volume data takes precedence; the extrusion-curve triangulation is tried only when the
        /// volume path adds nothing.
        /// </summary>
        public bool AddObjectData(gmObjectBase gmobj)
        {
            if (!AddObjectVolume(gmobj))
            {
                if(!AddObjectTriangulation(gmobj))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Builds a temporary segment from every neighbour edge of the chosen triangle group plus
        /// its first hull. It triangulates the segment, removes triangles outside the hull polyline
        /// and merges the result into CurrentHorizon. It returns false when the object has no
        /// volume objects or no hull is found.
        /// </summary>
        private bool AddObjectVolume(gmObjectBase gmobj)
        {
            bool ret = false;
            if (gmobj.HasVolumeObjects())
            {
                var container = gmobj.GetVolumeContainer();
                TriangleGroup triGroup = null;
                if (this.UebergabeNachDGMSchichtenWahl == EnumUebergabeNachDGMSchichtenWahl.obersteSchicht)
                {
                    triGroup = container.volumeObjectList.First().InternalVolume._Container.Groups.Groups[0];
                }
                else
                {
                    triGroup = container.volumeObjectList.Last().InternalVolume._Container.Groups.Groups[1];
                }

                GeoExtents geomExtents = new GeoExtents();
                triGroup.CalculateValidTrianglesGeomExtents(geomExtents);
                // Extents are widened by an offset of 1 before they size the segment's search
                // data.
                geomExtents.ExtendByOffset(1);
                TriangulationNeighbourTool tntool = new TriangulationNeighbourTool();
                tntool.SetData(triGroup, false);


                var newSegment = solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon();
                newSegment.IF_CreateSearchData(geomExtents);
                foreach (TriangulationNeighbourTool.NeighbourEdge ce in tntool.ListOfNeighbourEdges)
                {
                    newSegment.IF_AddEdgeWithPointControl(ce.StartPoint, ce.EndPoint);
                }
                // Only hulls are computed here; only the first hull serves as the boundary.
                tntool.CalculateHullsOnly();
                if (tntool.OwnHullData.ListOfHulls.Count > 0)
                {
                    TriangulationNeighbourTool.HullData tmphd = tntool.OwnHullData.ListOfHulls[0];
                    GeometrieManager.GeoObjectPolyline tmpBPL = new GeoObjectPolyline();
                    // For hull points P0..P3, i runs 1 to 3: the polyline gets P0 at i == 1, then
                    // P1, P2 and P3, and the edges P0-P1, P1-P2 and P2-P3 are added. With fewer
                    // than two points there are no edges and the polyline is empty.
                    for (int i = 1; i < tmphd.HullPoints.Count; i++)
                    {
                        TriangulationPoint tmp1 = tmphd.HullPoints[i - 1];
                        TriangulationPoint tmp2 = tmphd.HullPoints[i];

                        if (i == 1)
                        {
                            tmpBPL.AddPoint(tmp1.X, tmp1.Y);
                        }
                        GeoPoint gpnt = tmpBPL.AddPoint(tmp2.X, tmp2.Y);

                        newSegment.IF_AddEdgeWithPointControl(tmp1, tmp2);
                    }
                    // Triangulation must run before the outside removal, which works on triangles;
                    // the hull is then recalculated from what remains.
                    bool triangFlag = newSegment.IF_PerformTriangulation(true);
                    newSegment.IF_PerformRemoveOutsidePolyline(tmpBPL);
                    newSegment.IF_PerformCalculateHullData();
                    newSegment.IF_SetPropertyName(gmobj.Name);
                    // The segment's triangles join CurrentHorizon, whose hull is then recalculated
                    // to include them.
                    CurrentHorizon.IF_AddHorizonTrianglesWithoutPoints(newSegment);
                    CurrentHorizon.IF_PerformCalculateHullData();
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Handles only gmObjectArea. The edges are the consecutive points of the 3D extrusion
        /// curve, and the same points bound both the search extents and the clipping polyline;
        /// otherwise it follows the same steps as AddObjectVolume.
        /// </summary>
        private bool AddObjectTriangulation(gmObjectBase gmobj)
        {
            bool ret = false;
            if (gmobj is gmObjectArea gmArea)
            {
                GeoObjectPolyline3D poly = gmobj.CreateExtrusionCurve();
                // Without an extrusion curve the object contributes nothing, and
                // PerformSingleObject returns false.
                if (poly == null)
                {
                    return false;
                }
                GeoExtents geomExtents = new GeoExtents();
                foreach (GeoPoint3D gpnt in poly.PL)
                {
                    var discard = geomExtents.ExtendByPoint(gpnt);
                }
                geomExtents.ExtendByOffset(1);
                var newSegment = solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon();

                newSegment.IF_CreateSearchData(geomExtents);
                GeoObjectPolyline tmpBPL = new GeoObjectPolyline();
                for (int i = 1; i < poly.PL.Count; i++)
                {
                    GeoPoint3D tmp1 = poly.PL[i - 1];
                    GeoPoint3D tmp2 = poly.PL[i];
                    if (i == 1)
                    {
                        tmpBPL.AddPoint(tmp1.X, tmp1.Y);
                    }
                    GeometrieManager.GeoPoint gpnt = tmpBPL.AddPoint(tmp2.X, tmp2.Y);
                    newSegment.IF_AddEdgeWithPointControl(tmp1, tmp2);
                }
                bool triangFlag = newSegment.IF_PerformTriangulation(true);
                newSegment.IF_PerformRemoveOutsidePolyline(tmpBPL);
                newSegment.IF_PerformCalculateHullData();

                newSegment.IF_SetPropertyName(gmobj.Name);
                CurrentHorizon.IF_AddHorizonTrianglesWithoutPoints(newSegment);
                CurrentHorizon.IF_PerformCalculateHullData();
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Acts only in per-object mode: it names the horizon with GetCPIName, hands it to the DGM
        /// module and clears it so the next object gets a new one. In other modes the horizon is
        /// left in place and false is returned.
        /// </summary>
        public bool FinishCurrentObject(gmObjectBase gmobj)
        {
            if (this.UebergabeNachDGMHorizontEinstellung == EnumUebergabeNachDGMHorizontEinstellung.jedesObjekteInEinHorizont)
            {
                CurrentHorizon.IF_SetPropertyName(gmobj.GetCPIName());
                solsaBex.InterfaceModuleDGM._Instance.IF_AddHorizonNode(CurrentHorizon);
                CurrentHorizon = null;
                return true;
            }
            return false;
        }
    }
}

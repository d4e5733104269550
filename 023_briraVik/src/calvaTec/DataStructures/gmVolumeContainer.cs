/*
 * Holds the volume objects computed for one object and rebuilds them in Calculate from the
 * object's outline, its subtraction curves and its visible positions or layers, using a layer
 * modelling tool. Only the list is serialized. VolumeExtents is filled only by
 * CalculateVolumeExtents, so it must be recalculated after Calculate, ReplaceVolumes or Transform
 * change the volumes. DrawObject, CalculateVolumeExtents and Transform each walk every entry and
 * dereference its InternalVolume. Calculate reuses existing entries by index where it can, so
 * references held to those entries see the refreshed geometry.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using ralvelin;
using caldero;
using galnono;
using zalroRia;
using evmeTro.ModellingFramework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using torvaRel;

namespace calvaTec.DataStructures
{
    /// <summary>
    /// this class holds all defined volumes of a job
    /// </summary>
    public class gmVolumeContainer : SerializationInterface
    {
        /// <summary>
        /// list of volume objects
        /// </summary>
        public List<gmVolumeObject> volumeObjectList = new List<gmVolumeObject>();

        /// <summary>
        /// Bounding extents of all volumes; this is not serialized and is valid only after
        /// CalculateVolumeExtents has run.
        /// </summary>
        public GeoExtents3D VolumeExtents = new GeoExtents3D();

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // Only the volume list is stored; VolumeExtents is not part of the serialized data.
            cb.AddGenericObjectList((IList)volumeObjectList);
        }

        /// <summary>
        /// clear the list of volume objects
        /// </summary>
        public void Clear()
        {
            volumeObjectList.Clear();
        }

        /// <summary>
        /// replaces the data with external data 
        /// </summary>
        /// <param name="newobjects"></param>
        public void ReplaceVolumes(List<gmVolumeObject> newobjects)
        {
            // The passed objects themselves are added, not copies, so both lists share the same
            // gmVolumeObject instances.
            volumeObjectList.Clear();

            volumeObjectList.AddRange(newobjects);
        }

        public gmVolumeObject? GetVolumeByLayerID(Guid layerid)
        {
            // Returns the first volume whose UsedLayerID matches, or null when none does. Passing
            // Guid.Empty matches any volume still holding the default layer ID.
            return this.volumeObjectList.FirstOrDefault((v) => v.UsedLayerID == layerid);
        }

        /// <summary>
        /// draws the object into the display list
        /// </summary>
        /// <param name="GL"></param>
        public void DrawObject(localDisplayList GL, object? connectedObject)
        {
            foreach (gmVolumeObject volobject in volumeObjectList)
            {
                // triangulation only - no contour or points here !
                GL.AddTriangulationOnly3D();

                // The triangulation-only flag and the volume's color are pushed into the display
                // list before each volume's geometry is drawn.
                GL.AddColorDef3D(volobject.InternalVolume._Color);

                bool result = volobject.InternalVolume._Container.drawObject(GL, connectedObject);
            }
        }

        public bool HasVolumeObjects()
        {
            if (volumeObjectList.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// calculates the extents of all contained objects
        /// </summary>
        public void CalculateVolumeExtents()
        {
            // Resets the extents first so that each volume's CalculateGeomExtents accumulates into
            // a fresh box. With an empty list, the extents stay in their initialized state.
            VolumeExtents.Init();

            foreach (gmVolumeObject volobject in volumeObjectList)
            {
                volobject.InternalVolume._Container.CalculateGeomExtents(VolumeExtents);
            }
        }

        /// <summary>
        /// transforms the volume object
        /// </summary>
        /// <param name="transform"></param>
        public void Transform(transformationDefinitionBase transform)
        {
            foreach (gmVolumeObject volobject in volumeObjectList)
            {
                volobject.InternalVolume._Container.Transform(transform);
            }
        }

        public void Calculate(gmObjectBase gmobj)
        {
            // Exceptions raised anywhere in the calculation are caught and not rethrown, and the
            // list keeps whatever state it had reached.
            try
            {
                // With volume creation switched off in the module options, existing volumes are
                // dropped and nothing is calculated.
                if (gmModuleInterface._Instance._InternalOptions.VolumeObjectCreation == gmModuleOptions._VolumeObjectCreationDef.No)
                {
                    volumeObjectList.Clear();
                    return;
                }

                List<CommonDataPosition> vposlist = gmModuleInterface._Instance.GetWorkObject(gmobj)?.GetPositionListVisible() ??
                                                   new List<CommonDataPosition>();
                // With no visible positions, calculation is put off. The only exception is
                // HorizonCut mode with at least one layer, which goes on without positions.
                if (vposlist.Count < 1 &&
                   (gmobj.AreaCalculationMode != gmObjectBase.AreaCalculationModeDef.HorizonCut || gmobj.LayerMacroObject.LayerList.Count == 0))
                {
                    // ok - we can calc later!
                    return;
                }
                else if (vposlist.Count > 1)
                {
                    // More than one visible position on an object that is a volume construction
                    // ends here and leaves the current volumes unchanged.
                    if (gmobj.IsVolumeConstruction())
                    {
                        // mmehrer Positionen, aber bereits mit Baukörpern -> da gehen wir rein, da ja die Berechnung so möglich wird (ansonsten auch)
                        return;
                    }
                }


                // und send the data
                ModellingToolLayerDefinition modeltool = new ModellingToolLayerDefinition();

                // set the initial values 2D for cuts and 3D for subtraction
                VolumeLayerTool.CalculationMode = VolumeLayerTool.CalculationModeDef.Extrusion;

                // first test special mode
                bool nohorizoncut = true;
                // Only a gmObjectArea in HorizonCut mode takes the hull path; every other object
                // falls through to the outline extrusion below.
                if (gmobj is gmObjectArea)
                {
                    gmObjectArea gmArea = (gmObjectArea)gmobj;
                    if (gmArea.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.HorizonCut)
                    {
                        // get all boundaries
                        TriangulationNeighbourTool neighbourtool = new TriangulationNeighbourTool();
                        neighbourtool.SetData(gmArea.CalculationTriangulation);
                        neighbourtool.CalculateHulls();

                        // copy into base container - if available
                        if (neighbourtool.OwnHullData.ListOfHulls.Count > 0)
                        {
                            List<GeoObjectPolyline3D> hulllist = new List<GeoObjectPolyline3D>();

                            for (int n = 0; n < neighbourtool.OwnHullData.ListOfHulls.Count; n++)
                            {
                                GeoObjectPolyline3D objtoadd = neighbourtool.OwnHullData.ListOfHulls[n].CreatePolyline3D();
                                hulllist.Add(objtoadd);
                            }

                            modeltool.SetDataByLineList(hulllist);
                        }

                        modeltool.SetCutEdgeData(gmArea.CalculationTriangulation);

                        nohorizoncut = false;
                    }
                }
                // The object's own extrusion curve goes first in linelist. It is followed by the
                // curve of each linked subtraction object that resolves and yields one; links
                // without an object or a curve are skipped.
                if (nohorizoncut)
                {
                    List<GeoObjectPolyline3D> linelist = new List<GeoObjectPolyline3D>();

                    // get the outline 
                    GeoObjectPolyline3D outlinecurve = gmobj.CreateExtrusionCurve();
                    if (outlinecurve == null)
                    {
                        // Without an outline there is nothing to extrude, so the existing volumes
                        // are kept as they are.
                        return;
                    }
                    linelist.Add(outlinecurve);

                    // add all subtraction objects if available
                    foreach (gmObjectLink subtractobjlink in gmobj.SubtractObjectLinkList)
                    {
                        gmObjectBase subtractobj = subtractobjlink.GetObject();
                        if (subtractobj != null)
                        {
                            GeoObjectPolyline3D subobjcurve = subtractobj.CreateExtrusionCurve();
                            if (subobjcurve != null)
                            {
                                linelist.Add(subobjcurve);
                            }
                        }
                    }

                    modeltool.SetDataByLineList(linelist);
                }



                // Visible positions take priority. Layers are fed in only when no visible position
                // exists, which after the early return above means HorizonCut mode with at least
                // one layer.
                if (vposlist.Count > 0)
                {
                    // copy positions into this container
                    List<isl_interface_commonData_Position> tmplist = new List<isl_interface_commonData_Position>();

                    foreach (CommonDataPosition pos in vposlist)
                    {
                        tmplist.Add(pos);
                    }

                    modeltool.SetDataByPositionList(tmplist, false);
                }
                else if (gmobj.LayerMacroObject.LayerList.Count > 0)
                {
                    foreach (gmLayerConnectionLocal.LayerDefinition layer in gmobj.LayerMacroObject.LayerList)
                    {
                        modeltool.SetDataByLayer(layer.InternalLayerDef);
                    }
                }

                // try to calculate the volumeobejcts
                if (modeltool.Perform())
                {
                    List<gmVolumeObject> transformedresultlist = new List<gmVolumeObject>();

                    foreach ((VolumeObject3D VolObject, GeoObjectPolyline3D OutlineCurveUsed, GeoObjectPolyline3D SubtractCurvesUsed) result in modeltool.ResultVolumeList)
                    {
                        // Results without a volume are skipped, so an index in
                        // transformedresultlist need not match the same index in ResultVolumeList.
                        if (result.VolObject != null)
                        {
                            gmVolumeObject newresult = new gmVolumeObject(result.VolObject);
                            transformedresultlist.Add(newresult);
                        }
                    }

                    if (transformedresultlist.Any())
                    {
                        // replace -> if not compatible
                        if (!volumeObjectList.Any())
                        {
                            volumeObjectList.AddRange(transformedresultlist);
                        }
                        else
                        {
                            // Old entries are trimmed to the new count, updated in place, then
                            // extended. With 5 old and 3 new results, entries 3 and 4 are removed
                            // and entries 0 to 2 are updated. With 2 old and 3 new, both old
                            // entries are updated and the third new object is appended.
                            if (volumeObjectList.Count > transformedresultlist.Count)
                            {
                                volumeObjectList.RemoveRange(transformedresultlist.Count, volumeObjectList.Count - transformedresultlist.Count);
                            }

                            for (int n = 0; n < volumeObjectList.Count; n++)
                            {
                                gmVolumeObject oldresult = volumeObjectList[n];
                                gmVolumeObject newresult = transformedresultlist[n];

                                // The old wrapper and its VolumeObject3D stay in the list and
                                // receive only the new container and color, so UsedLayerID
                                // survives the recalculation.
                                oldresult.InternalVolume._Container = newresult.InternalVolume._Container;
                                oldresult.InternalVolume._Color = newresult.InternalVolume._Color;
                            }

                            if (volumeObjectList.Count < transformedresultlist.Count)
                            {
                                // add missing
                                volumeObjectList.AddRange(transformedresultlist.GetRange(volumeObjectList.Count, transformedresultlist.Count - volumeObjectList.Count));
                            }
                        }
                    }
                    else
                    {
                        // Perform succeeded but produced no volume, so all old volumes are
                        // dropped.
                        volumeObjectList.Clear();
                    }
                }
            }
            catch
            {
                // fails - again!
            }
        }
    }
}

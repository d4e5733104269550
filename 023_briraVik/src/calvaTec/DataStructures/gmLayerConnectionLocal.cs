/*
 * Links an object to a list of layer definitions and rebuilds the object's volumes from them.
 * PerformCalculation gives each LayerDefinition its own LocalVolumeLayerTool. Each tool receives
 * that definition's layers, a closed copy of CalculationLine and the outlines of the object's
 * subtract links. Each result becomes a gmVolumeObject with its positions, color and layer ID, and
 * the results are then merged into the object's volume container by layer ID. The nested Local
 * classes override factory and serialization methods so that the created volumes carry a
 * serialized position list, and LayerDefinition stores only a GUID and resolves the definition on
 * demand.
 */
using DevExpress.Utils;
using GeometrieManager;
using zendaZa;
using torvaRel;
using solsaBex;
using solvino;
using gardeZo;
using telsaLor;
using caldero;
using fennoNor;
using solbeNia;
using zalroRia;
using fenreNo;
using SharpDX.Direct3D11;
using System;
using System.Collections.Generic;
using System.Diagnostics.PerformanceData;
using System.Diagnostics.SymbolStore;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using static DevExpress.Utils.Drawing.BackgroundPainter;
using static calvaTec.DataStructures.gmLayerConnectionLocal;
using static zalroRia.TriangulationContainer;
using static zalroRia.VolumeLayerTool;
using static zalroRia.VolumeLayerTool.VolumeLayerToolData;
using static zalroRia.VolumeLayerTool.VolumeLayerToolData.LayerSource;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static calvaTec.DataStructures.gmObjectBase;

namespace calvaTec.DataStructures
{
    /// <summary>
    /// Verbindet die Referenzierung einer Schichte im Objekt zu einem Schichtdefiniton (3D)
    /// </summary>
    public class gmLayerConnectionLocal : caldero.SerializationInterface
    {

      
        /// <summary>
        /// Überschreibt die Serialisieruingsmethode um einen direkten Zugriff auf eine Schichtdefinitoon zu erhalten.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Only format version 1 exists here, and only LayerList is written; CalculationLine is
            // not part of this serialization.
            cb.HandleVersion(1);

            cb.AddGenericObjectList(LayerList);
        }

        /// <summary>
        /// Base outline for every extrusion; it must be set before PerformCalculation, which works
        /// on a copy of it for each layer definition.
        /// </summary>
        public CommonDataNamedLine CalculationLine;

        public List<LayerDefinition> LayerList = new List<LayerDefinition>();

        /// <summary>
        /// Replaces rather than appends: the list is cleared first, so an empty addlist leaves
        /// LayerList empty. addlist itself must not be null, because Count is read without a check.
        /// </summary>
        public void AddLayerDefinitionList(List<LayerDefinition> addlist)
        {
            LayerList.Clear();
            if (addlist.Count > 0) LayerList.AddRange(addlist);

        }

        /// <summary>
        /// Returns true only if the volume container holds at least one volume afterwards. With no
        /// layer definitions, or in HorizonCut mode, it returns false at once and leaves the
        /// existing volumes untouched.
        /// </summary>
        public bool PerformCalculation(gmObjectBase gmobj)
        {
            if (LayerList.Count < 1) return false;
            if (gmobj.AreaCalculationMode == AreaCalculationModeDef.HorizonCut)
            { ///für die Option muss man es schon von Hand machen
                return false;
            }

            // The mode is switched before any volume is built, and it stays switched even if no
            // volume results and the container is cleared below.
            gmobj.AreaCalculationMode = AreaCalculationModeDef.Triangulation;// Blockiert die Bearbeitung durch die Topologiefunktion

            List<gmVolumeObject> allCreatedVolumes = new List<gmVolumeObject>();
            foreach (var cp in LayerList)
            {
                // A fresh tool per definition keeps the layers and holes of one definition out of
                // the next. CalculationMode is static on VolumeLayerTool, so setting it applies to
                // every tool instance.
                var tool = new LocalVolumeLayerTool();
                VolumeLayerTool.CalculationMode = VolumeLayerTool.CalculationModeDef.Extrusion;
                // A definition whose InternalLayerDef cannot be resolved adds no layers but still
                // gets the outline and holes; whether CreateVolume succeeds then is left to the
                // tool.
                foreach (var schicht in cp.InternalLayerDef?.IF_GetSchichten() ?? new List<garvotor_interface_oberbauten3D_schicht>())
                { 
                    var newLayer=tool.AddLayer(schicht);
                }

                // Arc conversion and closing are done on the copy, so the tool always receives a
                // closed vertex list.
                var cL=CalculationLine.CreateCopy();
                cL.CreateLineNewWithArcSegments();
                cL.Close();
                tool.StartNewLine();
                foreach (var point in cL.VertexList)
                {
                    tool.AddLineVertex(point);
                }

                // Each subtract link that resolves to an object with an extrusion curve adds one
                // hole line; links or curves that come back null are skipped without notice.
                foreach (var objectLink in gmobj.SubtractObjectLinkList)
                {
                    var abziehen = objectLink.GetObject();
                    if (abziehen != null)
                    {
                        var extrusion = abziehen.CreateExtrusionCurve();
                        if (extrusion != null)
                        {
                            tool.StartNewHoleLine();

                            foreach (var point in extrusion.PL)
                            {
                                tool.AddHoleLinePoint(point);
                            }
                        }
                    }
                }

                bool succ = tool.CreateVolume(false);
                if (succ)
                {
                    foreach (var wire in tool.ResultVolumeList)
                    {
                        var volume = new gmVolumeObject(wire.Volume);
                        // The cast below relies on the volume coming from LocalVolumeLayerTool,
                        // whose LocalVolumeObject3D installs a LocalTriangulationContainer in its
                        // constructor.
                        if (wire.UsedCalculationData.IF_GetPositionlistVolumen().IF_GetPositionCount() > 0)
                        {
                            var local = (LocalTriangulationContainer)volume.InternalVolume._Container;
                            var list = wire.UsedCalculationData.IF_GetPositionlistVolumen().IF_GetPositionList();
                            for (int ii = 0; ii < list.Count; ii++)
                            {
                                var xx = list[ii].IF_GetPositionsStufe();
                                // A position without step data shows an error dialog and is
                                // skipped; the loop goes on, so the volume is still created with
                                // the remaining positions.
                                if (xx == null)
                                {
                                 garvotorMessageBox.ShowMessage("Die Stufen für Layerconnection::"+Environment.NewLine+"Lage kann die Benanntenexterschicht nicht bestätigen !"+Environment.NewLine+" Lage Pos="+ list[ii].IF_GetPosNr() , " !!! Programmfehler !!!", new DialogResult[] { DialogResult.OK }, IconTypes.Error, null);
                                }
                                else
                                {
                                    var helper = new CommonDataPositionEmbedded();
                                    helper.SetDataByPosition(xx);
                                    local.PositionList.InternalPositionList.Add(helper);
                                }
                            }
                        }
                        volume.InternalVolume._Color = wire.UsedCalculationData.IF_GetFarbe();
                        volume.UsedLayerID = wire.UsedCalculationData.IF_GetLayerID();


                        allCreatedVolumes.Add(volume); // Darf erst hier stehen
                    }
                }
            }

            // An empty container means a first calculation and takes all results; otherwise
            // results are matched to existing volumes by UsedLayerID.
            if (allCreatedVolumes.Any())
            {
                if (!gmobj.GetVolumeContainer().volumeObjectList.Any())
                {
                    gmobj.GetVolumeContainer().volumeObjectList.AddRange(allCreatedVolumes);
                }
                else// erneute Berechnung
                {
                    // Example: the container holds layers A and B and the new results are A and C.
                    // toAdd becomes the old A object with its container, layer definition,
                    // component type and material taken from the new A, plus the new C. B is not
                    // passed to ReplaceVolumes. _Color is not copied, so a reused volume keeps its
                    // earlier color.
                    var toAdd = new List<gmVolumeObject>();
                    foreach (var newScheibe in allCreatedVolumes)
                    {
                        var layerID = newScheibe.UsedLayerID;

                        var oldScheibe = gmobj.GetVolumeContainer().GetVolumeByLayerID(layerID);
                        if (oldScheibe == null)
                        {
                            toAdd.Add(newScheibe);
                        }
                        else
                        {
                            oldScheibe.InternalVolume._Container = newScheibe.InternalVolume._Container;
                            oldScheibe.InternalVolume.OriginalLayerDefinition = newScheibe.InternalVolume.OriginalLayerDefinition;
                            oldScheibe.InternalVolume.ComponentType = newScheibe.InternalVolume.ComponentType;
                            oldScheibe.InternalVolume._Material = newScheibe.InternalVolume._Material;
                            toAdd.Add(oldScheibe);
                        }
                    }
                    gmobj.GetVolumeContainer().ReplaceVolumes(toAdd);
                }
            }
            else
            {
                // Without any result the container is emptied, so the method returns false and no
                // stale volumes remain.
                gmobj.GetVolumeContainer().volumeObjectList.Clear();
            }
            return gmobj.GetVolumeContainer().volumeObjectList.Any();
        }

        /// <summary>
        /// Triangulation container that adds a position list, filled by PerformCalculation. Its
        /// list factory makes sure triangle groups created through it are LocalTriangleGroup.
        /// </summary>
        public class LocalTriangulationContainer : TriangulationContainer, SerializationInterface
        {

            public CommonDataPositionEmbeddedList PositionList = new CommonDataPositionEmbeddedList();



            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                // PositionList is written before the base data, so reading must see the same
                // order; changing it breaks existing files of version 1.
                cb.AddObject(PositionList);
                base.DefineSerializationData(cb);
            }


            public override TriangleGroupList CreateNewTriangleGroupList()
            {
                return new LocalTriangleGroupList();
            }
        }

        public class LocalTriangleGroupList : TriangleGroupList, SerializationInterface
        {
            public LocalTriangleGroupList()
            {

            }
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }

            /// <summary>
            /// Factory override used by the base list to create its groups as the local type.
            /// </summary>
            public override TriangleGroup CreateNewTriangleGroup()
            {
                return new LocalTriangleGroup();
            }
        }

        public class LocalTriangleGroup : TriangleGroup, SerializationInterface
        {
            /// <summary>
            /// Per-group position list, serialized ahead of the base group data in the same way as
            /// the container's list.
            /// </summary>
            public CommonDataPositionEmbeddedList PositionList = new CommonDataPositionEmbeddedList();
            public LocalTriangleGroup() { }
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                cb.AddObject(PositionList);

                base.DefineSerializationData(cb);

            }
        };

        public class LocalVolumeObject3D : VolumeObject3D, SerializationInterface
        {

            public LocalVolumeObject3D()
            {
                // Replacing the container here is what makes the LocalTriangulationContainer cast
                // in PerformCalculation valid.
                _Container = new LocalTriangulationContainer();
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }

        public class LocalVolumeLayerTool : VolumeLayerTool
        {
            public LocalVolumeLayerTool()
            {
            }

            /// <summary>
            /// Called by the base tool to create each result volume, so every volume it returns is
            /// a LocalVolumeObject3D.
            /// </summary>
            public override VolumeObject3D CreateNewVolumeInstance()
            {
                return new LocalVolumeObject3D();
            }
        }

        /// <summary>
        /// Haltet die verfügbare Instanz eines Schichtenlayers als Referenz zwischen
        /// </summary>
        public class LayerDefinition : InterfaceReferenceGUID, SerializationInterface, isl_interface_property
        {
            public gmObjectBase ParentObject;
            /// <summary>
            /// Set only when version 1 data is read without a GUID, marking that the link was
            /// rebuilt from the embedded definition.
            /// </summary>
            public bool repairAfterLoad;
            /// <summary>
            /// The persisted key of the linked definition; the object in internalLayerDef is only a
            /// cache of its lookup.
            /// </summary>
            private Guid internalLeyerID;
            private garvotor_interface_oberbauten3D_oberbau internalLayerDef;
            public bool PerformCalculation;
            private GUIDReferenceID _internalReferenceID = new GUIDReferenceID { };

            public LayerDefinition() { }

            public LayerDefinition(garvotor_interface_oberbauten3D_oberbau layer)
            {
                InternalLayerDef = layer;
            }

            public GUIDReferenceID GetID()
            {
                return _internalReferenceID;
            }


            /// <summary>
            /// Überschreibt die Serialisieruingsmethode um einen direkten Zugriff auf eine Schichtdefinitoon zu erhalten.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                // The branch follows cb.SerializationVersion, so data of older versions is still
                // read. Version 3 holds the reference ID and the GUID, and version 2 only the
                // GUID. Version 1 held the whole definition object; on reading, its ID becomes the
                // GUID if none is set, and the cache is cleared so the definition is later fetched
                // through the module by GUID.
                cb.HandleVersion(3);

                if (cb.SerializationVersion == 3)
                {
                    cb.AddObject(_internalReferenceID);
                    internalLeyerID = cb.AddGUID(internalLeyerID);
                }
                if (cb.SerializationVersion == 2)
                {
                    internalLeyerID = cb.AddGUID(internalLeyerID);
                }
                else if (cb.SerializationVersion == 1)
                {
                    internalLayerDef = (garvotor_interface_oberbauten3D_oberbau)cb.AddObjectNullable(internalLayerDef);
                    if (cb.IsReadMode() && internalLayerDef != null)
                    {
                        if (internalLeyerID == Guid.Empty)
                        {
                            internalLeyerID = internalLayerDef.ID;
                            ResetLink();
                            repairAfterLoad = true;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns null when the definition cannot be resolved, rather than passing the request
            /// on.
            /// </summary>
            public garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
            {
                if (InternalLayerDef == null) return null;
                return InternalLayerDef.IF_GetPropertyData(info);
            }

            public garvotor_interface_oberbauten3D_oberbau InternalLayerDef
            {
                get
                {
                    // Resolved lazily through the module by GUID; if the lookup yields null, the
                    // next access tries again.
                    if (internalLayerDef == null)
                    {
                        internalLayerDef = InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOberbauByGuid(internalLeyerID); 
                    }
                    return internalLayerDef;
                }
                set
                {
                    // Only the GUID is kept: the given object is dropped by ResetLink, and the
                    // next get resolves the definition again by its ID. Setting null clears the
                    // GUID.
                    if (value != null) internalLeyerID = value.ID;
                    else internalLeyerID = Guid.Empty;

                    ResetLink();
                }
            }

            /// <summary>
            /// Clears the cached definition so the next access to InternalLayerDef looks it up
            /// again by GUID.
            /// </summary>
            public void ResetLink()
            {
                internalLayerDef = null;
            }

        }

    }
}

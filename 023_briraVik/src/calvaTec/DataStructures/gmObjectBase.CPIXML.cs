/*
 * Supports a drawable object's role in global property changes, in CPIXML volume export and in
 * link and state queries. A nested transfer class writes only the flagged values onto a target
 * object, with some values limited to line or area subclasses. The export method builds one 3D
 * storage item per volume object in the object's volume container and files it under a layer
 * group. Each item gets its properties from the DA11 position data, from the layer macro, or gets
 * none and logs a message. The three query methods hand off to the internal line and return
 * nothing when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torvaRel;
using prirozo;
using callator;
using solsaBex;
using talbeNia;
using static talbeNia.filterFramework;
using galvoTo;
using solvino;
using lorlaZa;
using norviRo;
using dalbetia;
using telsaLor;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.selbeLor;
using galnono;
using zalroRia;
using static jaldavex.UndoBaseSolution;

namespace calvaTec.DataStructures;

public partial class gmObjectBase : BaseClassReferenceGUID,
                                    SerializationInterface,
                                    garvotor_interface_drawable,
                                    garvotor_interface_bufferedDrawable,
                                    isl_interface_property,
                                    garvotor_interface_grip,
                                    dalbetia_interface,
                                    garvotor_interface_remove,
                                    garvotor_interface_commonnode_external,
                                    garvotor_interface_named_curve,
                                    garvotor_interface_getSegmentCurve,
                                    garvotor_interface_triangulation,
                                    garvotor_rk_connection,
                                    garvotor_interface_transformable,
                                    garvotor_interface_CalculationLink,
                                    garvotor_interface_commonnode_event,
                                    IFGeometricCurveComplexAccess,
                                    IFGeometricCurve,
                                    IFGeometricBase,
                                    IFInteractiveFunction,
                                    IUserDefinedFormula,
                                    isl_interface_cpixml_export,
                                    garvotor_interface_gmObjectBase,
                                    garvotor_interface_node_displayname,
                                    garvotor_interface_bufferedDrawable_specialSelectionMode,
                                    garvotor_interface_objectInformation,
                                    isl_interface_objectSelection,
                                    garvotor_interface_interactiveSelection,
                                    garvotor_interface_node_iconname,
                                    garvotor_interface_DA11_childCoupleObject,
                                    IPlanFrameAssignedObject,
                                    isl_interface_UndoObject,
                                    IBillingCriteriaContainer,
                                    IGeoInsideSelection,
                                    IGlobalChangeable,
                                    IFilterSpatialInsidePolygon,
                                    IFilterBase,
                                    IGeoExtentable,
                                    ILinkedObjects,
                                    IRecalculateData,
                                    IUndoConnection,
                                    IInteractiveObjectStateAccess,
                                    INodeVisibility
{
    public partial class ChangedObjectDataBaseTransfer : IGlobelDataTransferable
    {
        /// <summary>
        /// Any target that is not a gmObjectBase is ignored. Each value is copied only when its
        /// isSet flag is true, so values left unset keep the target's current setting.
        /// </summary>
        public virtual void SetChangedObjectDataTo(IGlobalChangeable changeableObject)
        {
            var gmObject = changeableObject as gmObjectBase;
            if (gmObject == null) return;
            if (isSetColorSource)
            {
                gmObject.colorSource = _colorSource;
            }

            if (isSetUserColor)
            {
                gmObject.userColor = _userColor;
            }

            // Segment labeling applies only to line objects; for other types the flag has no
            // effect.
            if (gmObject is gmObjectLine)
            {
                if (isSetSegmentLabeling)
                {
                    gmObject.segmentLabeling = _segmentLabeling;
                }
            }

            if (gmObject is gmObjectArea)
            {
                if (isSetArchRise)
                {
                    // The stored flag turns into a bool: only DisplayPosflagDef.Yes turns the
                    // display on, and any other value turns it off.
                    gmObject.displayArchRise = _archRise == DisplayPosflagDef.Yes;
                }

                if (isSetArchRisePrefix)
                {
                    gmObject.archRisePrefix = _archRisePrefix;
                }
            }
        }
    }

    // Lazy iterator that produces nothing when there is no volume container or it holds no volume
    // objects. Otherwise it yields one item for each entry in volumeObjectList, in list order.
    protected virtual IEnumerable<zalroRia.VolumeObject3DStorageItem> getExportVolumeObject3DStorageItem(zalroRia.IVolumeObjectItemGroup parent, zalroRia.VolumeObjectDirectoryStorage directoryStorage, solsaBex.ICPIXMLExportOptions options)
    {
        gmObjectBase garvotorLineObject = this;
        var container = garvotorLineObject.GetVolumeContainer();
        if (container != null && container.HasVolumeObjects())
        {

            // A null or whitespace AdditionalGroupName falls back to the fixed group name
            // "Bauvolumen".
            string layerName = string.IsNullOrWhiteSpace(garvotorLineObject.AdditionalGroupName) ? "Bauvolumen" : garvotorLineObject.AdditionalGroupName;
            var group = parent.GetOrAddDescendant(layerName.Yield(), directoryStorage);
            // The object's own node goes under the layer group, and all items from this call share
            // that node.
            group = directoryStorage.GetNewNode(group, garvotorLineObject.GetCPIName());

            // The group is enabled only while the object's node is visible.
            group.Enabled = garvotorLineObject.OwnObjectNode.IsVisible;

            gmWorkObject workObject = gmModuleInterface._Instance.GetWorkObject(garvotorLineObject);
            var posList = workObject.GetPositionListComplete();
            // These export steps run once, before the loop, and in this order. GetLayerMengenList
            // then reads the list they produce, along with the layer collection the fallback
            // branch indexes.
            exportD11._Instance.iniExportLocal(true);
            exportD11._Instance._OnlyResults = true;
            var list = gmExportDA11.saveSingleWorkObject(workObject, "");
            exportD11._Instance.createGM_DA11Lines();
            var layerMengenList = garvotorLineObject.GetLayerMengenList(list, true, out var objectLayerCollection);
            for (var volumeObjectIndex = 0; volumeObjectIndex < container.volumeObjectList.Count; volumeObjectIndex++)
            {
                var volumeObject = container.volumeObjectList[volumeObjectIndex];
                // Each item starts invisible and bound to the shared group. Its name and
                // properties are filled in only if one of the branches below succeeds.
                var item = new VolumeObject3DStorageItem(volumeObject.InternalVolume, isVisible: false){Group = group};
                List<prirozo.CpixmlExportTool.PropertyBaseCpixml> savedProperties = new List<prirozo.CpixmlExportTool.PropertyBaseCpixml>();
                // A new export tool is built for each volume object, so the PropertySet copied
                // below holds only this volume's attributes.
                var export = new CpixmlExportTool((solvino.solsaBex.IOzMask)sytaTec.Leistungsverzeichnis.Instance.OZMask)
                    .NewRoot("RootSystem")
                    .NewVolume(garvotorLineObject.GetCPIName());
                if (posList.Count > 0)
                {

                    // Position entries are matched to volume objects by index, so this relies on
                    // posList having an entry at every volume index.
                    var pos = posList[volumeObjectIndex];
                    // A position missing from the dictionary leaves the item without a name or
                    // properties, but it is still yielded.
                    if (gmExportDA11.PositionDictionary.TryGetValue(pos, out var position))
                    {
                        garvotorLineObject.GetD11Parameters(posList, volumeObjectIndex, volumeObject, out var closeProfile, out var profileWidth);
                        var formelText = "";
                        if (garvotorLineObject is gmObjectPointsymbol)
                        {
                            // A profile width of zero becomes 1. For example, width 0 with
                            // UserFactor "2" gives the formula 1/(2,X)(X=FIRST_SYMBOLXSIZE)
                            // followed by the quoted ".1m" suffix.
                            double width = profileWidth == 0 ? 1 : profileWidth;
                            if (posList[volumeObjectIndex].UserFactor != "")
                            {
                                formelText = width + "/(" + posList[volumeObjectIndex].UserFactor + ",X)(X=FIRST_SYMBOLXSIZE)";
                            }
                            else
                            {
                                formelText = garvotorFormat.format(width, 0);
                            }

                            formelText += "\".1m\"";
                        }
                        else
                        {
                            formelText = position.getDA11Formula91(profileWidth, closeProfile, createComment: false);
                        }

                        double quantity = 0;
                        // The quoted ".1m" suffix is removed before evaluation. If evaluation
                        // fails, the quantity stays 0; otherwise it is rounded to three decimals,
                        // so 2.34567 becomes 2.346.
                        if (Parser.TryEvaluate(formelText.Replace("\".1m\"", ""), out var formelQuantity, Parser.Mode.Normal))
                        {
                            quantity = Math.Round(formelQuantity, 3);
                        }

                        garvotorLineObject.SetVolumeAttributesForCPI(export, pos, quantity, options);

                        savedProperties.AddRange(export.PropertySet);

                        item.Name = export.Name;
                    }
                }
                else if (garvotorLineObject.LayerMacroObject != null && garvotorLineObject.LayerMacroObject.LayerList.Count > 0)
                {
                    // This branch runs only when posList is empty, and it indexes
                    // objectLayerCollection by the volume index.
                    var layer = objectLayerCollection[volumeObjectIndex];
                    garvotorLineObject.SetVolumeAttributesForCPI(export, layer, options, layerMengenList);

                    savedProperties.AddRange(export.PropertySet);

                    item.Name = export.Name;
                }
                else
                {
                    // When neither source applies, an info entry naming the object is logged. The
                    // item is still yielded, with no name and no added properties.
                    GARVOTOR_errorList._Instance.addInfo("Die notwendigen Attribute der Objektart " + garvotorLineObject.Name + " konnten für den Export nicht ermittelt werden.");
                }

                var propertiesToExport = savedProperties.Select(p => p.ToGarvotorProperty()).ToList();
                // Removing the matching entries before the union makes the new property instances
                // replace equal ones already in the set instead of being skipped by UnionWith.
                item.Properties.ExceptWith(propertiesToExport);
                item.Properties.UnionWith(propertiesToExport);
                // The "visible" meta property follows the drawing buffer's current visibility,
                // while the item itself was created with isVisible false.
                item.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformation<bool>
                (
                    "visible",
                    garvotorLineObject.InternalDrawingBuffer.GetIsCurrentVisible(),
                    true,
                    true
                ));
                yield return item;
            }
        }
    }

    // Returns an empty sequence here; subclasses can override it to supply cuttable volumes.
    protected virtual IEnumerable<solsaBex.ICuttable> getExportPlainVolumeObject(ICPIXMLExportOptions options)
    {
        yield break;
    }

    // Returns the states of the internal line's common line object, or an empty sequence when
    // there is no internal line.
    public virtual IEnumerable<IInteractiveObjectState> GetInteractiveObjectState()
    {
        var internalLine = GetInternalLine();
        if (internalLine == null) yield break;

        foreach (var state in internalLine.CommonLineObject.GetInteractiveObjectState())
        {
            yield return state;
        }
    }

    // Passes linkedObjectsType to the internal line and yields its results, or nothing when the
    // internal line is null.
    public virtual IEnumerable<object> GetLinkedObjects(LinkedObjectsType linkedObjectsType)
    {
        var internalLine = GetInternalLine();
        if (internalLine == null) yield break;

        foreach (var linkedObject in internalLine.GetLinkedObjects(linkedObjectsType))
        {
            yield return linkedObject;
        }
    }

    // Yields the internal line's object links unchanged, or nothing when there is no internal
    // line.
    public virtual IEnumerable<LinkedObjectWrapper> GetObjectLinks()
    {
        var internalLine = GetInternalLine();
        if (internalLine == null) yield break;

        foreach (var objectLink in internalLine.GetObjectLinks())
        {
            yield return objectLink;
        }
    }
}

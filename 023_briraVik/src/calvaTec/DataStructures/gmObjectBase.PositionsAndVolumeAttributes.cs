/*
 * Builds the attributes and properties that describe this object when it is written out as CPIXML
 * volumes. Axis station range and total length, free comment, second name and plot frame name
 * become extra properties, and a basic attribute record is filled from the object's name, CPI type
 * and calculation link. Each SetVolumeAttributesForCPI overload starts from a new basic record and
 * may add quantity results, either from one position's DA11 result or from every position of the
 * quantity objects mapped to a layer. It then attaches the attributes and extra properties to the
 * volume. GetD11Parameters picks the measure from the concrete subtype, and the remaining virtual
 * members yield or do nothing here unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using torvaRel;
using solsaBex;
using lorlaZa;
using dalbetia;
using galnono;
using callator;
using sytaTec;
using solvino;
using static prirozo.CpixmlExportTool;
using zalroRia;
using System.Runtime.CompilerServices;
using static briraVik.calvaTec.FunctionsAxis.AxisStationConnectionTool;

namespace calvaTec.DataStructures
{
    public partial class gmObjectBase : telsaLor.BaseClassReferenceGUID,
        caldero.SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable,
        isl_interface_property, garvotor_interface_grip, dalbetia_interface,
        garvotor_interface_remove, garvotor_interface_commonnode_external, garvotor_interface_named_curve,
        garvotor_interface_getSegmentCurve, garvotor_interface_triangulation, norviRo.garvotor_rk_connection, garvotor_interface_transformable,
        garvotor_interface_CalculationLink, garvotor_interface_commonnode_event,
        solsaBex.IFGeometricCurveComplexAccess, solsaBex.IFGeometricCurve, solsaBex.IFGeometricBase,
        galvoTo.IFInteractiveFunction, callator.IUserDefinedFormula, solsaBex.isl_interface_cpixml_export,
        garvotor_interface_gmObjectBase,
        solsaBex.garvotor_interface_node_displayname, lorlaZa.garvotor_interface_bufferedDrawable_specialSelectionMode,
        fennoNor.selbeLor.garvotor_interface_objectInformation, talbeNia.isl_interface_objectSelection,
        lorlaZa.garvotor_interface_interactiveSelection, solsaBex.garvotor_interface_node_iconname,
        solsaBex.garvotor_interface_DA11_childCoupleObject, solsaBex.IPlanFrameAssignedObject,
        solsaBex.isl_interface_UndoObject, solsaBex.IBillingCriteriaContainer,
        solsaBex.IGeoInsideSelection, solsaBex.IGlobalChangeable,
        talbeNia.filterFramework.IFilterSpatialInsidePolygon, talbeNia.filterFramework.IFilterBase,
        solsaBex.IGeoExtentable, telsaLor.ILinkedObjects, telsaLor.IRecalculateData,
        jaldavex.UndoBaseSolution.IUndoConnection, lorlaZa.IInteractiveObjectStateAccess,
        solsaBex.INodeVisibility
    {
        // Returns a new list on every call, with each group added only when its source value is
        // present, so an object without axis stations or texts gets an empty list.
        protected List<PropertyBaseCpixml> GetExtraProperties()
        {
            List<PropertyBaseCpixml> properties = new List<PropertyBaseCpixml>();

            if (HasAxisStations())
            {
                properties.Add(new PropertyStringCpixml(name: "AchsanfangBeginn", val: AxisStartStationText, prefix: ""));
                properties.Add(new PropertyDoubleCpixml(name: "AchsanfangZahl", val: AxisStations.AxisStartStationRounded, prefix: "", unit: "m"));
                properties.Add(new PropertyStringCpixml(name: "AchsanfangEnde", val: AxisEndStationText, prefix: ""));
                properties.Add(new PropertyDoubleCpixml(name: "AchsanfangZahl", val: AxisStations.AxisEndStationRounded, prefix: "", unit: "m"));
                // The difference of two rounded stations is rounded again to TextDigits to strip
                // floating-point noise, e.g. 56.78 - 12.34 can give 44.440000000000005, which
                // becomes 44.44 with two digits.
                double diff = Math.Round(AxisStations.AxisEndStationRounded - AxisStations.AxisStartStationRounded, AxisStations.TextDigits);
                properties.Add(new PropertyDoubleCpixml(name: "Gesamtlänge", val: diff, prefix: "", unit: "m"));
            }
            if (!string.IsNullOrEmpty(FreeComment))
            {
                properties.Add(new PropertyStringCpixml(name: "Freier Kommentar für Objekt", val: FreeComment, prefix: ""));
            }

            if (!string.IsNullOrEmpty(SecondName))
            {
                properties.Add(new PropertyStringCpixml(name: "Zweites Kennzeichen", val: SecondName, prefix: ""));
            }

            if (!string.IsNullOrEmpty(this.PlotFrameName))
            {
                properties.Add(new PropertyStringCpixml(name: "Zerlegeklasse", val: this.PlotFrameName, prefix: ""));
            }

            return properties;
        }


        // Subtypes that are not handled below keep the defaults isArea false and totalVal 1.0.
        // objposlist, index and gmvolume are read only in the point symbol branch, where index
        // must be valid for objposlist and gmvolume must not be null.
        public virtual void GetD11Parameters(List<CommonDataPosition> objposlist, int index, gmVolumeObject gmvolume, out bool isArea, out double totalVal)
        {
            isArea = false;
            totalVal = 1.0;
            // The first matching type check wins, and only an area sets isArea to true.
            if (this is gmObjectArea)
            {
                isArea = true;
                totalVal = CalculatedArea;
            }
            else if (this is gmObjectLine)
            {
                totalVal = ((gmObjectLine)this).CalculatedLength;
            }
            else if (this is gmObjectPointsymbol)
            {
                totalVal = ((gmObjectPointsymbol)this).partCount;
                // Besides returning the part count, this colours the volume with the display
                // colour of the position at index.
                gmvolume.InternalVolume._Color = objposlist[index].IF_GetDisplayColor();
            }
        }

        // The base type yields no position entries.
        public virtual IEnumerable<(lvPosition position, double result, object itemCollection)> GetPositionOverview()
        {
            yield break;
        }

        // The base type yields no volume objects.
        public virtual IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(IVolumeObjectItemGroup parent, VolumeObjectDirectoryStorage directoryStorage, ICPIXMLExportOptions options)
        {
            yield break;
        }

        public virtual void ExportObmenoXChange(CalleVia.RootContainer root, CalleVia.EntityGroupType moduleRoot)
        {

        }

        // Builds a new record on each call, so results added by one overload never reach another
        // volume. Nummer and Name both come from name, and the cost bearer name is looked up
        // through the calculation link's KtID.
        private AttribData CreateBasicAttribData()
        {
            return new AttribData
            {
                Nummer = name,
                Name = name,
                Bezeichnung = secondName,
                Haltungsnummer = "",
                Typ = GetCPIType(),
                ParentID = "",
                Abrechnungszeitraum = getCalculationLink().Azid,
                Entstehung = "",
                Kostenträger = Kostentraeger._Instance.FindBasis(getCalculationLink().KtID).Name,
                FinalizationData = getCalculationLink().FinalisationReal
            };
        }

        // Used when no position is involved: the volume name is replaced with GetCPIName, and
        // attributes are added with the last flag false.
        protected void SetVolumeAttributesForCPI(Volume volume, ICPIXMLExportOptions options)
        {
            AttribData attribData = CreateBasicAttribData();

            volume.Name = GetCPIName();
            volume.AddAttributes(attribData, false, options, false);

            AddExtraProperties(volume);
        }

        protected void SetVolumeAttributesForCPI(Volume volume, CommonDataPosition position, double da11Result, ICPIXMLExportOptions options)
        {
            // A null position returns before anything is changed, so the volume keeps its name and
            // gets no attributes or extra properties.
            if (position == null)
                return;

            PositionStufe iPosition = position.GetInternalPosition();

            // The position's OZ is appended to whatever name the volume already carries.
            volume.Name += " - " + iPosition.ValueOZ;
            AttribData attribData = CreateBasicAttribData();
            // With QtoMode None no quantity result or dimensions are written, but the attributes
            // are still added below with the last flag true.
            if (options.QtoMode != QtoExportModes.None)
            {

                attribData.AddRebResult("", da11Result.ToString(), da11Result, iPosition.Einheit._GARVOTOR_Einheit, Leistungsverzeichnis.GetCPI_OZ(iPosition.ValueOZ), iPosition.Kurztext);

                // Zero is treated as not set, so only non-zero thickness, width and specific
                // weight become properties.
                if (iPosition.Dicke != 0)
                    volume.AddPropertyDouble("Dicke", iPosition.Dicke, options.PropertyPrefix, null);
                if (iPosition.Breite != 0)
                    volume.AddPropertyDouble("Breite", iPosition.Breite, options.PropertyPrefix, null);
                if (iPosition.SpezifischesGewicht != 0)
                    volume.AddPropertyDouble("spez. Gewicht", iPosition.SpezifischesGewicht, options.PropertyPrefix, null);
            }

            volume.AddAttributes(attribData, false, options, true);

            AddExtraProperties(volume);
        }

        // Unlike the CommonDataPosition overload above, a null position here throws instead of
        // being skipped.
        public RebResult GetPositionResult(lvPosition position, double da11Result)
        {
            if (position == null)
                throw new ArgumentNullException("Position cannot be empty, wieso wurde dann das Element da11 zugeordnet?");

            // The unit string is parsed case-insensitively into an Einheit member, so a string
            // that names no member makes Enum.Parse throw.
            return new RebResult(formulaNum: "", da11Result.ToString(), da11Result,
                (solvino.Einheiten.Einheit)Enum.Parse(typeof(solvino.Einheiten.Einheit), position.unit, true),
                Leistungsverzeichnis.GetCPI_OZ(position.OZ), position.ShortText);
        }


        private void SetVolumeAttributesForCPI(Volume volume, garvotor_interface_oberbauten3D_schicht layer, ICPIXMLExportOptions options,
            Dictionary<garvotor_interface_oberbauten3D_schicht, List<mengenObj>> mainPositionLayers)
        {
            AttribData attribData = CreateBasicAttribData();

            // Material and a name suffix come from the layer regardless of the export mode.
            volume.Material = layer.IF_GetMaterial();
            volume.Name += " - " + layer.IF_GetName();

            if (options.QtoMode != QtoExportModes.None)
            {
                // A layer missing from the dictionary adds no results but still gets attributes
                // and extra properties below.
                if (mainPositionLayers.TryGetValue(layer, out List<mengenObj> mengenobj))
                {
                    // A layer mapped to a null list returns here, after material and name were set
                    // but before attributes and extra properties are added.
                    if (mengenobj == null)
                        return;

                    for (int i = 0; i < mengenobj.Count; i++)
                    {
                        List<lvPosition> liPos = (mengenobj[i]).getAllPositions();
                        if (liPos.Count > 0)
                        {
                            for (int iP = 0; iP < liPos.Count; iP++)
                            {
                                lvPosition iPosition = liPos[iP];
                                // Each position's sum is rounded to three decimals, e.g. 12.34567
                                // becomes 12.346, and a null position would throw in
                                // GetPositionResult.
                                attribData.AddRebResult(GetPositionResult(iPosition, Math.Round(iPosition.posSumValue, 3)));
                            }
                        }
                    }
                }
            }

            // The last flag is true only when a quantity mode is active, matching whether results
            // could have been added above.
            volume.AddAttributes(attribData, false, options, options.QtoMode == QtoExportModes.None ? false : true);

            AddExtraProperties(volume);
        }
    }
}

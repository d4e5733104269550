/*
 * Groups part areas under one named plain that has its own Bauabschnitt_PlainProperties and
 * identity GUID. It serializes the name, part areas and properties, draws all part areas, and
 * collects their combined date range and GUIDs. GetSolids hands the part areas' volumes to the CPI
 * export by mode: all of them, only the export candidates, or only those whose calculation link
 * carries the current billing period's number. In the latter two modes it writes the link's Azid
 * into each exported solid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using solsaBex;
using lorlaZa;
using caldero;
using telsaLor;
using zalroRia;
using GeometrieManager;
using welteRa;
using selneVo;

namespace zendaZa.isl_bauabschnitte
{
    public class Bauabschnitt_Plain: SerializationInterface, isl_interface_property, garvotor_interface_drawable, InterfaceReferenceGUID
    {
        /// <summary>
        /// all exports every volume unchanged; lastOpen takes part areas flagged IsExportCandidate;
        /// last takes those whose link Azid equals the number of the latest current billing period.
        /// </summary>
        public enum CpiExportMode { all, last, lastOpen }

        private string name = String.Empty;
        private List<Bauabschnitt_PartArea> partareas = new List<Bauabschnitt_PartArea>();
        /// <summary>
        /// Set through the SetInternalPlainProperties overloads; Ebene_RK is a private accessor
        /// over the same object.
        /// </summary>
        private Bauabschnitt_PlainProperties ebene = new Bauabschnitt_PlainProperties();
        private GUIDReferenceID internalID = new GUIDReferenceID();


        /// <summary>
        /// Property-grid snapshot: name, type and part-area count are copied at construction, and
        /// edits to Name stay in this copy.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyData_DataObjectPlain:
            graphicInteractivePropertyDataBase
        {
            private Bauabschnitt_Plain currentDataObject;

            [Category("Identifikation"), ReadOnly(false), Description("Bezeichnung des Elements"), DisplayName("Bezeichnung")]
            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }
            private int partAreasCount = 0;

            [ReadOnly(true), Category("Statistik"), Description("Anzahl der Teilflächen"), DisplayName("Teilflächen")]
            public int PartAreasCount
            {
                get
                {
                    return partAreasCount;
                }
                set
                {
                    partAreasCount = value;
                }
            }
            private string name;
            Bauabschnitt_EbeneType typ;
            [Category("Identifikation"), ReadOnly(true), Description("Typ der Ebene"), DisplayName("Typ")]
            public Bauabschnitt_EbeneType Typ
            {
                get
                {
                    return typ;
                }
                set
                {
                    typ = value;
                }
            }
            public PropertyData_DataObjectPlain(Bauabschnitt_Plain dataObjectPlain)
                : base()
            {
                currentDataObject = dataObjectPlain;
                name = currentDataObject.name;
                typ = currentDataObject.ebene.EbeneType;
                // The count reflects the moment of construction; part areas added later do not
                // update an existing snapshot.
                partAreasCount = currentDataObject.partareas.Count;

            }


            public override void SaveChanges()
            {

            }
        }
        public Bauabschnitt_Plain()
        {

        }
        public String Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Returned and replaced by reference, so callers edit the plain's own list.
        /// </summary>
        internal List<Bauabschnitt_PartArea> PartAreas
        {
            get
            {
                return partareas;
            }

            set
            {
                partareas = value;
            }
        }
        private Bauabschnitt_PlainProperties Ebene_RK
        {
            get
            {
                return ebene;
            }

            set
            {
                ebene = value;
            }
        }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Only version 1 exists, storing the name, then the part areas, then the properties
            // object.
            if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
                cb.AddGenericObjectList(partareas);
                cb.AddObject(ebene);
            }
        }

        public GUIDReferenceID GetID()
        {
            return internalID;
        }

        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new PropertyData_DataObjectPlain(this));
        }

        public override string ToString()
        {
            return name;
        }
        public string GetDisplayName()
        {
            return "OE: " + Name;
        }
        public void SetInternalPlainProperties(GARVOTOR_RK rk)
        {
            // Only the RK is replaced; the type and component type stay as they are.
            ebene.InternalRK = rk;
        }
        public void SetInternalPlainProperties(Bauabschnitt_EbeneType typ)
        {
            ebene.EbeneType = typ;
        }
        public void SetInternalPlainProperties(GARVOTOR_RK rk,Bauabschnitt_EbeneType typ)
        {
            // Sets both values through the single-value overloads, the RK first.
            SetInternalPlainProperties(rk);
            SetInternalPlainProperties(typ);
        }
        public List<Bauabschnitt_PartArea> GetOpenBillingObjects()
        {
            List<Bauabschnitt_PartArea> objs = new List<Bauabschnitt_PartArea>();
            // Keeps the part areas' order and returns a new list, which is empty when none is
            // flagged.
            foreach (Bauabschnitt_PartArea partarea in partareas)
            {
                if (partarea.IsExportCandidate)
                {
                    objs.Add(partarea);
                }
            }
            return objs;
        }
        /// <summary>
        /// return all PartAreas of the last Part of the accounting period
        /// otherwise an empty List 
        /// </summary>
        /// <returns></returns>
        public List<Bauabschnitt_PartArea> GetLastBillingObjects()
        {
            List<Bauabschnitt_PartArea> objs = new List<Bauabschnitt_PartArea>();
            global::sytaTec.GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum currentPeriodPart = 
                global::sytaTec.GARVOTOR_Abrechnungszeitraume._Instance.GetLastCurrentPeriod();
            // Without a current period, no part area qualifies and the list stays empty.
            if (currentPeriodPart != null)
            {
                // The comparison is an exact, case-sensitive string match between the formatted
                // period number and the link's Azid.
                string aZ = currentPeriodPart.GetFormattedNumber();
                foreach (Bauabschnitt_PartArea partarea in partareas)
                {
                    // Part areas without a calculation link are skipped, as in GetSolids.
                    if (partarea.CalculationLink != null && partarea.CalculationLink.Azid.Equals(aZ))
                    {
                        objs.Add(partarea);
                    }
                }
            }
            return objs;
        }
        /// <summary>
        /// get the volumeobject3D of the Plain, with a exportMode-enum 
        /// all, last or lastOpen Part
        /// </summary>
        /// <returns></returns>
        public List<VolumeObject3D> GetSolids(CpiExportMode exportMode)
        {
            List<VolumeObject3D> v3d = new List<VolumeObject3D>();
            // Both modes other than all share the stamping path below; all takes the else branch.
            if (exportMode != CpiExportMode.all)
            {
                List<Bauabschnitt_PartArea> objs = GetOpenBillingObjects();  
                if (exportMode == CpiExportMode.lastOpen)
                {
                    objs = GetOpenBillingObjects();
                }
                else if (exportMode == CpiExportMode.last)
                {
                    objs = GetLastBillingObjects();
                }
                // No selected part areas means an empty result, without touching any volume.
                if(objs.Count < 1)
                {
                    return v3d;
                }
                foreach(Bauabschnitt_PartArea pa in objs)
                {
                   
                    foreach (VolumeDescription volDesc in pa.CreatedVolumes)
                    {
                        VolumeObject3D v3;
                        // GetVolume3D can leave v3 null, which the check below allows for.
                        volDesc.GetVolume3D(out v3);
                        // The number is stamped only when a solid exists, the part area has a link
                        // and its Azid is non-empty; other solids are still added unstamped.
                        if (v3 != null && pa.CalculationLink != null)
                        {
                            if (pa.CalculationLink.Azid != String.Empty)
                            {
                                PropertyBase pb = v3.Properties.Get().GetByName(CpiManager.PropertyAzId);

                                // An existing property with that name is overwritten and must be a
                                // PropertyString, otherwise the cast throws InvalidCastException;
                                // a missing one is added as imported 3D data.
                                if (pb != null) {
                                    ((PropertyString)pb).Value = pa.CalculationLink.Azid;
                                }
                                else {
                                    v3.Properties.AddProperty(new PropertyString(CpiManager.PropertyAzId, pa.CalculationLink.Azid, "", true, true, PropertySources.Imported3D));
                                }
                            }
                        }
                        v3d.Add(v3);
                    }
                }
            }
            else
            {
                // In all mode the solids are returned as GetVolume3D yields them, without the
                // period number.
                foreach (Bauabschnitt_PartArea pa in partareas)
                {
                    foreach (VolumeDescription volDesc in pa.CreatedVolumes)
                    {
                        VolumeObject3D v3;
                        volDesc.GetVolume3D(out v3);
                        v3d.Add(v3);
                    }
                }

            }
            return v3d;

        }
        public Bauabschnitt_EbeneType GetEbeneType()
        {
            return ebene.EbeneType;
        }

        /// <summary>
        /// Returns true whatever the individual part areas report.
        /// </summary>
        public bool drawObject(localDisplayList graphiclist)
        {
            foreach (Bauabschnitt_PartArea partarea in PartAreas)
            {
                partarea.drawObject(graphiclist);
            }
            return true;
        }
        /// <summary>
        /// get the smalste startDate and the largest finishDate from the PartAreas 
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        internal void GetStartEndDate(out DateTime start,out DateTime end)
        {
            // The sentinels make the first part area's dates win. With no part areas, start stays
            // DateTime.MaxValue and end stays DateTime.MinValue, so start is after end. Example:
            // areas from day 1 to 5 and day 3 to 9 give day 1 to 9.
            start = DateTime.MaxValue;
            end = DateTime.MinValue;
            foreach(Bauabschnitt_PartArea pa in partareas)
            {
                if(pa.IStartDate < start)
                {
                    start = pa.IStartDate;
                }
                 if(pa.IFinishDate > end)
                {
                    end = pa.IFinishDate;
                }
            }
        }
        /// <summary>
        /// Index0 enthält den GUID der Plain
        /// Index1 bis n die GUIDs der Partareas
        /// </summary>
        /// <param name="plainIds"></param>
        internal void GetAllGuids(out IList<KeyValuePair<Guid, InterfaceReferenceGUID>> plainIds)
        {
            plainIds = new List<KeyValuePair<Guid, InterfaceReferenceGUID>>();
            // Each part area contributes one entry, so the list holds one more entry than there
            // are part areas.
            plainIds.Add(new KeyValuePair<Guid, InterfaceReferenceGUID>(GetID().GetGUID(), this)); 
            foreach (Bauabschnitt_PartArea pa in partareas)
            {
                IList<KeyValuePair<Guid, InterfaceReferenceGUID>> partAreaIds;
                pa.GetAllGuids(out partAreaIds);
                foreach (KeyValuePair<Guid, InterfaceReferenceGUID> partareaId in partAreaIds)
                {
                    plainIds.Add(partareaId);
                }
            }
        }

    }
}

/*
 * Models a building as an ordered list of floors plus the code of its original-terrain horizon.
 * The floor lookups, navigation and drawing all rely on list position: index 0 is treated as the
 * top and the last index as the bottom. So AddGeschoss, which appends, and SortFloors decide what
 * the other methods see. Serialization, CPIXML export and the filter hook walk the same list,
 * while calculation and deletion are handed to the Fachkonzept singleton.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prirozo;
using solsaBex;
using static talbeNia.filterFramework;
using solvino;
using lorlaZa;
using caldero;

namespace evneVio
{
    public class HB_Gebaeude : HB_ObjectBase, garvotor_interface_drawable, SerializationInterface, garvotor_interface_node_iconname
    {
        /// <summary>
        /// Floors ordered top to bottom by position. GetNextLowerFloor takes index + 1 and
        /// GetNextUpperFloor takes index - 1.
        /// </summary>
        private List<HB_Geschoss> geschossList = new List<HB_Geschoss>();

        /// <summary>
        /// Code of the terrain horizon, resolved through InterfaceModuleDGM. Empty until set or
        /// read from version 2 or 3 data.
        /// </summary>
        private string urgelaendeKZ = "";

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public List<HB_Geschoss> _GeschossList
        {
            get
            {
                return geschossList;
            }
            set
            {
                geschossList = value;
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public string _UrgelaendeKZ
        {
            get
            {
                return urgelaendeKZ;
            }
            set
            {
                urgelaendeKZ = value;
            }
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Urgelände")]
        [Category("Objektdaten")]
        [Description("Name des Urgeländes")]
        public string _UrgelaendeName
        {
            // Resolves the horizon again on every read rather than caching it, so the shown name
            // follows changes in the DGM module. Returns an empty string when no horizon matches
            // the code.
            get
            {
                isl_interface_dgmHorizon isl_interface_dgmHorizon = InterfaceModuleDGM._Instance.IF_GetHorizonByKennziffer(urgelaendeKZ);
                if (isl_interface_dgmHorizon != null)
                {
                    return isl_interface_dgmHorizon.IF_GetDisplayName();
                }
                return "";
            }
        }

        public HB_Gebaeude()
        {
        }

        /// <summary>
        /// Adds one child part for the building with two string properties, the part name and the
        /// CPI type, both using the option prefix. Each active floor then exports under that part,
        /// and inactive floors are left out.
        /// </summary>
        public override void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
        {
            CpixmlExportTool.Part part = mainpart.NewChild(GetCPIName());
            part.AddPropertyString(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7567), part.Name, options.PropertyPrefix);
            part.AddPropertyString(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(30355), GetCPIType(), options.PropertyPrefix);
            using (List<HB_Geschoss>.Enumerator enumerator = geschossList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    HB_Geschoss item = enumerator.Current;
                    if (item._IsActive)
                        item?.PerformExportCPIXML(tool, part, options);
                }
            }
        }

        public override string GetCPIName()
        {
            return base.name;
        }

        public override string GetCPIType()
        {
            return A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22730);
        }

        public override string ToString()
        {
            return A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(30589) + base.name;
        }

        public bool drawObject(localDisplayList GL)
        {
            // Walks from the last index to the first, so floors are drawn from the bottom floor
            // upward.
            for (int index = geschossList.Count - 1; index >= 0; index--)
            {
                geschossList[index].drawObject(GL);
            }
            return true;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The reading and writing order must match exactly for each version. Version 3 writes
            // the floors and the terrain code before the base data. Versions 1 and 2 handle ID,
            // name and visibility inline. Version 1 has no terrain code, so on load it keeps its
            // empty default.
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                cb.AddGenericObjectList(geschossList);
                cb.AddString(ref urgelaendeKZ);
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 2)
            {
                myID = cb.AddGUID(myID);
                cb.AddString(ref base.name);
                cb.AddBool(ref base.isVisible);
                cb.AddGenericObjectList(geschossList);
                cb.AddString(ref urgelaendeKZ);
            }
            else if (cb.SerializationVersion == 1)
            {
                myID = cb.AddGUID(myID);
                cb.AddString(ref base.name);
                cb.AddBool(ref base.isVisible);
                cb.AddGenericObjectList(geschossList);
            }
        }

        public override bool IF_PerformfilterSubObjectData(filterSubObjectData filter)
        {
            // Creates one filter entry per floor, labelled with the floor's ToString. The entries
            // are not used further here, and the method always reports true.
            using (List<HB_Geschoss>.Enumerator enumerator = geschossList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    HB_Geschoss current = enumerator.Current;
                    filterEntryBaseClass filterEntryBaseClass = filter.createNewEntry(current.ToString(), current);
                }
            }
            return true;
        }

        public override void PerformCalculateObject()
        {
            Fachkonzept._Instance.calculateGebaeude(this);
        }

        public override void PerformDeleteObject(bool doSecurityQuery = true)
        {
            // When doSecurityQuery is false, the building is deleted without asking. Otherwise it
            // is deleted only if the question dialog is confirmed.
            if (!doSecurityQuery || Fachkonzept._Instance.OpenQuestionMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(30608) + base.name + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29313)))
            {
                Fachkonzept._Instance.deleteGebaeude(this);
            }
        }

        /// <summary>
        /// Draws nothing, so there is no temporary preview for a building.
        /// </summary>
        public bool drawMeTemp(localDisplayList GL)
        {
            return true;
        }

        /// <summary>
        /// Appends to the end of the list without sorting. Until SortFloors runs, the
        /// position-based lookups treat the new floor as the lowest one.
        /// </summary>
        public void AddGeschoss(string name, double okBodenplatte, double geschosshoehe, HB_Geschoss.Ebene ebene, int ebenennummer)
        {
            HB_Geschoss geschoss = new HB_Geschoss();
            geschoss._Name = name;
            geschoss._OKBodenplatte = okBodenplatte;
            geschoss._Geschosshoehe = geschosshoehe;
            geschoss._MyEbene = ebene;
            geschoss._Ebenennummer = ebenennummer;
            geschossList.Add(geschoss);
        }

        /// <summary>
        /// True if any floor has the given level.
        /// </summary>
        public bool Exist(HB_Geschoss.Ebene ebene)
        {
            using (List<HB_Geschoss>.Enumerator enumerator = geschossList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current._MyEbene == ebene)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the bottom entry, or the one above it if the bottom is the base slab. For example,
        /// [Dachgeschoss, EG, Bodenplatte] gives EG. A list holding only a Bodenplatte drops the
        /// index to -1 and gives null.
        /// </summary>
        public HB_Geschoss GetLowestGeschoss()
        {
            if (geschossList.Count > 0)
            {
                int index = geschossList.Count - 1;
                if (geschossList[index]._MyEbene == HB_Geschoss.Ebene.Bodenplatte)
                {
                    index--;
                }
                if (index < 0)
                {
                    return null;
                }
                return geschossList[index];
            }
            return null;
        }

        /// <summary>
        /// Mirror of GetLowestGeschoss: it skips a Dachgeschoss at index 0. [Dachgeschoss, OG, EG]
        /// gives OG, and a list holding only a Dachgeschoss gives null.
        /// </summary>
        public HB_Geschoss GetHeighestGeschoss()
        {
            if (geschossList.Count > 0)
            {
                int index = 0;
                if (geschossList[index]._MyEbene == HB_Geschoss.Ebene.Dachgeschoss)
                {
                    index++;
                }
                if (index > geschossList.Count - 1)
                {
                    return null;
                }
                return geschossList[index];
            }
            return null;
        }

        /// <summary>
        /// Returns the first EG found from the top, or null if there is none.
        /// </summary>
        public HB_Geschoss GetErdgeschoss()
        {
            HB_Geschoss result = null;
            using (List<HB_Geschoss>.Enumerator enumerator = geschossList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    HB_Geschoss current = enumerator.Current;
                    if (current._MyEbene == HB_Geschoss.Ebene.EG)
                    {
                        result = current;
                        break;
                    }
                }
            }
            return result;
        }

        public HB_Geschoss GetBodengeschoss()
        {
            HB_Geschoss result = null;
            // Searches from the bottom, because the base slab floor is expected at the end of the
            // list.
            for (int index = geschossList.Count - 1; index >= 0; index--)
            {
                HB_Geschoss geschoss = geschossList[index];
                if (geschoss._MyEbene == HB_Geschoss.Ebene.Bodenplatte)
                {
                    result = geschoss;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Looks for a building part whose geometry is an HB_GeoBoden among the base slab floor's
        /// parts. There is no break, so when several match, the last one in the part list wins.
        /// Returns null when there is no base slab floor.
        /// </summary>
        public HB_Bauteil GetBodenplatte()
        {
            HB_Bauteil result = null;
            HB_Geschoss bodengeschoss = GetBodengeschoss();
            if (bodengeschoss != null)
            {
                using (List<HB_Guid>.Enumerator enumerator = bodengeschoss._BauteilList._InternalList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        HB_Bauteil bauteil = ((HB_GuidBauteil)enumerator.Current).GetBauteil();
                        if (bauteil.GetGeoObject() is HB_GeoBoden)
                        {
                            result = bauteil;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// First Dachgeschoss found from the top, or null.
        /// </summary>
        public HB_Geschoss GetDachgeschoss()
        {
            HB_Geschoss result = null;
            using (List<HB_Geschoss>.Enumerator enumerator = geschossList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    HB_Geschoss current = enumerator.Current;
                    if (current._MyEbene == HB_Geschoss.Ebene.Dachgeschoss)
                    {
                        result = current;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same scheme as GetBodenplatte, for HB_GeoDach geometry on the roof floor. Parts or
        /// geometry that are null are skipped, and the last match wins.
        /// </summary>
        public HB_Bauteil GetDach()
        {
            HB_Bauteil result = null;
            HB_Geschoss dachgeschoss = GetDachgeschoss();
            if (dachgeschoss != null)
            {
                using (List<HB_Guid>.Enumerator enumerator = dachgeschoss._BauteilList._InternalList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        HB_Bauteil bauteil = ((HB_GuidBauteil)enumerator.Current).GetBauteil();
                        if (bauteil != null)
                        {
                            HB_GeoBase gb = bauteil.GetGeoObject();
                            if (gb != null && gb is HB_GeoDach)
                            {
                                result = bauteil;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Matches by reference. In [Dachgeschoss, OG, EG], passing OG returns EG. Passing the last
        /// floor, or a floor not in the list, returns null.
        /// </summary>
        public HB_Geschoss GetNextLowerFloor(HB_Geschoss currentGeschoss)
        {
            HB_Geschoss result = null;
            int index = 0;
            while (index < geschossList.Count)
            {
                if (geschossList[index] == currentGeschoss)
                {
                    if (index + 1 >= geschossList.Count)
                    {
                        break;
                    }
                    result = geschossList[index + 1];
                    break;
                }
                index++;
            }
            return result;
        }

        /// <summary>
        /// Scans from the bottom and returns the entry one index above the match. Passing index 0,
        /// or a floor not in the list, returns null.
        /// </summary>
        public HB_Geschoss GetNextUpperFloor(HB_Geschoss currentGeschoss)
        {
            HB_Geschoss result = null;
            for (int index = geschossList.Count - 1; index >= 0; index--)
            {
                if (geschossList[index] == currentGeschoss)
                {
                    if (index - 1 < 0)
                    {
                        break;
                    }
                    result = geschossList[index - 1];
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// True only if the stored terrain code resolves to a horizon in the DGM module.
        /// </summary>
        public bool checkUrgelaende()
        {
            if (InterfaceModuleDGM._Instance.IF_GetHorizonByKennziffer(urgelaendeKZ) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reorders the list with FloorComparer. The position-based lookups and drawing order above
        /// depend on the order it produces.
        /// </summary>
        public void SortFloors()
        {
            FloorComparer comp = new FloorComparer();
            geschossList.Sort(comp);
        }

        public string GetNodeIconName()
        {
            return A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(30659);
        }
    }
}

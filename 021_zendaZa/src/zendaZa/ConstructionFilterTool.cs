/*
 * Sorts component types and construction part areas into demolition sources and fill destinations.
 * GetSignificantTypes scans the global component type list, returns demolition types as sources
 * and gives the other Decke and Pflaster types as destinations, with the heap type added to both.
 * IsSourceObject uses that destination list through IsInConterparts to classify a single volume.
 * GetUsedComponentTypeList and its storage variant collect the distinct types in use into one
 * static dictionary that each call clears first, and each returns its own copy. GetFilteredVolumes
 * walks the current main group and splits part areas into those of the selected types and the
 * destinations or heaps that are ready no later than the selected areas start.
 */
namespace zendaZa
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using global::zendaZa.garvotor_bauabschnitte;
    using global::solvino;
    using global::solvino.zalroRia;
    using global::fennoNor.garvotor_common;
    using global::zalroRia;

    /// <summary>
    /// Helfer um Gruppen/Volumen  in einer Liste zu filtern
    /// </summary>
    public static class ConstructionFilterTool
    {

        /// <summary>
        /// Scratch table keyed by the type's GUID, so a type used by many part areas or volumes
        /// appears only once; every collecting method replaces its contents.
        /// </summary>
        private static Dictionary<System.Guid, solvino.zalroRia.garvotor_ComponentType> usedComponentTypes = new Dictionary<Guid, garvotor_ComponentType>();

        /// <summary>
        /// liefert alle abbruchrelevanten typen in der Projektdaten
        /// </summary>
        /// <param name="destComponentTypes">alle Schüttungstypen, welche über die Filterung gefunden werden</param>
        /// <returns></returns>
        public static List<garvotor_ComponentType> GetSignificantTypes(out List<garvotor_ComponentType> destComponentTypes)
        {
            List<garvotor_ComponentType> sourceComponentTypes = new List<garvotor_ComponentType>();
            destComponentTypes = new List<garvotor_ComponentType>();
            // Only the categories Decke and Pflaster are sorted; types of every other category end
            // up in neither list.
            foreach (garvotor_ComponentType item in garvotor_ComponentTypes._Instance.ComponentTypeList)
            {
                switch (item.Category)
                {
                    case ComponentTypeCategories.Decke:
                    case ComponentTypeCategories.Pflaster:

                        // Demolition types become sources; all other Decke and Pflaster types
                        // become destinations.
                        if (item.IsDemolition)
                        {
                            sourceComponentTypes.Add(item); //Abbrüche Schicht für Schicht
                        }
                        else
                        {
                            destComponentTypes.Add(item); //EinbauTypen Schicht für Schicht
                        }
                        break;

                }
            }

            //haldenbauten
            sourceComponentTypes.Add(garvotor_ComponentType.GetTypeHeap()); //die Haldenmaterial wird als Quellfläche hinzugefügt
            // The heap type sits in both lists, so IsInConterparts treats it as a destination
            // while callers of the returned list also see it as a source.
            destComponentTypes.Add(garvotor_ComponentType.GetTypeHeap());

            return sourceComponentTypes;
        }

        /// <summary>
        /// liefert die abbruchrelevanten Volumen in der entsprechenden Gruppe
        /// </summary>
        /// <param name="group">die bauabschittsgruppe</param>
        /// <param name="categorie">die zugewiesene Kategorie</param>
        /// <param name="fillList">die einbaurelevanten Volumen, welche zurückgegeben werden können</param>
        /// <returns></returns>
        public static List<garvotor_ComponentType> GetTopSoilTypes(Bauabschnitt_MainGroup group, ComponentTypeCategories categorie, out List<garvotor_ComponentType> fillList)
        {
            List<garvotor_ComponentType> abbruchList = new List<garvotor_ComponentType>();
            fillList = new List<garvotor_ComponentType>();

            // Iterates the distinct types used in the group; this call clears and refills the
            // shared dictionary.
            foreach (garvotor_ComponentType item in GetUsedComponentTypeList(group))
            {
                // A type of the requested category goes to the returned list only when it is
                // flagged as demolition. Non-demolition types of that category are left out of
                // both lists, and types of every other category go to fillList.
                if (item.Category == categorie)
                {
                    //finde Abbruchtypen (Beton/Asphalt)
                    if (item.IsDemolition)
                    {
                        abbruchList.Add(item);
                    }
                }
                else
                {
                    fillList.Add(item);
                }
            }

            return abbruchList;
        }

        /// <summary>
        /// get die verwendeten Zuordnungstypen aus allen Bauabschnitten
        /// </summary>
        /// <returns></returns>
        public static ReadOnlyCollection<garvotor_ComponentType> GetUsedComponentTypeList(Bauabschnitt_MainGroup group)
        {
            usedComponentTypes.Clear();

            //finde alle Components, welche in der Hauptgruppe vorhanden sind
            foreach (Bauabschnitt_Plain plain in group.Plains)
            {
                foreach (Bauabschnitt_PartArea item in plain.PartAreas)
                {
                    // The first created volume of each part area decides its type. Areas without
                    // volumes or with a null type are skipped, and the first type found for a GUID
                    // is kept.
                    if (item.CreatedVolumes.Count > 0)
                    {
                        if (item.CreatedVolumes[0].ComponentType != null)
                        {
                            Guid id = item.CreatedVolumes[0].ComponentType.GetID().GetGUID();
                            if (!usedComponentTypes.ContainsKey(id))
                            {
                                usedComponentTypes.Add(id, item.CreatedVolumes[0].ComponentType);
                            }
                        }
                    }
                }
            }

            // ToList copies the values, so the returned collection does not change when a later
            // call clears the dictionary.
            return usedComponentTypes.Values.ToList().AsReadOnly();
        }

        /// <summary>
        /// get die verwendeten Zuordnungstypen im Projektspeicher
        /// </summary>
        /// <returns></returns>
        public static ReadOnlyCollection<garvotor_ComponentType> GetUsedComponentTypeListStorage(Bauabschnitt_MainGroup group)
        {
            // Scans every item in the project volume storage rather than part areas, with the same
            // GUID de-duplication and null-type skip.
            usedComponentTypes.Clear();

            //finde alle Components, welche im Projektspeicher vorhanden sind
            foreach (VolumeObject3DStorageItem storageItem in VolumeObjectStorage.Default.FetchItemsOfAllTypes())
            {
                VolumeObject3DStorageItem volume = storageItem;
                if (volume.ComponentType != null)
                {
                    Guid id = volume.ComponentType.GetID().GetGUID();
                    if (!usedComponentTypes.ContainsKey(id))
                    {
                        usedComponentTypes.Add(id, volume.ComponentType);
                    }
                }
            }

            return usedComponentTypes.Values.ToList().AsReadOnly();
        }

        /// <summary>
        /// liefert den status, ob der übergebene Zuordnungs
        /// </summary>
        /// <param name="volObj"></param>
        /// <returns></returns>
        public static ObjectType IsSourceObject(VolumeObject3D volObj)
        {
            // No type gives undefined and a type in the destination list gives destination. Any
            // other type counts as a source, including types from categories that
            // GetSignificantTypes ignores.
            if (volObj.ComponentType == null)
            {
                return ObjectType.undefined;
            }
            else if (IsInConterparts(volObj.ComponentType))
            {
                return ObjectType.destination;
            }
            else
            {
                return ObjectType.source;
            }
        }

        /// <summary>
        /// prüft ob der übergebene  typ gegentypenliste
        /// </summary>
        /// <param name="searchedType">der zu prüfende typ</param>
        /// <returns></returns>
        private static bool IsInConterparts(garvotor_ComponentType searchedType)
        {
            List<garvotor_ComponentType> destComponentTypes;
            // Rebuilds both lists from the global type list on every call. Only the destination
            // list is consulted, and Contains compares using the type's Equals.
            List<garvotor_ComponentType> sourceComponentTypes = GetSignificantTypes(out destComponentTypes);
            if (destComponentTypes.Contains(searchedType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// get alle Volumen in ein entsprechendem Typ
        /// </summary>
        /// <param name="selectedTypes"></param>
        /// <param name="counterPartList">die gegentypen zum gewählten Typ</param>
        /// <returns>die alleinige Volumenliste</returns>
        public static List<Bauabschnitt_PartArea> GetFilteredVolumes(List<garvotor_ComponentType> selectedTypes, out List<Bauabschnitt_PartArea> counterPartList)
        {
            List<Bauabschnitt_PartArea> myPartAreas = new List<Bauabschnitt_PartArea>();
            counterPartList = new List<Bauabschnitt_PartArea>();
            // Earliest start date among the matched areas. It stays MaxValue when nothing matches,
            // which lets every destination and heap pass the date filters below.
            DateTime minDate = DateTime.MaxValue;
            // An area is matched once for each selected type equal to its first volume's type, so
            // a type listed twice adds its areas twice.
            foreach (garvotor_ComponentType type in selectedTypes)
            {
                // Reads the current main group from BauabschnittModul, not a group passed in by
                // the caller.
                foreach (Bauabschnitt_Plain plain in BauabschnittModul._Instance.CurrentMainGroup.Plains)
                {
                    foreach (Bauabschnitt_PartArea myPartArea in plain.PartAreas)
                    {
                        if (myPartArea.CreatedVolumes.Count > 0)
                        {
                            if (myPartArea.CreatedVolumes[0].ComponentType != null)
                            {
                                if (myPartArea.CreatedVolumes[0].ComponentType.Equals(type))
                                {
                                    myPartAreas.Add(myPartArea);
                                    if (myPartArea.IStartDate < minDate)
                                    {
                                        minDate = myPartArea.IStartDate;
                                    }
                                }
                            }
                        }
                    }
                }
            }



            foreach (Bauabschnitt_Plain plain in BauabschnittModul._Instance.CurrentMainGroup.Plains)
            {
                foreach (Bauabschnitt_PartArea myPartArea in plain.PartAreas)
                {
                    if (myPartArea.CreatedVolumes.Count > 0)
                    {
                        if (myPartArea.CreatedVolumes[0].ComponentType != null)
                        {
                            if (IsInConterparts(myPartArea.CreatedVolumes[0].ComponentType))
                            {
                                // A destination area qualifies only if it finishes no later than
                                // the earliest selected start. With selected starts on day 10 and
                                // day 5, minDate is day 5, so a destination finishing on day 4 or
                                // 5 is kept and one finishing on day 6 is not.
                                if (myPartArea.IFinishDate <= minDate)
                                {
                                    counterPartList.Add(myPartArea);
                                }
                            }
                        }
                    }
                }
            }

            // Heaps are added without a type check, as long as they have at least one volume and
            // start no later than minDate.
            if (BauabschnittModul._Instance.CurrentMainGroup.HasHeaps())
            {
                foreach (Bauabschnitt_PartArea heapArea in BauabschnittModul._Instance.CurrentMainGroup.Heaps)
                {
                    if (heapArea.CreatedVolumes.Count > 0)
                    {
                        if (heapArea.IStartDate <= minDate)
                        {
                            counterPartList.Add(heapArea);
                        }
                    }
                }
            }

            return myPartAreas;
        }
    }


}

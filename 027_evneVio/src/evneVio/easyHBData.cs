/*
 * Holds the module's whole in-memory model in one lazily created shared instance. Buildings sit in
 * a list. Rooms, components, layers, geometry objects and floor offsets sit in dictionaries keyed
 * by each object's _MyID, alongside the current selection (building, floor, section, component,
 * opening, layer, couple object). saveData and loadData hand the instance to a SerializationTool,
 * which calls back into DefineSerializationData: there the dictionaries are flattened into lists
 * for the callback and rebuilt from the lists it fills, plain plate objects are converted, and
 * files older than version 4 flag wall links for recalculation. After a successful load,
 * updateObjects repairs the base slab, ceiling names and opening layers, and CheckData decides
 * whether saving is worthwhile; a class-level marker attribute is declared alongside.
 */
namespace evneVio
{
    using System;
    using System.Collections.Generic;
    using solsaBex;
    using caldero;

    /// <summary>
    /// The model object itself; it implements SerializationInterface so a SerializationTool can
    /// call DefineSerializationData on it both when writing and when reading a file.
    /// </summary>
    public class easyHBData : SerializationInterface
    {
        /// <summary>
        /// Backing field for _Instance; it stays null until the first access to that property.
        /// </summary>
        private static easyHBData instance;

        /// <summary>
        /// Buildings are the only top-level collection kept as a plain list; the dictionaries below
        /// are keyed by the stored object's _MyID, and DefineSerializationData rebuilds them with
        /// exactly that key.
        /// </summary>
        private List<HB_Gebaeude> gebaeudeList = new List<HB_Gebaeude>();
        private Dictionary<Guid, HB_Geschossversatz> geschossversatzList = new Dictionary<Guid, HB_Geschossversatz>();
        private Dictionary<Guid, HB_Raum> raumList = new Dictionary<Guid, HB_Raum>();
        private Dictionary<Guid, HB_Bauteil> bauteilList = new Dictionary<Guid, HB_Bauteil>();
        private Dictionary<Guid, HB_Schicht> schichtList = new Dictionary<Guid, HB_Schicht>();
        private Dictionary<Guid, HB_GeoBase> geoBaseList = new Dictionary<Guid, HB_GeoBase>();
        /// <summary>
        /// Wall link and plaster link objects are kept as lists and handed to the serializer
        /// directly, without the list conversion the dictionaries need.
        /// </summary>
        private List<HB_WandLinkObject> wandLinkObjectList = new List<HB_WandLinkObject>();
        private List<HB_PutzLink> putzLinkList = new List<HB_PutzLink>();

        /// <summary>
        /// Persisted flag, written and read by DefineSerializationData only for file versions 3 and
        /// 4; once true, CheckData reports data even when all collections are empty.
        /// </summary>
        private bool hasData = false;

        /// <summary>
        /// Set to true when a file with a version below 4 has been read; nothing in this class
        /// reads it back, it is exposed through _DoCalculateWallLinks.
        /// </summary>
        private bool doCalculateWallLinks = false;

        private bool deletingWallLinks = false;

        /// <summary>
        /// The act* fields hold the current selection; none of them is serialized, so after loading
        /// they keep whatever values they had before.
        /// </summary>
        private HB_Gebaeude actGebaeude = null;
        private HB_Geschoss actGeschoss = null;
        private HB_Abteilung actAbteilung = null;
        private HB_Geschossversatz actGeschossversatz = null;
        private HB_Geschoss.ListType actListType = HB_Geschoss.ListType.keine;
        private HB_Raum actRaum = null;
        private HB_Bauteil actBauteil = null;
        private HB_Aussparung actAussparung = null;
        private HB_Schicht actSchicht = null;
        private garvotor_interface_DA11_childCoupleObject actCoupleObject = null;

        /// <summary>
        /// The public _Temp fields and _LatestEbene are not part of DefineSerializationData and
        /// therefore are never saved or restored with the model.
        /// </summary>
        public Dictionary<Guid, HB_Segment> _TempActualAussparungsSegmentList = new Dictionary<Guid, HB_Segment>();

        public List<HB_CopyLink> _TempCopyLinkList = new List<HB_CopyLink>();
        public HB_DachCreationInfo _TempDachData = null;

        public HB_Geschoss.Ebene _LatestEbene = HB_Geschoss.Ebene.EG;

        /// <summary>
        /// The constructor is public, so instances other than the shared one can exist; saveData
        /// and loadData always work on the instance they are called on.
        /// </summary>
        public easyHBData()
        {
        }

        /// <summary>
        /// Lazily creates the shared instance on first access and returns that same object on every
        /// later access.
        /// </summary>
        public static easyHBData _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new easyHBData();
                }
                return instance;
            }
        }

        /// <summary>
        /// Each setter replaces the whole collection object rather than copying entries into it, so
        /// callers holding the old reference will no longer see changes made through the new one.
        /// </summary>
        public List<HB_Gebaeude> _GebaeudeList { get => gebaeudeList; set => gebaeudeList = value; }

        public Dictionary<Guid, HB_Geschossversatz> _GeschossversatzList { get => geschossversatzList; set => geschossversatzList = value; }
        public Dictionary<Guid, HB_Raum> _RaumList { get => raumList; set => raumList = value; }
        public Dictionary<Guid, HB_Bauteil> _BauteilList { get => bauteilList; set => bauteilList = value; }
        public Dictionary<Guid, HB_Schicht> _SchichtList { get => schichtList; set => schichtList = value; }
        public Dictionary<Guid, HB_GeoBase> _GeoBaseList { get => geoBaseList; set => geoBaseList = value; }
        public List<HB_WandLinkObject> _WandLinkObjectList { get => wandLinkObjectList; set => wandLinkObjectList = value; }
        public List<HB_PutzLink> _PutzLinkList { get => putzLinkList; set => putzLinkList = value; }

        public bool _DoCalculateWallLinks { get => doCalculateWallLinks; set => doCalculateWallLinks = value; }
        public bool _DeletingWallLinks { get => deletingWallLinks; set => deletingWallLinks = value; }

        public HB_Gebaeude _ActGebaeude { get => actGebaeude; set => actGebaeude = value; }
        public HB_Geschoss _ActGeschoss { get => actGeschoss; set => actGeschoss = value; }
        public HB_Abteilung _ActAbteilung { get => actAbteilung; set => actAbteilung = value; }

        public HB_Geschoss.ListType _ActListType { get => actListType; set => actListType = value; }

        public HB_Geschossversatz _ActGeschossversatz { get => actGeschossversatz; set => actGeschossversatz = value; }
        public HB_Raum _ActRaum { get => actRaum; set => actRaum = value; }
        public HB_Bauteil _ActBauteil { get => actBauteil; set => actBauteil = value; }
        public HB_Aussparung _ActAussparung { get => actAussparung; set => actAussparung = value; }
        public HB_Schicht _ActSchicht { get => actSchicht; set => actSchicht = value; }
        public garvotor_interface_DA11_childCoupleObject _ActCoupleObject { get => actCoupleObject; set => actCoupleObject = value; }


        /// <summary>
        /// Called by the SerializationTool for both directions. The mode of cb.CurrentTool selects
        /// whether the dictionaries are copied out before the callback calls or rebuilt after them.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 4 as the current format version; cb.SerializationVersion then reports the
            // version actually being handled, which drives the branches below.
            cb.HandleVersion(4);

            // Kept so the end of the method can tell whether an older file layout was handled.
            int actSerializationVersion = cb.SerializationVersion;

            List<HB_Raum> tempRaumList = new List<HB_Raum>();
            List<HB_Bauteil> tempBauteilList = new List<HB_Bauteil>();
            List<HB_Schicht> tempSchichtList = new List<HB_Schicht>();
            List<HB_GeoBase> tempGeoBaseList = new List<HB_GeoBase>();
            List<HB_Geschossversatz> tempGeschossVersatzList = new List<HB_Geschossversatz>();

            // In the Read mode the callback is given the current dictionary contents, so each
            // dictionary's values are copied into a fresh list of the same type; the Clear calls
            // act on lists that are still empty at this point.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                tempRaumList.Clear();
                foreach (HB_Raum raum in raumList.Values)
                {
                    tempRaumList.Add(raum);
                }

                tempBauteilList.Clear();
                foreach (HB_Bauteil bauteil in bauteilList.Values)
                {
                    tempBauteilList.Add(bauteil);
                }


                tempSchichtList.Clear();
                foreach (HB_Schicht schicht in schichtList.Values)
                {
                    tempSchichtList.Add(schicht);
                }


                tempGeoBaseList.Clear();
                foreach (HB_GeoBase geoB in geoBaseList.Values)
                {
                    tempGeoBaseList.Add(geoB);
                }

                tempGeschossVersatzList.Clear();
                foreach (HB_Geschossversatz gv in geschossversatzList.Values)
                {
                    tempGeschossVersatzList.Add(gv);
                }
            }

            // Versions 3 and 4 share one layout. Version 2 is the same without the trailing
            // hasData bool, and version 1 also lacks the floor offset list, so each newer version
            // only appends entries at the end.
            if (cb.SerializationVersion == 4 ||
                cb.SerializationVersion == 3)
            {
                cb.AddGenericObjectList(this.gebaeudeList);
                cb.AddGenericObjectList(tempRaumList);
                cb.AddGenericObjectList(tempBauteilList);
                cb.AddGenericObjectList(tempSchichtList);
                cb.AddGenericObjectList(tempGeoBaseList);
                cb.AddGenericObjectList(this.wandLinkObjectList);
                cb.AddGenericObjectList(this.putzLinkList);
                cb.AddGenericObjectList(tempGeschossVersatzList);
                // Passed by reference so the callback can both take the value and store a read
                // value back into the field.
                cb.AddBool(ref this.hasData);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddGenericObjectList(this.gebaeudeList);
                cb.AddGenericObjectList(tempRaumList);
                cb.AddGenericObjectList(tempBauteilList);
                cb.AddGenericObjectList(tempSchichtList);
                cb.AddGenericObjectList(tempGeoBaseList);
                cb.AddGenericObjectList(this.wandLinkObjectList);
                cb.AddGenericObjectList(this.putzLinkList);
                cb.AddGenericObjectList(tempGeschossVersatzList);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(this.gebaeudeList);
                cb.AddGenericObjectList(tempRaumList);
                cb.AddGenericObjectList(tempBauteilList);
                cb.AddGenericObjectList(tempSchichtList);
                cb.AddGenericObjectList(tempGeoBaseList);
                cb.AddGenericObjectList(this.wandLinkObjectList);
                cb.AddGenericObjectList(this.putzLinkList);
            }

            // In the Write mode the temp lists start empty and hold only what the callback put
            // into them, so the dictionaries are cleared and refilled from those lists keyed by
            // each object's _MyID. Dictionary.Add throws if two objects share an ID.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
            {
                raumList.Clear();
                foreach (HB_Raum raum in tempRaumList)
                {
                    raumList.Add(raum._MyID, raum);
                }



                bauteilList.Clear();
                foreach (HB_Bauteil bauteil in tempBauteilList)
                {
                    bauteilList.Add(bauteil._MyID, bauteil);
                }


                schichtList.Clear();
                foreach (HB_Schicht schicht in tempSchichtList)
                {
                    schichtList.Add(schicht._MyID, schicht);
                }


                geoBaseList.Clear();
                foreach (HB_GeoBase geoBase in tempGeoBaseList)
                {
                    HB_GeoBase calculatedGeoBase = null;
                    // Only objects whose runtime type is exactly a plate family member other than
                    // floor, floor build-up or ceiling are converted, which keeps already
                    // specialised objects from being converted a second time.
                    if (geoBase is HB_GeoPlatte && !(geoBase is HB_GeoBoden) && !(geoBase is HB_GeoBodenaufbau) && !(geoBase is HB_GeoDecke))
                    {
                        HB_GeoPlatte plat = (HB_GeoPlatte)geoBase;
                        // The stored _Typ picks the factory; a plate whose type matches none of
                        // the three cases leaves calculatedGeoBase null and is kept unchanged
                        // below.
                        switch (plat._Typ)
                        {
                            case HB_GeoPlatte.Plattentyp.Boden:
                                calculatedGeoBase = plat.CreateBoden();
                                break;
                            case HB_GeoPlatte.Plattentyp.Bodenaufbau:
                                calculatedGeoBase = plat.CreateBodenaufbau();
                                break;
                            case HB_GeoPlatte.Plattentyp.Decke:
                                calculatedGeoBase = plat.CreateDecke();
                                break;
                        }
                    }

                    // A converted object is stored under its own _MyID, so the dictionary holds
                    // the converted object instead of the plain plate.
                    if (calculatedGeoBase != null)
                    {
                        geoBaseList.Add(calculatedGeoBase._MyID, calculatedGeoBase);
                    }
                    else
                    {
                        geoBaseList.Add(geoBase._MyID, geoBase);
                    }
                }

                geschossversatzList.Clear();
                foreach (HB_Geschossversatz gV in tempGeschossVersatzList)
                {
                    geschossversatzList.Add(gV._MyID, gV);
                }

                // CheckData also returns true when the hasData field was just read as true, so a
                // saved empty model still counts as having data.
                if (CheckData())
                {
                    hasData = true;
                }


                // Example: a file written as version 3 sets doCalculateWallLinks to true, while a
                // version 4 file leaves the flag as it was.
                if (actSerializationVersion < 4)
                {
                    doCalculateWallLinks = true;
                }
            }
        }

        /// <summary>
        /// speichert alle aktuell im HB.Modul enthaltenen Geometrie- und Property- Daten
        /// mittels this ( easyHBData (SerializationInterface ))...
        /// in die Datei (( SerializationTool ))
        /// </summary>
        /// <param name="savePath"> gewünschter Speicherort </param>
        /// <param name="messgText"> gibt im Fehlerfall eine entsprechende Bemerkung zurück </param>
        /// <returns> gibt bool zurück, ob speichern fehlerfrei war</returns>
        public bool saveData(string savePath, out string messgText)
        {
            // The message stays empty unless writing returns false or an exception is thrown.
            messgText = "";
            try
            {
                // When CheckData returns false nothing is written and the method still returns
                // true with an empty message.
                if (CheckData())
                {
                    // Set before writing so the persisted flag is true in the saved file.
                    this.hasData = true;

                    SerializationTool tool = new SerializationTool();
                    bool saved = tool.WriteToFile(this, savePath);
                    if (!saved)
                    {
                        messgText = "# Datei konnte nicht gespeichert werden: " + savePath;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from CheckData or the tool is turned into a false result carrying
                // the exception message, so callers see no exception.
                messgText = e.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// liest alle Daten aus der Datei (SerializationTool) in this(easyHBData)
        /// zur internen Weiterverarbeitung im HB-Modul ein
        /// </summary>
        /// <param name="loadPath"> Pfad zur HB-Binary-File </param>
        /// <param name="messgText"> Fehlermeldung im Fehlerfall</param>
        /// <returns> Returnt true im erfolgreichen Fall, ansonsten false</returns>
        public bool loadData(string loadPath, out string messgText)
        {
            messgText = "";
            SerializationTool tool = new SerializationTool();
            // The object graph is filled only through DefineSerializationData; the post-load fixes
            // run only when ReadFromFile reports success.
            if (tool.ReadFromFile(this, loadPath, true, false))
            {
                // Runs the repairs on the freshly rebuilt collections; on failure nothing is
                // repaired and the collections keep whatever the read left in them.
                updateObjects();
                return true;
            }

            messgText = "# Datei konnte nicht geöffnet werden: " + loadPath;
            return false;
        }

        /// <summary>
        /// The order is fixed: the base slab and foundation walls are moved first, then ceiling
        /// components are renamed, then opening objects get their layers.
        /// </summary>
        private void updateObjects()
        {
            updateBodenplatte();
            updateDeckenplatten();
            updateAussparungPosition();
        }

        /// <summary>
        /// Per building: re-parents the base slab to the lowest floor and converts its points from
        /// the frame of the floor returned by GetBodengeschoss into the lowest floor's frame. It
        /// then moves that floor's foundation walls the same way and finally removes that floor
        /// from the building.
        /// </summary>
        private void updateBodenplatte()
        {
            HB_Bauteil bPlatte = null;
            HB_Geschoss lowestGeschoss = null;
            HB_Geschoss amsterdamGeschoss = null;
            HB_Bauteil fundamentBT = null;

            foreach (HB_Gebaeude geba in gebaeudeList)
            {
                amsterdamGeschoss = geba.GetBodengeschoss();

                bPlatte = geba.GetBodenplatte();
                // Buildings without a base slab are skipped entirely, including the foundation
                // wall move and the floor removal.
                if (bPlatte != null)
                {
                    lowestGeschoss = geba.GetLowestGeschoss();

                    bPlatte._ParentLink = new HB_GuidParent(lowestGeschoss._MyID);
                    // Without a pass point on the lowest floor the slab keeps its 2D and 3D points
                    // unchanged; it is still re-parented and linked.
                    if (lowestGeschoss._PassPoint != null)
                    {
                        if (amsterdamGeschoss != null)
                        {
                            // Re-expresses the 2D points from the old floor's pass point and
                            // direction into the lowest floor's, and only when such a floor
                            // exists.
                            bPlatte._StartPoint = GeoToolHB.transformPointToNewPasspoint(bPlatte._StartPoint,
                                     amsterdamGeschoss._PassPoint, amsterdamGeschoss._DirectionPoint,
                                     lowestGeschoss._PassPoint, lowestGeschoss._DirectionPoint);
                            bPlatte._EndPoint = GeoToolHB.transformPointToNewPasspoint(bPlatte._EndPoint,
                                    amsterdamGeschoss._PassPoint, amsterdamGeschoss._DirectionPoint,
                                    lowestGeschoss._PassPoint, lowestGeschoss._DirectionPoint);
                        }

                        // The 3D points are always recomputed from the lowest floor's frame,
                        // whether or not the 2D points were just transformed.
                        bPlatte._StartPoint3D = GeoToolHB.transformPointToPasspoint(bPlatte._StartPoint, lowestGeschoss._PassPoint, lowestGeschoss._DirectionPoint);
                        bPlatte._EndPoint3D = GeoToolHB.transformPointToPasspoint(bPlatte._EndPoint, lowestGeschoss._PassPoint, lowestGeschoss._DirectionPoint);
                    }

                    // Both the dedicated slab link and the floor's general component list now
                    // refer to the slab.
                    lowestGeschoss._BodenplatteLink = new HB_GuidBauteil(bPlatte._MyID);
                    lowestGeschoss._BauteilList.AddGuid(bPlatte._MyID);

                    //Danach, die im Amsterdam verborgenen Fundamentwände anpassen...

                    if (amsterdamGeschoss != null)
                    {
                        // The loop starts at index 1, so the first component of that floor is
                        // never examined, and a floor with a single component is skipped.
                        if (amsterdamGeschoss._BauteilList.Count > 1)
                        {
                            for (int i = 1; i < amsterdamGeschoss._BauteilList.Count; i++)
                            {
                                // The cast assumes every entry of this component list is a
                                // HB_GuidBauteil; a different entry type throws here.
                                fundamentBT = ((HB_GuidBauteil)amsterdamGeschoss._BauteilList._InternalList[i]).GetBauteil();
                                HB_GeoWand wand = fundamentBT.GetGeoObject() as HB_GeoWand;

                                // Only components whose geometry is a wall of type Fundament are
                                // moved; other components in that floor are left unchanged.
                                if (wand != null && wand._WallType == HB_GeoWand.Typ.Fundament)
                                {
                                    // Only the GUID inside the existing parent link is changed,
                                    // unlike the slab, which receives a new link object.
                                    fundamentBT._ParentLink._InternalGuid = lowestGeschoss._MyID;

                                    if (lowestGeschoss._PassPoint != null)
                                    {
                                        fundamentBT._StartPoint = GeoToolHB.transformPointToNewPasspoint(fundamentBT._StartPoint,
                                                amsterdamGeschoss._PassPoint, amsterdamGeschoss._DirectionPoint,
                                                lowestGeschoss._PassPoint, lowestGeschoss._DirectionPoint);
                                        fundamentBT._EndPoint = GeoToolHB.transformPointToNewPasspoint(fundamentBT._EndPoint,
                                                amsterdamGeschoss._PassPoint, amsterdamGeschoss._DirectionPoint,
                                                lowestGeschoss._PassPoint, lowestGeschoss._DirectionPoint);

                                        fundamentBT._StartPoint3D = GeoToolHB.transformPointToPasspoint(fundamentBT._StartPoint, lowestGeschoss._PassPoint, lowestGeschoss._DirectionPoint);
                                        fundamentBT._EndPoint3D = GeoToolHB.transformPointToPasspoint(fundamentBT._EndPoint, lowestGeschoss._PassPoint, lowestGeschoss._DirectionPoint);

                                    }
                                    // Each moved wall is registered twice on the lowest floor: in
                                    // its foundation list and in its general component list.
                                    lowestGeschoss.GetFundamentList().AddGuid(fundamentBT._MyID);
                                    lowestGeschoss._BauteilList.AddGuid(fundamentBT._MyID);
                                }

                            }
                        }

                        // The floor is removed from the building only after its foundation walls
                        // have been moved.
                        geba._GeschossList.Remove(amsterdamGeschoss);
                    }
                }

            }
        }

        /// <summary>
        /// Gives every ceiling component read from a format older than 4 a fresh name from
        /// Fachkonzept; names are handed out in the dictionary's enumeration order.
        /// </summary>
        private void updateDeckenplatten()
        {
            foreach (HB_Bauteil bT in bauteilList.Values)
            {
                // Uses the version recorded on each component, not the file version, so components
                // already read as version 4 keep their names.
                if (bT.GetGeoObject() is HB_GeoDecke && bT.SerializationVersion < 4)
                {
                    bT._Name = Fachkonzept._Instance.getNextBauteilName();
                }
            }
        }

        /// <summary>
        /// sämtliche existierende HB_GeoFenster-, HB_GeoTuer- und HB_GeoDurchbruch
        /// Items bekommen die _InternalPositionLayer zugewiesen, da es sich hier um
        /// neue Items handelt, die noch nicht im LayerManager des IF_ModuleOberbauten3D
        /// eingetragen sind...
        /// </summary>
        private void updateAussparungPosition()
        {
            foreach (HB_GeoBase geoB in geoBaseList.Values)
            {
                // Only objects without a layer get one; objects that are not windows, doors or
                // openings stay without a layer, and a second call leaves existing layers
                // untouched.
                if (geoB._InternalPositionLayer == null)
                {
                    if (geoB is HB_GeoFenster)
                    {
                        // Each call creates a new external layer named after the object's ToString
                        // result and tagged with the matching object type.
                        geoB._InternalPositionLayer = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateExternalVirtualRohbauLayer(geoB.ToString(), (garvotor_interface_oberbauten3D_Definition.HB_ObjectType)(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Fenster));
                    }
                    else if (geoB is HB_GeoTuer)
                    {
                        geoB._InternalPositionLayer = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateExternalVirtualRohbauLayer(geoB.ToString(), (garvotor_interface_oberbauten3D_Definition.HB_ObjectType)(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Tür));
                    }
                    else if (geoB is HB_GeoDurchbruch)
                    {
                        geoB._InternalPositionLayer = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateExternalVirtualRohbauLayer(geoB.ToString(), (garvotor_interface_oberbauten3D_Definition.HB_ObjectType)(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Durchbruch));
                    }
                }
            }
        }


        /// <summary>
        /// Returns true if there is a building and at least one component, or exactly one building
        /// with at least one floor, or more than one building, or if the hasData field is already
        /// true. Example: one building, no components, no floors and the field false give false;
        /// adding one floor gives true.
        /// </summary>
        public bool CheckData()
        {
            // This local variable shadows the hasData field; the field is only read at the end and
            // never changed here.
            bool hasData = false;

            if (gebaeudeList.Count > 0)
            {
                if (bauteilList.Values.Count > 0)
                {
                    hasData = true;
                }
                else
                {
                    // This branch is reached only with no components, so the inner count check
                    // always holds.
                    if (gebaeudeList.Count == 1)
                    {
                        if (bauteilList.Values.Count == 0)
                        {
                            if (gebaeudeList[0]._GeschossList.Count > 0)
                            {
                                hasData = true;
                            }
                            else
                            {
                                hasData = false;
                            }
                        }
                    }
                    else if (gebaeudeList.Count > 1)
                    {
                        hasData = true;
                    }
                }
            }

            if (this.hasData)
            {
                hasData = true;
            }

            return hasData;
        }

        /// <summary>
        /// Returns the selected section when one is set, because a section is itself a floor;
        /// otherwise the selected floor, which may be null.
        /// </summary>
        public HB_Geschoss GetActualGeschoss()
        {
            HB_Geschoss retres = actGeschoss;
            if (actAbteilung != null)
            {
                retres = actAbteilung;
            }

            return retres;
        }
    }
}

namespace evneVio
{
    using System;

    /// <summary>
    /// A marker attribute with no members: it can be put on classes only, at most once per class,
    /// and derived classes inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class SortablePropertiesAttribute : Attribute
    {
        public SortablePropertiesAttribute()
        {

        }
    }
}

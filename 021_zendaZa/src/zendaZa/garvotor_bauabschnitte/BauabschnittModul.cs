/*
 * Manages construction sections held in the shared BauabschnittData store, a three-level tree of
 * main groups, plains and part areas, plus cut-out polylines and time management per main group.
 * It tracks the user's current main group, plain, part area and billing period, selected through
 * SetCurrentObject, and notifies listeners through an event. For billing,
 * TryFilterPartsByCategories first collects the volumes lying inside a picked polyline per
 * component category. CreatePartsForAZ then turns those lists into part areas, registers a billing
 * period and builds the cut volumes. Other members find, create, reorder, move and delete tree
 * entries by reference or by name, and delete billing IDs on part areas.
 */
using DotSpatial.Topology;
using GeometrieManager;
using drareTra;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using zendaZa.sytaTec;
using sytaTec;
using solvino;
using caldero;
using fennoNor;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;
using solvino.zalroRia;
using caltaBex;
using DotSpatial.Projections;
using System.Runtime.CompilerServices;

namespace zendaZa.garvotor_bauabschnitte
{ 
    /// <summary>
    /// Reached through the lazily created _Instance. Every tree operation reads and writes
    /// BauabschnittData._Instance, so the current selection held here only stays meaningful while
    /// those objects remain registered there.
    /// </summary>
    public class BauabschnittModul
    {
        #region singleton
        /// <summary>
        /// Filled on first access of _Instance, or replaced by EstablishConnection.
        /// </summary>
        static BauabschnittModul instance;
        protected BauabschnittModul()
        {

        }
        /// <summary>
        /// Singleton.
        /// </summary>
        public static BauabschnittModul _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BauabschnittModul();
                }

                return instance;
            }
        }
        
        /// <summary>
        /// Makes this object, which may be a subclass since the constructor is protected, the one
        /// that _Instance returns from now on, replacing any instance created earlier.
        /// </summary>
        public void EstablishConnection()
        {
            instance = this;
        }
        #endregion
        public event EventHandler SelectBauAbschnittElementEvent;

        /// <summary>
        /// Both defaults carry the same name, but the first names a main group and the second a
        /// plain, so they live in different lists.
        /// </summary>
        private readonly string defaultMainGroup = "Default";
        private readonly string defaultPlainGroup = "Default";

        #region properties

        Bauabschnitt_MainGroup currentMainGroup;
        public Bauabschnitt_MainGroup CurrentMainGroup
        {
            get { return currentMainGroup; }
            private set { currentMainGroup = value; }
        }

        Bauabschnitt_Plain currentPlainGroup;
        public Bauabschnitt_Plain CurrentPlainGroup
        {
            get { return currentPlainGroup; }
            private set { currentPlainGroup = value; }
        }

        Bauabschnitt_PartArea currentPartArea;
        public Bauabschnitt_PartArea CurrentPartArea
        {
            get { return currentPartArea; }
            private set { currentPartArea = value; }
        }

        /// <summary>
        /// Unlike the other selections, the period can also be assigned from outside, not only
        /// through SetCurrentObject.
        /// </summary>
        BillingPeriod currentPeriod;
        public BillingPeriod CurrentPeriod
        {
            get { return currentPeriod; }
            set { currentPeriod = value; }
        }


		#endregion

        /// <summary>
        /// Find the Volumes inside the line, grouped by category
        /// </summary>
        /// <param name="pickedLine"></param>
        /// <returns></returns>
        public bool TryFilterPartsByCategories(GeoObjectPolyline pickedLine, List<ComponentTypeCategories> layers, out Dictionary<ComponentTypeCategories, List<Bauabschnitt_ConstructionProperty>> filteredItems)
        {
            // Closes the caller's polyline object in place, so the caller sees it closed even when
            // the method returns false.
            pickedLine.Close();

            //all body elements
            var allItems = VolumeObjectStorage.Default.FetchItemsOfAllTypes();
            //only created volumes
            var allVolumes = allItems.Select(vi => vi.VolumeObject3D);
            //make list of components type cateories
            var volumeSets = allVolumes.Where(v => v.ComponentType != null).ToLookup(v => v.ComponentType.Category);
            //we only use a part of all layers. This is a dictonary like list
            filteredItems = new Dictionary<ComponentTypeCategories, List<Bauabschnitt_ConstructionProperty>>();

            #region find all volumes that are inside the Line

            // Each requested layer gets an entry, even one with no matching volumes, because the
            // lookup returns an empty sequence for a missing category. A layer listed twice makes
            // Dictionary.Add throw.
            foreach (ComponentTypeCategories layer in layers)
            {
                //create list
                filteredItems.Add(layer, new List<Bauabschnitt_ConstructionProperty>());
                IEnumerable<VolumeObject3D> allVolumesByLayers = volumeSets[layer];
                //find all volumes that are inside a line
                filteredItems[layer] = FindObjectsInside(allVolumesByLayers, layer, pickedLine).ToList();
            }
            #endregion
            // True only when at least one layer found a volume. An empty layers list or all-empty
            // lists give false.
            if (filteredItems.Count > 0)
            {
                if (filteredItems.Values.Any(v => v.Count > 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Erstellt Rechnungs-Teilflächen für die angegebenen Bauteilkategorien
        /// </summary>
        /// <param name="AZ_ID"></param>
        /// <param name="startDate"></param>
        /// <param name="pickedLine"></param>
        /// <param name="filteredItems"></param>
		public void CreatePartsForAZ(string AZ_ID, DateTime startDate, GeoObjectPolyline pickedLine,Dictionary<ComponentTypeCategories, List<Bauabschnitt_ConstructionProperty>> filteredItems)
        {
            // Requires the output of a successful TryFilterPartsByCategories. Any null, empty or
            // all-empty input is rejected before anything is created.
            if (filteredItems == null || filteredItems.Count == 0 || !filteredItems.Values.Any(v => v.Count > 0))
                throw new ArgumentException("No volumes found");

            //create bill maingroup if needed
            if (AZ_ID != String.Empty)
                CurrentMainGroup = this.GetOrCreateMainGroupInvoice();

            string teilflName = "";
            Bauabschnitt_Plain plain;
            VolumeDescriptionPolyline border;
            Bauabschnitt_PartArea partA;
            ToolCutOutVolume toCVol = new ToolCutOutVolume();
						
            // With an AZ_ID, each layer gets a plain named after the category inside the billing
            // main group and a new part area; for example, layer Wall with AZ_ID 03 gives part
            // area Wall-03. A new area is added on every call, even if one with that name exists.
            // With an empty AZ_ID, every layer is written in turn to the single currently selected
            // part area, so SetCurrentObject must have selected one beforehand.
            foreach (ComponentTypeCategories layer in filteredItems.Keys)
            {
                teilflName = layer.ToString();

				if(AZ_ID != String.Empty)
				{
                    teilflName = teilflName + "-" + AZ_ID;
                    plain = GetOrCreatePlain(layer.ToString());
                    partA = AddPartAreaDirectly(plain,teilflName);
                }
                else
				{
                    plain = CurrentPlainGroup; 
                    partA = CurrentPartArea;
                }
                // Taken once per layer, so the finalisation time, finish date and billing period
                // of one part area all share the same instant.
                var now = DateTime.Now;
                border = new VolumeDescriptionPolyline();
                //set line
                border.Polyline = pickedLine;
                //set category
                partA.Category = layer;
                //set line o to pa
                partA.Polyline = border;
                //set additional data
                partA.ConstructionProperties.CalculationLink.Azid = AZ_ID;
                partA.ConstructionProperties.CalculationLink.FinalisationReal = now;
                partA.IFinishDate = now;
                partA.IStartDate = startDate;
                partA.ConstructionProperties.CalculationLink.IsFinalizedReal = true;
                
                //set volumes to pa. so we can calculate the volume of pa
                partA.SetConnectedObjects(filteredItems[layer]);

                //create volume
                toCVol.SetCreatedVolumesFor(partA);



                //Abrechnungszeitpunkt hinzufügen
                GARVOTOR_Abrechnungszeitraume._Instance.TestOrCreatePeriod(now, startDate);
            }
        }

        /// <summary>
        /// Keeps volumes of the given category whose triangles lie inside the line and wraps each
        /// one as a cuttable volume. The query is lazy: every enumeration re-runs the inside test
        /// and creates new wrapper objects, which is why the caller materializes it with ToList.
        /// </summary>
        private IEnumerable<Bauabschnitt_ConstructionProperty> FindObjectsInside(IEnumerable<VolumeObject3D> volumes, ComponentTypeCategories category, GeoObjectPolyline line)
        {
            var filteredValues = volumes.Where(vo =>
                // filter by category
                 vo.ComponentType?.Category == category)
                 .Where(vo3d =>
                // filter by triangles inside the line
                TriangleExtension.Inside(line, vo3d._Container.EnumerateAllTriangles().ToList(), true)
            );
            var result = filteredValues
                   //create CVO = cuttablevolume
                   .Select(vo => new Bauabschnitt_ConstructionProperty()
                   {
                       VolumeInfo = new CuttableVolumeObject(vo, CuttableBody.CuttableTypes.Volume),
                       AdditionalOptions = vo.GetBauabschnittOptions()
                   });

            return result;
        }
        /// <summary>
        /// Checks the new polyline against every part area of the same category in the billing main
        /// group. It stops at the first one that lies inside, is identical, cuts or merely
        /// neighbours it; any other relation moves on to the next part area.
        /// </summary>
        public bool TestOverlapping(GeoObjectPolyline pl, ComponentTypeCategories category)
        {
            var bauabschnittMainGroup = GetBillingMainGroup();
            // Null when SetBillingGroup reports failure or when no main group is currently set, in
            // which case no overlap is reported.
            if (bauabschnittMainGroup != null)
            {
                var cParts = bauabschnittMainGroup.Plains.SelectMany(p => p.PartAreas.Where(part => part.Category == category));
                foreach (var part in cParts)
                {
                    var test = GeometrieManager.GeoToolAreaRelation.TestRelation(pl, part.ConstructionProperties.Get_Polyline().Polyline, true);
                    switch (test)
                    {
                        case areaRelation.oneInside:
                        case areaRelation.twoIdentical:
                        case areaRelation.twoInside:
                        case areaRelation.cut:
                        case areaRelation.specialCut:
                        case areaRelation.cutWithoutPoints:
                        case areaRelation.isNeighboring:
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Bestimmt den Hauptordner der Abrechnungsvariante. Wenn nicht vorhanden wird der ordner auch erstellt.
        /// </summary>
        /// <returns></returns>
        public Bauabschnitt_MainGroup GetBillingMainGroup()
        {
            // The group returned is whatever CurrentMainGroup holds once SetBillingGroup has
            // returned true, so it can still be null.
            if (!BauabschnittData._Instance.SetBillingGroup())
            {
                return null;
            }
            //find MainGroup of Billing
            var g = CurrentMainGroup;
            return g;
        }
        /// <summary>
        /// Looks only at main groups of billing type and only at finalized part areas, matching
        /// connected objects whose VolumeInfo is the very same instance as the argument.
        /// Dictionary.Add throws if one connected object would be added twice.
        /// </summary>
        public void GetBauabschnittParteAreaBy(Object orignalObject)
        {
            Dictionary<Bauabschnitt_ConstructionProperty, Bauabschnitt_PartArea> finalElement = new Dictionary<Bauabschnitt_ConstructionProperty, Bauabschnitt_PartArea>();
            foreach (Bauabschnitt_MainGroup baumain in BauabschnittData._Instance.MainGroups)
            {
                switch (baumain.Type)
                {
                    case Bauabschnitt_VarianteType.Abrechnung:
                        {
                            foreach (Bauabschnitt_Plain plain in baumain.Plains)
                            {
                                foreach (Bauabschnitt_PartArea bauAb in plain.PartAreas)
                                {
                                    if (bauAb.IsFinalizedReal)
                                    {
                                        foreach (Bauabschnitt_ConstructionProperty connectedObject in bauAb.ConnectedObjects)
                                        {
                                            if (connectedObject.VolumeInfo == orignalObject)
                                            {
                                                finalElement.Add(connectedObject, bauAb);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// fire events
        /// </summary>
        protected virtual void Fire_SelectBauAbschnittElement()
        {

            // Without subscribers the event field is null, so calling it directly would throw.
            if (SelectBauAbschnittElementEvent != null)
            {
                SelectBauAbschnittElementEvent(this, EventArgs.Empty);
            }
        }

        #region Hauptgruppe
        /// <summary>
        /// Works only when both areas sit in the same plain, the first plain found holding the
        /// moved area. Moved is removed before target's index is read, so it always ends up
        /// directly before target. For example, with A,B,C,D, moving D to B gives A,D,B,C and
        /// moving A to C gives B,A,C,D.
        /// </summary>
        public void SortTeilflaecheAt(Bauabschnitt_PartArea moved, Bauabschnitt_PartArea target)
        {
            if (moved == target)
                return;
            if (BauabschnittData._Instance.MainGroups.Exists(main => main.Plains.Exists(plain => plain.PartAreas.Exists(area => area == moved))))
            {
                int index = BauabschnittData._Instance.MainGroups.FindIndex(main => main.Plains.Exists(plain => plain.PartAreas.Exists(area => area == moved)));
                Bauabschnitt_MainGroup mainGroup = BauabschnittData._Instance.MainGroups.ElementAt(index);
                Bauabschnitt_Plain plain2 = mainGroup.Plains.ElementAt(mainGroup.Plains.FindIndex(plain => plain.PartAreas.Exists(area => area == moved)));
                if (plain2.PartAreas.Contains(target))
                {
                    bool result = plain2.PartAreas.Remove(moved);
                    plain2.PartAreas.Insert(plain2.PartAreas.IndexOf(target), moved);
                }
            }
        }
        /// <summary>
        /// The move happens only when the target plain belongs to the same main group as the moved
        /// area. The area is appended at the end, so choosing its own plain just moves it to the
        /// last position.
        /// </summary>
        public void MoveTeilflaecheTo(Bauabschnitt_PartArea moved, Bauabschnitt_Plain targetPlain)
        {
            if (BauabschnittData._Instance.MainGroups.Exists(main => main.Plains.Exists(plain => plain.PartAreas.Exists(area => area == moved))))
            {
                int index = BauabschnittData._Instance.MainGroups.FindIndex(main => main.Plains.Exists(plain => plain.PartAreas.Exists(area => area == moved)));
                Bauabschnitt_MainGroup mainGroup = BauabschnittData._Instance.MainGroups.ElementAt(index);
                Bauabschnitt_Plain plain2 = mainGroup.Plains.ElementAt(mainGroup.Plains.FindIndex(plain => plain.PartAreas.Exists(area => area == moved)));
                if (mainGroup.Plains.Contains(targetPlain))
                {
                    bool result = plain2.PartAreas.Remove(moved);
                    targetPlain.PartAreas.Add(moved);
                }
            }
        }
        /// <summary>
        /// add new mainGroup and return it
        /// </summary>
        /// <returns></returns>
        private Bauabschnitt_MainGroup AddMainGroup()
        {
            Bauabschnitt_MainGroup newGroup = new Bauabschnitt_MainGroup();

            BauabschnittData._Instance.MainGroups.Add(newGroup);

            return newGroup;
        }

        /// <summary>
        /// Adds without any duplicate check, so the same group object can appear twice in the list.
        /// </summary>
        public void AddMainGroup(Bauabschnitt_MainGroup newGroup)
        {
            BauabschnittData._Instance.MainGroups.Add(newGroup);
        }
        /// <summary>
        /// Add new timemanagement to dictonary, and return the object
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        private Bauabschnitt_TimeManagement AddTimeManagement(Bauabschnitt_MainGroup group)
        {
            // Dictionary.Add throws if the group already has time management, so callers go
            // through GetOrCreateTimeManagement.
            Bauabschnitt_TimeManagement tagesmanagement = new Bauabschnitt_TimeManagement(group);

            BauabschnittData._Instance.TimeManagement.Add(group, tagesmanagement);
            return tagesmanagement;
        }

        /// <summary>
        /// The time management is dropped even when the group is not in the list. The result
        /// reports only whether the group itself was removed.
        /// </summary>
        private bool DeleteMainGroup(Bauabschnitt_MainGroup maingroup)
        {
            //delete time management
            DeleteTimeManagement(maingroup);

            return BauabschnittData._Instance.MainGroups.Remove(maingroup);
        }

        private void DeleteTimeManagement(Bauabschnitt_MainGroup maingroup)
        {
            if (BauabschnittData._Instance.TimeManagement.ContainsKey(maingroup))
            {
                BauabschnittData._Instance.TimeManagement.Remove(maingroup);
            }
        }

        /// <summary>
        /// Get or create the time management of a group
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public Bauabschnitt_TimeManagement GetOrCreateTimeManagement(Bauabschnitt_MainGroup group)
        {
            Dictionary<Bauabschnitt_MainGroup, Bauabschnitt_TimeManagement> management = BauabschnittData._Instance.TimeManagement;
            if (management.ContainsKey(group))
            {
                return management[group];
            }
            return AddTimeManagement(group);
        }

        /// <summary>
        /// Die Hauptgruppen in Bauabschnittsliste
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Bauabschnitt_MainGroup GetOrCreateMainGroup(string name)
        {
            // The first group whose name compares equal under the current culture is returned. A
            // new group gets only the name, and its type stays whatever the constructor sets. A
            // group with a null Name makes CompareTo throw.
            foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroups)
            {
                if (group.Name.CompareTo(name) == 0)
                {
                    return group;
                }
            }

            Bauabschnitt_MainGroup newGroup = AddMainGroup();
            newGroup.Name = name;

            return newGroup;
        }
        /// <summary>
        /// Matches on type alone, so any existing billing group is reused whatever its name, and a
        /// new one is named AZ.
        /// </summary>
        public Bauabschnitt_MainGroup GetOrCreateMainGroupInvoice()
        {
            foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroups)
            {
                if (group.Type == Bauabschnitt_VarianteType.Abrechnung)
                {
                    return group;
                }
            }

            Bauabschnitt_MainGroup newGroup = AddMainGroup();
            newGroup.Name = "AZ";
            newGroup.Type = Bauabschnitt_VarianteType.Abrechnung;
            return newGroup;
        }

        /// <summary>
        /// create a new AZ-mainGroup. Not add to dynamicData()
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public Bauabschnitt_MainGroup CloneMainGroup(Bauabschnitt_MainGroup source, string newName, Bauabschnitt_VarianteType VarianteType, DateTime startDate)
        {
            // The deep clone shares no objects with the source, so changes to the copy's plains
            // and part areas leave the source untouched.
            Bauabschnitt_MainGroup clone = SerializationTool.DeepClone(source);
            clone.Name = newName;
            clone.Type = VarianteType;
            switch (VarianteType)
            {
                case Bauabschnitt_VarianteType.Abrechnung:
                    //first time set as startdate the lasted startdate
                    SetFirstBillingperiod(clone, startDate);
                    break;
            }
            
            //no dynamicData added! user has to control later !!
            _Instance.AddMainGroup(clone);
            return clone;
        }

        /// <summary>
        /// Only the first part area of each non-empty plain is read and gets the billing ID 01. The
        /// start value is the current time and only later finalisation dates raise it. For example,
        /// with now at 10:00 and finalisations at 09:00 and 11:00, the period is tested with 11:00.
        /// </summary>
        public void SetFirstBillingperiod(Bauabschnitt_MainGroup newMainGroup, DateTime startDate)
        {
            DateTime LastStartDate = DateTime.Now;
            foreach (Bauabschnitt_Plain plain in newMainGroup.Plains)
            {
                if (plain.PartAreas.Count != 0)
                {
                    if (plain.PartAreas.First().CalculationLink.FinalisationReal > LastStartDate)
                    {
                        LastStartDate = plain.PartAreas.First().CalculationLink.FinalisationReal;
                    }
                    plain.PartAreas.First().CalculationLink.Azid = "01";
                }
            }
            GARVOTOR_Abrechnungszeitraume._Instance.TestOrCreatePeriod(LastStartDate, startDate);
        }

        public bool IsOneMainGroupTypeOfBilling()
        {
            foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroups)
            {
                switch (group.Type)
                {
                    case Bauabschnitt_VarianteType.Abrechnung:
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the argument itself when that exact instance is registered, otherwise null.
        /// GetOrCreatePlain uses this to ignore a current main group that is no longer in the list.
        /// </summary>
        internal Bauabschnitt_MainGroup GetMainGroup(Bauabschnitt_MainGroup variante)
        {
            foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroups)
            {
                if (group == variante)
                {
                    return group;
                }
            }
            return null;
        }

        /// <summary>
        /// Same reference check one level down: the plain is returned only if some registered main
        /// group holds that instance.
        /// </summary>
        internal Bauabschnitt_Plain GetPlainGroup(Bauabschnitt_Plain plain)
        {
            foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroups)
            {
                foreach (Bauabschnitt_Plain item in group.Plains)
                {
                    if (item == plain)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gives the same result as GetPlainGroup, but by searching the tree twice, once to test
        /// and once to locate.
        /// </summary>
        internal Bauabschnitt_Plain GetPlainGroupByLINQ(Bauabschnitt_Plain ebene)
        {
            Bauabschnitt_Plain gefundeneEbene = null;

            if (BauabschnittData._Instance.MainGroups.Exists(main => main.Plains.Exists(x => x == ebene)))
            {
                int index = BauabschnittData._Instance.MainGroups.FindIndex(main => main.Plains.Exists(x => x == ebene));
                Bauabschnitt_MainGroup group = BauabschnittData._Instance.MainGroups.ElementAt(index);
                gefundeneEbene = group.Plains.ElementAt(group.Plains.FindIndex(x => x == ebene));
            }
            return gefundeneEbene;
        }
        #endregion

        #region nachgang

        #region plains
        /// <summary>
        /// Searches plains of every main group by name. Only when none matches is a plain created,
        /// inside the Default main group, which is created too if needed.
        /// </summary>
        private Bauabschnitt_Plain GetOrCreatePlainGroup(string name)
        {
            foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroups)
            {
                foreach (Bauabschnitt_Plain plain in group.Plains)
                {
                    if (plain.Name.CompareTo(name) == 0)
                    {
                        return plain;
                    }
                }
            }

            Bauabschnitt_MainGroup mainGroup = GetOrCreateMainGroup(defaultMainGroup);
            Bauabschnitt_Plain newPlain = AddPlain(mainGroup);
            newPlain.Name = name;

            return newPlain;
        }
        /// <summary>
        /// return or create a plain that exist on the currentmaingroup. If one if needed
        /// outside of bauabschnitt and load and create from geoObjektPolyLine
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Bauabschnitt_Plain GetOrCreatePlain(string name)
        {
            // Unlike GetOrCreatePlainGroup, the search is limited to one main group: the current
            // one if still registered, otherwise Default.
            Bauabschnitt_MainGroup currentMainGroup = GetMainGroup(_Instance.CurrentMainGroup);
            if (currentMainGroup == null)
            {
                //create or get a new default group
                currentMainGroup = GetOrCreateMainGroup(defaultMainGroup);
            }
            
            foreach (Bauabschnitt_Plain plain in currentMainGroup.Plains)
            {
                if (plain.Name.CompareTo(name) == 0)
                {
                    return plain;
                }
            }

            return AddPlainDirectly(currentMainGroup, name);
        }

        public Bauabschnitt_Plain AddPlainDirectly(Bauabschnitt_MainGroup group, string name)
        {
            Bauabschnitt_Plain newPlain = AddPlain(group);
            newPlain.Name = name;
            return newPlain;
        }

        private Bauabschnitt_Plain AddPlain(Bauabschnitt_MainGroup group)
        {
            Bauabschnitt_Plain newPlain = new Bauabschnitt_Plain();
            group.Plains.Add(newPlain);
            return newPlain;
        }

        private bool DeletePlain(Bauabschnitt_MainGroup group, Bauabschnitt_Plain plain)
        {
            return group.Plains.Remove(plain);
        }

        /// <summary>
        /// Derived from the count alone; a plain with three areas yields 4, even when earlier
        /// numbers were deleted and 4 is already in use.
        /// </summary>
        public int GetNextPartNumber(Bauabschnitt_Plain plain)
        {
            return plain.PartAreas.Count + 1;
        }
        #endregion

        #region PartAreas
        public bool IsExisting(Bauabschnitt_Plain plain, string name)
        {
            Bauabschnitt_PartArea part;
            return IsExisting(plain, name, out part);
        }

        public bool IsExisting(Bauabschnitt_Plain plain, string name, out Bauabschnitt_PartArea area)
        {
            area = default(Bauabschnitt_PartArea);

            // A null plain is replaced by the Default plain, so this check can create the Default
            // main group and plain as a side effect.
            if (plain == default(Bauabschnitt_Plain))
            {
                plain = GetOrCreatePlainGroup(defaultPlainGroup);
            }

            foreach (Bauabschnitt_PartArea part in plain.PartAreas)
            {
                // The first part area whose text compares equal under the current culture wins;
                // later duplicates are never seen.
                if (part.IText.CompareTo(name) == 0)
                {
                    area = part;
                    return true;
                }
            }
            return false;
        }

        public Bauabschnitt_PartArea GetOrCreatePartArea(Bauabschnitt_Plain plain, string name)
        {
            Bauabschnitt_PartArea part0;
            if (IsExisting(plain, name, out part0))
            {
                return part0;
            }
            else
            {
                return AddPartAreaDirectly(plain,name);
            }
        }

        /// <summary>
        /// aufruf von Extern (import) oder von interner GetOrCreat!
        /// Schon mit der Zuordnung zur H-ebene
        /// </summary>
        /// <param name="name"></param>
        /// <param name="plain"></param>
        /// <returns></returns>
        public Bauabschnitt_PartArea AddPartAreaDirectly(Bauabschnitt_Plain plain, string name)
        {
            // Always appends a new area, with no name check; GetOrCreatePartArea is the path that
            // reuses an existing one.
            Bauabschnitt_PartArea newArea = AddPartArea(plain);
            newArea.IText = name;
            return newArea;
        }

        private Bauabschnitt_PartArea AddPartArea(Bauabschnitt_Plain plain)
        {
            Bauabschnitt_PartArea newPartArea = new Bauabschnitt_PartArea();
            plain.PartAreas.Add(newPartArea);
            return newPartArea;
        }

        private bool DeletePartArea(Bauabschnitt_Plain parentPlain, Bauabschnitt_PartArea partArea)
        {
            return parentPlain.PartAreas.Remove(partArea);
        }
        #endregion



        #endregion

        #region export
       

        internal Bauabschnitt_MainGroup GetOrCreateBauabschnittVariante(string name)
        {
            return GetOrCreateMainGroup(name);
        }

        #endregion

        #region interface

        /// <summary>
        /// All selections are cleared and the event fires before the new object is resolved, and it
        /// fires again afterwards. An object not found in the tree, or null, leaves every selection
        /// empty. Choosing a plain also sets its main group; choosing a part area sets all three.
        /// Choosing a period leaves the tree selections empty.
        /// </summary>
        public void SetCurrentObject(SerializationInterface internalObject)
        {
            currentMainGroup = null;
            currentPlainGroup = null;
            currentPartArea = null;
            currentPeriod = null;

            Fire_SelectBauAbschnittElement();

            if (internalObject is Bauabschnitt_MainGroup)
            {
                Bauabschnitt_MainGroup currentGroup = internalObject as Bauabschnitt_MainGroup;
                if (BauabschnittData._Instance.MainGroups.Contains(currentGroup))
                {
                    currentMainGroup = currentGroup;
                }
            }
            else if (internalObject is Bauabschnitt_Plain)
            {
                Bauabschnitt_Plain currentPlain = internalObject as Bauabschnitt_Plain;
                foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroups)
                {
                    if (group.Plains.Contains(currentPlain))
                    {
                        currentMainGroup = group;
                        currentPlainGroup = currentPlain;
                        break;
                    }
                }
            }
            else if (internalObject is Bauabschnitt_PartArea)
            {
                Bauabschnitt_PartArea currentPart = internalObject as Bauabschnitt_PartArea;
                bool found = false;
                // The inner break leaves only the plain loop, so the flag is needed to stop the
                // outer loop at the first match as well.
                foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroups)
                {
                    foreach (Bauabschnitt_Plain plain in group.Plains)
                    {
                        if (plain.PartAreas.Contains(currentPart))
                        {
                            currentMainGroup = group;
                            currentPlainGroup = plain;
                            currentPartArea = currentPart;
                            found = true;
                            break;
                        }
                    }
                    if (found == true)
                    {
                        break;
                    }
                }
            }
            else if (internalObject is BillingPeriod)
            {
                BillingPeriod currentPer = internalObject as BillingPeriod;
                currentPeriod = currentPer;
            }
            Fire_SelectBauAbschnittElement();
        }

        #region Schnittvolumen
        internal void UpdateVolumeNewRawData(VolumeDescription description)
        {
            // Without a cut-out line or an original object there is nothing to cut, so the stored
            // triangulation is cleared and no volume is built.
            if (description.CutoutPolyline == null || description.Originalobject == null)
            {
                description.CutoutTriangulationContainer = null;
                return;
            }
            ToolCutOutVolume toCVol = new ToolCutOutVolume();
            // The element properties are set and reset in this order right before VolumeUpdateBy
            // rebuilds the volume from the description.
            description.SetSpecificElementProperties();
            description.ResetSpecificElementProperties();
            VolumeObject3D volume3D = toCVol.VolumeUpdateBy(description);
        }


        /// <summary>
        /// add volume discription into bauabschnitt
        /// </summary>
        /// <param name="cutoutPolyline"></param>
        /// <returns></returns>
        internal bool AddVolumedescriptionPolyline(VolumeDescriptionPolyline cutoutPolyline)
        {
            // Prevents the same polyline from being registered twice; false means it was already
            // present.
            if (!BauabschnittData._Instance.Polylines.Contains(cutoutPolyline))
            {
                BauabschnittData._Instance.Polylines.Add(cutoutPolyline);
                return true;
            }
            else
            return false;
        }

        /// <summary>
        /// Remove volumedescription in bauabschnitt
        /// </summary>
        /// <param name="cutoutPolyline"></param>
        /// <returns></returns>
        internal bool DeleteVolumedescriptionPolyline(VolumeDescriptionPolyline cutoutPolyline)
        {
            return BauabschnittData._Instance.Polylines.Remove(cutoutPolyline);
        }

        /// <summary>
        /// Get all volumeDescriptions in Bauabschnitt
        /// </summary>
        /// <returns></returns>
        public List<VolumeDescriptionPolyline> GetVolumeDescriptionPolylineList()
        {
            return BauabschnittData._Instance.Polylines;
        }

        #endregion

        #region Controller
        
        #region delete & add Obj

        public bool RemoveVolumeDescriptionMainGroup(Bauabschnitt_MainGroup maingroup)
        {

            return DeleteMainGroup(maingroup);
        }
        public bool RemoveVolumeDescriptionPlain(Bauabschnitt_MainGroup parentMainGroup, Bauabschnitt_Plain plain)
        {
            return DeletePlain(parentMainGroup, plain);
        }
        public bool RemoveVolumeDescriptionPartArea(Bauabschnitt_Plain parentPlain, Bauabschnitt_PartArea partArea)
        {
            return DeletePartArea(parentPlain, partArea);
        }

        #endregion

        #endregion


        /// <summary>
        /// Generates and writes the file.
        /// True == Success
        /// </summary>
        public bool D11Export()
        {
            // Starts the global DA11 export with variants off and the second flag false, then
            // reports success without checking any result.
            bool isVariants = false;
            projectManagermentInterface._Instance.StartGlobalExportDA11(isVariants, false);
            return true;
        }



        /// <summary>
        /// True only when a billing main group exists and holds at least one part area not yet
        /// calculated.
        /// </summary>
        public bool HasDataForExportDA11()
        {
            Bauabschnitt_MainGroup BillVariant = new Bauabschnitt_MainGroup();
            bool hasBillingVariant = HasBillingVariant(out BillVariant);
            return HasNonCalculatedPartAreas(BillVariant);
        }
        
        /// <summary>
        /// Returns the first billing-type group. When there is none, the out value is a new
        /// unregistered group, which HasNonCalculatedPartAreas then rejects by its type.
        /// </summary>
        private bool HasBillingVariant(out Bauabschnitt_MainGroup billVariant)
        {
            billVariant = new Bauabschnitt_MainGroup();
            foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroups)
            {
                switch (group.Type)
                {
                    case Bauabschnitt_VarianteType.Abrechnung:
                        billVariant = group;
                        return true;
                }
            }
            return false;
        }

        private bool HasNonCalculatedPartAreas(Bauabschnitt_MainGroup billVariant)
        {
            if (billVariant.Type != Bauabschnitt_VarianteType.Abrechnung)
            {
                return false;
            }
            foreach (Bauabschnitt_Plain Plain in billVariant.Plains)
            {
                foreach (Bauabschnitt_PartArea productId in Plain.PartAreas)
                {
                    if (!productId.IsCalculated)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Requires a selected plain. The search starts at the current time, so the result is never
        /// earlier than now; for example, finish dates of yesterday and next week give next week.
        /// </summary>
        public DateTime GetLastEndDate()
        {
            if (currentPlainGroup == null)
                throw new NullReferenceException("Currentplaingroup is null");

            DateTime finishdate = DateTime.Now;
            foreach (Bauabschnitt_PartArea part in currentPlainGroup.PartAreas)
            {
                if (part.IFinishDate > finishdate)
                    finishdate = part.IFinishDate;
            }
            return finishdate;
        }

        /// <summary>
        /// Clears the billing ID of every part area in every main group, not only in the billing
        /// group.
        /// </summary>
        internal void AZ_DeleteAll()
        {
            foreach (Bauabschnitt_MainGroup variante in BauabschnittData._Instance.MainGroups)
            {
                foreach (Bauabschnitt_Plain ebene in variante.Plains)
                {
                    foreach (Bauabschnitt_PartArea teilflaeche in ebene.PartAreas)
                    {
                        DeleteAZ(teilflaeche, -1);
                    }
                }
            }
        }

        /// <summary>
        /// An id of -1 deletes unconditionally. Otherwise the stored ID is compared with the id
        /// padded to two digits: 3 matches 03, 12 matches 12, and 123 matches 123.
        /// </summary>
        private void DeleteAZ(Bauabschnitt_PartArea part, int id = -1)
        {
            var clunk = part.CalculationLink;
            if (id == -1)
            {
                part.deleteAZ();
                return;
            }
            else
            if (string.Compare(clunk.Azid, id.ToString().PadLeft(2, '0')) == 0)
            {
                part.deleteAZ();
                return;
            }
        }

        /// <summary>
        /// Searches all main groups and clears the ID on every part area that matches, not only on
        /// the first.
        /// </summary>
        internal void AZ_DeleteByID(int id)
        {
            foreach (Bauabschnitt_MainGroup variante in BauabschnittData._Instance.MainGroups)
            {
                foreach (Bauabschnitt_Plain ebene in variante.Plains)
                {
                    foreach (Bauabschnitt_PartArea teilflaeche in ebene.PartAreas)
                    {
                        DeleteAZ(teilflaeche, id);
                    }
                }
            }
        }
    }
    #endregion
}

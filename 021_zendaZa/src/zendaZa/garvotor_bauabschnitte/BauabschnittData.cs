/*
 * Holds the section data as a lazily created shared instance: lists of main groups and polylines,
 * and a map from each main group to its time management. Visible part areas are found by walking
 * the node tree under a hidden root node in three levels: visible main groups, then their visible
 * plain nodes, then their visible part-area nodes. That walk can keep only main groups of type
 * Abrechnung. DefineSerializationData writes and reads all of this through one callback. On write
 * it flattens the time-management map into a list, and on read it rebuilds the map from each
 * entry's MainGroup.
 */
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using torvaRel;
using caldero;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace zendaZa.garvotor_bauabschnitte
{
    public class BauabschnittData : talbeNia.filterFramework.IF_filterSubObjectData, talbeNia.filterFramework.IFilterBase, telsaLor.InterfaceReferenceGUID, SerializationInterface
    {
        /// <summary>
        /// Backing field for _Instance; stays null until the getter is first read.
        /// </summary>
        private static BauabschnittData _instance;

        /// <summary>
        /// The public constructor allows further instances besides the shared one. The tree helpers
        /// below always query _Instance's root node, not the root node of the instance they are
        /// called on.
        /// </summary>
        public BauabschnittData() {}
        /// <summary>
        /// Creates the shared instance on the first read and returns that same object on every
        /// later read.
        /// </summary>
        public static BauabschnittData _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new BauabschnittData();
                }
                return _instance;
            }
            private set
            {
                _instance = value; 
            }
        }
        /// <summary>
        /// Built on demand by GetRootNode. It stays null until that method is first called.
        /// </summary>
        private CommonDataObjectNode rootnode = null;
        /// <summary>
        /// Identity returned by GetID and written by serialization from version 3 on.
        /// </summary>
        private telsaLor.GUIDReferenceID _internalReferenceID = new telsaLor.GUIDReferenceID();
        
        /// <summary>
        /// One string used for all four name fields of the root node.
        /// </summary>
        private readonly string nodeNameBauabschnitte = "Bauabschnitte";

        private List<VolumeDescriptionPolyline> polylines = new List<VolumeDescriptionPolyline>();
        public List<VolumeDescriptionPolyline> Polylines { get => polylines; set => polylines = value; }

        private List<Bauabschnitt_MainGroup> mainGroups = new List<Bauabschnitt_MainGroup>();
        internal List<Bauabschnitt_MainGroup> MainGroups { get => mainGroups; set => mainGroups = value; }

        /// <summary>
        /// Keyed by main group, so there is at most one time management per group. A duplicate key
        /// during loading makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<Bauabschnitt_MainGroup, Bauabschnitt_TimeManagement> timeManagement = new Dictionary<Bauabschnitt_MainGroup, Bauabschnitt_TimeManagement>();
        internal Dictionary<Bauabschnitt_MainGroup, Bauabschnitt_TimeManagement> TimeManagement { get => timeManagement; set => timeManagement = value; }

        /// <summary>
        /// Read-only wrapper over the live list: later changes to mainGroups show through, but
        /// callers cannot add or remove entries.
        /// </summary>
        public ReadOnlyCollection<Bauabschnitt_MainGroup> MainGroupList { get => mainGroups.AsReadOnly(); }

        /// <summary>
        /// Builds the root node once and returns the same object afterwards. Its SubObjectList is
        /// what the visibility helpers walk.
        /// </summary>
        public global::torvaRel.CommonDataObjectNode GetRootNode()
        {
            if(rootnode == null)
            {
                rootnode = new CommonDataObjectNode();
                rootnode.Nodename = nodeNameBauabschnitte;
                rootnode.Typename = nodeNameBauabschnitte;
                rootnode.DisplayName = nodeNameBauabschnitte;
                rootnode.DisplayType = nodeNameBauabschnitte;
                rootnode.NodeTreeListMode = CommonDataNodeBase.NodeTreeListModeDef.AddNever;
                rootnode.IsVisible = false;
            }
            return rootnode;
        }

        /// <summary>
        /// Returns part areas under every visible main group, whatever its type.
        /// </summary>
        internal List<Bauabschnitt_PartArea> GetVisibilePartAreas()
        {
            return GetLocalVisibilePartAreas(false);
        }

        /// <summary>
        /// Returns part areas only under visible main groups of type Abrechnung.
        /// </summary>
        internal List<Bauabschnitt_PartArea> GetVisibileExportPartAreas()
        {
            return GetLocalVisibilePartAreas(true);
        }

        /// <summary>
        /// Example: the root has visible groups A (Abrechnung) and B (another type), each with one
        /// visible plain holding two visible part areas. With true only A's two part areas are
        /// returned; with false all four are returned. The cast at the end cannot fail, because
        /// each node was filtered by its InternalObject type.
        /// </summary>
        private List<Bauabschnitt_PartArea> GetLocalVisibilePartAreas(bool onlyAbrechnungVarianten)
        {
            List<Bauabschnitt_PartArea> partAreas = new List<Bauabschnitt_PartArea>();
            List<CommonDataObjectNode> visibleMainGroups = this.visibleMainGroups(onlyAbrechnungVarianten);
            // No matching main group, so the result is an empty list and the deeper levels are not
            // walked.
            if(visibleMainGroups.Count == 0)
            {
                return partAreas;
            }
            List<CommonDataObjectNode> plainNodes = new List<CommonDataObjectNode>();
            foreach (CommonDataObjectNode mainGroup in visibleMainGroups)
            {
                plainNodes.AddRange(GetVisibleNodeByType<Bauabschnitt_Plain>(mainGroup));
            }
            List<CommonDataObjectNode> partareaNodes = new List<CommonDataObjectNode>();
            foreach (CommonDataObjectNode plainNode in plainNodes)
            {
                partareaNodes.AddRange(GetVisibleNodeByType<Bauabschnitt_PartArea>(plainNode));
            }
            foreach (CommonDataObjectNode partareaNode in partareaNodes)
            {
                partAreas.Add((Bauabschnitt_PartArea)partareaNode.InternalObject); 
            }
            return partAreas;
        }

        /// <summary>
        /// Returns true as soon as any visible main group under the shared root is of type
        /// Abrechnung. The backward scan order does not change the result.
        /// </summary>
        public bool HasCalculationData()
        {
            List<CommonDataObjectNode> localVisibleMainGroups = GetVisibleNodeByType<Bauabschnitt_MainGroup>(BauabschnittData._Instance.GetRootNode());
            for (int i = localVisibleMainGroups.Count - 1; i >= 0; i--)
            {
                if(((Bauabschnitt_MainGroup)localVisibleMainGroups[i].InternalObject).Type == Bauabschnitt_VarianteType.Abrechnung){
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Forwards to every stored time management, ignores their individual results and always
        /// reports true.
        /// </summary>
        public bool RefreshAfterLoading()
        {
            foreach (Bauabschnitt_TimeManagement times in timeManagement.Values)
            {
                _ = times.RefreshAfterLoading();
            }
            return true;
        }

        /// <summary>
        /// The loop runs backwards so that RemoveAt(i) only shifts entries that were already
        /// checked. When the flag is false, no entry is removed and every visible main group is
        /// returned.
        /// </summary>
        private List<CommonDataObjectNode> visibleMainGroups(bool onlyAbrechnungVarianten)
        {
            List<CommonDataObjectNode> localVisibleMainGroups = GetVisibleNodeByType<Bauabschnitt_MainGroup>(BauabschnittData._Instance.GetRootNode());
            for (int i = localVisibleMainGroups.Count-1; i >= 0; i--)
            {
                if(onlyAbrechnungVarianten) {
                    if(((Bauabschnitt_MainGroup)localVisibleMainGroups[i].InternalObject).Type != Bauabschnitt_VarianteType.Abrechnung)
                    {
                        localVisibleMainGroups.RemoveAt(i);
                    }
                }
            }
            return localVisibleMainGroups;
        }

        /// <summary>
        /// Looks only at the direct children of node, not deeper levels. Children with a null
        /// InternalObject or with IsVisible not true are skipped. The is T test also matches
        /// subclasses of T.
        /// </summary>
        private List<CommonDataObjectNode> GetVisibleNodeByType<T>(CommonDataObjectNode node)
        {
            List<CommonDataObjectNode> presentList = new List<CommonDataObjectNode>();
            foreach (CommonDataObjectNode subsort in node.SubObjectList)
            {
                if (subsort.InternalObject != null)
                {
                    SerializationInterface internalObject = subsort.InternalObject;
                    if (internalObject is T)
                    {
                        if (subsort.IsVisible == true)
                        {
                            presentList.Add(subsort);
                        }
                    }
                }
            }
            return presentList;
        }

        /// <summary>
        /// If the current main group is already of type Abrechnung, nothing changes and the result
        /// is true. Otherwise the first Abrechnung group in mainGroups list order becomes the
        /// current object, whether it is visible or not. If there is none, the result is false and
        /// the current group is left as it was.
        /// </summary>
        public bool SetBillingGroup()
        {
            if(BauabschnittModul._Instance.CurrentMainGroup != null)
            {
                if(BauabschnittModul._Instance.CurrentMainGroup.Type == Bauabschnitt_VarianteType.Abrechnung)
                {
                    return true;
                }
            }
            foreach (Bauabschnitt_MainGroup mainGroup in MainGroupList)
            {
                if(mainGroup.Type == Bauabschnitt_VarianteType.Abrechnung)
                {
                    BauabschnittModul._Instance.SetCurrentObject(mainGroup);
                    return true;
                }
            }
            return false;
        }

        public telsaLor.GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        /// <summary>
        /// Each version branch fixes the order in which fields pass through the callback, so the
        /// calls within a branch must keep their order. Version 3 adds the reference ID in front of
        /// the version 2 layout, and version 4 adds NegativeModels.Default in front of the ID.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(4);

            if(cb.SerializationVersion == 4)
            {
                SerializationInterface x = cb.AddObject(zendaZa.ixderen.Koerper3DFunctions.BAP.NegativeModels.Default);
                    cb.AddObject(_internalReferenceID);
                cb.AddGenericObjectList(mainGroups);
                cb.AddGenericObjectList(polylines);
                // On write this list is filled from the map's values. On read its entries are
                // mapped back into the dictionary after the callback has processed it.
                List<Bauabschnitt_TimeManagement> timeManagements = new List<Bauabschnitt_TimeManagement>();
                if (cb.IsWriteMode())
                {
                    foreach (Bauabschnitt_TimeManagement timeManagement in timeManagement.Values)
                    {
                        timeManagements.Add(timeManagement);
                    }
                }
                cb.AddGenericObjectList(timeManagements);
                if (cb.IsReadMode())
                {
                    foreach (Bauabschnitt_TimeManagement timeManagement in timeManagements)
                    {
                        Bauabschnitt_MainGroup mainGroup = timeManagement.MainGroup;
                        // An entry without a MainGroup is not added to the map. A message box is
                        // shown and loading continues with the next entry.
                        if (mainGroup != null)
                        {
                            try
                            {
                                // Two loaded entries with the same main group make Add throw. The
                                // catch rethrows the exception unchanged, so the load stops there.
                                this.timeManagement.Add(mainGroup, timeManagement);
                            }
                            catch (Exception)
                            {

                                throw;
                            }
                        }
                        else
                        {
                            _ = garvotorMessageBox.ShowMessage("Die geladenen TimeManagements der Baustellengruppen konnten nicht korrekt auf die Baustellengruppen abgebildet werden. Bitte Bug-Report erstellen.");
                        }
                    }
                }
            }

            if (cb.SerializationVersion == 3)
            {
                // From here on the layout matches version 4 except that NegativeModels.Default is
                // absent.
                SerializationInterface tmp = cb.AddObject(_internalReferenceID);
                cb.AddGenericObjectList(mainGroups);
                cb.AddGenericObjectList(polylines);
                List<Bauabschnitt_TimeManagement> timeManagements = new List<Bauabschnitt_TimeManagement>();
                if (cb.IsWriteMode())
                {
                    foreach (Bauabschnitt_TimeManagement timeManagement in timeManagement.Values)
                    {
                        timeManagements.Add(timeManagement);
                    }
                }
                cb.AddGenericObjectList(timeManagements);
                if (cb.IsReadMode())
                {
                    foreach (Bauabschnitt_TimeManagement timeManagement in timeManagements)
                    {
                        Bauabschnitt_MainGroup mainGroup = timeManagement.MainGroup;
                        if (mainGroup != null)
                        {
                            try
                            {
                                this.timeManagement.Add(mainGroup, timeManagement);
                            }
                            catch (Exception)
                            {

                                throw;
                            }
                        }
                        else
                        {
                            _ = garvotorMessageBox.ShowMessage("Die geladenen TimeManagements der Baustellengruppen konnten nicht korrekt auf die Baustellengruppen abgebildet werden. Bitte Bug-Report erstellen.");
                        }
                    }
                }
            }
            else if (cb.SerializationVersion == 2)
            {
                // Version 2 has no reference ID, so _internalReferenceID keeps the value from its
                // field initializer.
                cb.AddGenericObjectList(mainGroups);
                cb.AddGenericObjectList(polylines);
                List<Bauabschnitt_TimeManagement> timeManagements = new List<Bauabschnitt_TimeManagement>();
                if (cb.IsWriteMode())
                {
                    foreach (Bauabschnitt_TimeManagement timeManagement in timeManagement.Values)
                    {
                        timeManagements.Add(timeManagement);
                    }
                }
                cb.AddGenericObjectList(timeManagements);
                if (cb.IsReadMode())
                {
                    foreach (Bauabschnitt_TimeManagement timeManagement in timeManagements)
                    {
                        Bauabschnitt_MainGroup mainGroup = timeManagement.MainGroup;
                        if (mainGroup != null)
                        {
                            try
                            {
                                this.timeManagement.Add(mainGroup, timeManagement);
                            }
                            catch (Exception)
                            {

                                throw;
                            }
                        }
                        else
                        {
                            _ = garvotorMessageBox.ShowMessage("Die geladenen TimeManagements der Baustellengruppen konnten nicht korrekt auf die Baustellengruppen abgebildet werden. Bitte Bug-Report erstellen.");
                        }
                    }
                }
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(mainGroups);
                cb.AddGenericObjectList(polylines);
                // Version 1 stored volume descriptions. They pass through the callback into a
                // local list that is then dropped, so nothing from them reaches this object's
                // state.
                List<VolumeDescription> volumeDescriptions = new List<VolumeDescription>();
                cb.AddGenericObjectList(volumeDescriptions);
            }
        }

        /// <summary>
        /// Accepts every filter: the argument is never read and the result is always true.
        /// </summary>
        public bool IF_PerformfilterSubObjectData(talbeNia.filterFramework.filterSubObjectData filter)
        {
            return true;
        }
    }
}

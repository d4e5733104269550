/*
 * Builds the project tree branch for 3D bodies and defines the containers that hold per-station
 * data for volume objects. RefreshNodeData rebuilds that branch from the current project's
 * Koerper3DSource groups, fills each group through RefreshSubNodeData, and then appends a branch
 * for the macro groups and lines of BmMacroStorage.Default. Visibility is carried over from the
 * previous nodes by comparing InternalObject values. UpdateProjectDataNodes runs this rebuild and
 * then asks the base module to refresh its nodes. The station and variable containers read and
 * write their fields through versioned DefineSerializationData, and
 * VolumeObjectAbsenkbereichContainer derives an inner range from two stations.
 */
using ixderen;
using torvaRel;
using solsaBex;
using solvino.zalroRia.BMMacros;
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa.torvaRel
{
    public static class CommonData3DKoerperTool
    {
        /// <summary>
        /// Looks up, or creates, the child of the project root that uses the 3D body node type
        /// name. It dereferences the project chain without checks, so RefreshNodeData tests that
        /// chain for null before calling it.
        /// </summary>
        public static CommonDataObjectNode GetRootNode()
        {
            var cNode = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(Steuerbauwerk3DResources.IDS_NODENAME3DKOERPER);
            return cNode;
        }

        public static void RefreshNodeData()
        {
            // current root Node

            if (caltaBex.projectManagermentInterface._Instance?.CurrentMasterProject?.ProjectNodeData?.ProjectRootNode is null)
                return;

            // Collects the current children so their IsVisible flags can still be read after the
            // child list has been cleared and rebuilt.
            List<CommonDataObjectNode> oldTreeNodes = [];
            var cNode = GetRootNode();

            if (cNode == null)
                return;
            cNode.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;

            // The branch root holds the whole 3D body source, while each group node below it holds
            // a single group.
            cNode.InternalObject = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource;

            if (cNode.GetSubObjectList().Count > 0)
                oldTreeNodes.AddRange(cNode.GetSubObjectList());
            cNode.GetSubObjectList().Clear();
            // split alle groups
            foreach (var item in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.DreiDKoerperGruppen)
            {
                var aNode = new CommonDataObjectNode();
                aNode.DisplayType = Steuerbauwerk3DResources.IDS_NODENAME3DKOERPERGROUP;
                aNode.DisplayName = item.Name;
                aNode.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
                aNode.InternalObject = item;

                // The first old node whose InternalObject is == to this group supplies IsVisible.
                // If nothing matches, the new node keeps its default visibility.
                foreach (var item1 in oldTreeNodes)
                {
                    if (item1.InternalObject == aNode.InternalObject)
                    {
                        aNode.IsVisible = item1.IsVisible;
                        break;
                    }
                }

                // Fills the new group node with one child per object in the group before the group
                // node is attached to the root.
                RefreshSubNodeData(aNode);

                cNode.AddSubNode(aNode);
            }

            // The macro branch is built fresh on every refresh. Its children take their checkbox
            // state from each group's or line's own Visible flag, not from old tree nodes.
            var macStore = BmMacroStorage.Default;

            CommonDataObjectNode anMacNode = new CommonDataObjectNode()
            {
                DisplayName = DrawOrderGroupTypes.DynamischeBauteilmakros.GetDescription(),
                InternalObject = macStore,
                NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled,
                IsVisibleByNode = true,
                HasCheckBox = true
            };

            // Groups are added before single lines, so in the tree all macro groups come ahead of
            // the ungrouped lines.
            if (macStore.HasGroups)
            {
                foreach (BmMacroLineGroup item in macStore.Grouped.Values)
                {
                    anMacNode.AddSubNode(new CommonDataObjectNode()
                    {
                        DisplayName = item.Name,
                        InternalObject = item,
                        NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled,
                        IsVisible = item.Visible,
                        HasCheckBox= true
                    });
                }
            }

            if (macStore.HasLines)
            {
                foreach (var item in macStore.Lines.Values)
                {
                    anMacNode.AddSubNode(new CommonDataObjectNode()
                    {
                        DisplayName = item.Name,
                        InternalObject = item,
                        NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled,
                        IsVisible = item.Visible,
                        HasCheckBox = true
                    });
                }
            }

            // The macro branch is attached only when storage yielded at least one group or line.
            // An empty storage adds no node.
            if (anMacNode.SubObjectList.Count > 0)
                cNode.AddSubNode(anMacNode);
        }

        /// <summary>
        /// Rebuilds the children only when the node holds a CommonData3DKoerperGroupBase. For any
        /// other InternalObject the existing children are left as they are.
        /// </summary>
        private static void RefreshSubNodeData(CommonDataObjectNode node)
        {
            List<CommonDataObjectNode> oldTreeNodes = [];
            var aNode = node;

            if (aNode.GetSubObjectList().Count > 0)
                oldTreeNodes.AddRange(aNode.GetSubObjectList());
            if (aNode.InternalObject is CommonData3DKoerperGroupBase aGroup)
            {
                aNode.GetSubObjectList().Clear();

                foreach (var item in aGroup.GetObjects())
                {
                    CommonDataObjectNode aNewNode = new CommonDataObjectNode();
                    aNewNode.DisplayType = item.DisplayType;
                    aNewNode.DisplayName = item.DisplayName;
                    aNewNode.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
                    aNewNode.InternalObject = item;

                    // Lets the body object link itself to its new tree node before that node is
                    // added.
                    bool hasSetNode = item.SetNode(aNewNode);

                    // Restores visibility by matching InternalObject against the children that
                    // existed before the clear, the same way RefreshNodeData does for groups.
                    foreach (var item1 in oldTreeNodes)
                    {
                        if (item1.InternalObject == aNewNode.InternalObject)
                        {
                            aNewNode.IsVisible = item1.IsVisible;
                            break;
                        }
                    }

                    aNode.AddSubNode(aNewNode);
                }
            }
        }

        /// <summary>
        /// The data nodes are rebuilt first so that the following full refresh shows the new tree.
        /// The refresh is skipped when no base module instance exists.
        /// </summary>
        public static void UpdateProjectDataNodes()
        {
            RefreshNodeData();

            baseModuleInterface._Instance?.RefreshCompleteNodes();
        }


    }


    public class VolumeObjectStationContainer : SerializationInterface
    {
        public double Station = 0;
        public List<VolumeObjectVariableValueContainer> Variables = [];

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Writes version 1. When reading data of any other version, Station and Variables keep
            // their defaults.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddDouble(ref Station);
                cb.AddGenericObjectList(Variables);
            }
        }

        /// <summary>
        /// Each variable is copied through its own CreateCopy, so editing the copy's list or values
        /// leaves the original untouched.
        /// </summary>
        internal VolumeObjectStationContainer CreateCopy()
        {
            return new VolumeObjectStationContainer()
            {
                Station = this.Station,
                Variables = this.Variables.Select(v => v.CreateCopy()).ToList()
            };
        }
    }

    public class VolumeObjectMakroStationContainer : SerializationInterface
    {
        private Guid macroGuid = Guid.Empty;
        public double Station = 0;

        private zendeRa.garvotorProfileMacro macro = null;

        /// <summary>
        /// Set only through CreateCopy(true). While set, LastContainer and SetLastVolumes also
        /// write the same value into this parent, so results produced on a copy appear on the
        /// original.
        /// </summary>
        private VolumeObjectMakroStationContainer copyParent = null;
        private macroUserSetting macroSetting = new macroUserSetting();
        private VolumeObjectPersistentVolumeContainer lastCreatedContainer = null;
        /// <summary>
        /// Maps each volume created from the macro to a Guid and the macro part it came from. It is
        /// replaced as a whole by SetLastVolumes and never merged.
        /// </summary>
        private Dictionary<zalroRia.VolumeObject3D, (Guid gd, zendeRa.partOfMacro pom)> lastCreatedVolumes = [];

        public VolumeObjectMakroStationContainer()
        {

        }


        public VolumeObjectMakroStationContainer(double station, zendeRa.garvotorProfileMacro macro)
        {
            Station = station;
            // Goes through SetMacro so the GUID is taken from the macro when it provides one.
            SetMacro(macro);
        }

        public VolumeObjectPersistentVolumeContainer LastContainer
        {
            get => lastCreatedContainer;
            set
            {
                if (copyParent != null)
                    copyParent.lastCreatedContainer = value;
                lastCreatedContainer = value;
            }
        }
        public IReadOnlyDictionary<zalroRia.VolumeObject3D, (Guid, zendeRa.partOfMacro)> LastVolumes
        {
            get => lastCreatedVolumes;
        }
        /// <summary>
        /// Stores the given dictionary by reference in this container and, when present, in the
        /// copy parent, so both share one instance.
        /// </summary>
        public void SetLastVolumes(Dictionary<zalroRia.VolumeObject3D, (Guid, zendeRa.partOfMacro)> volumes)
        {
            if (copyParent != null)
                copyParent.lastCreatedVolumes = volumes;
            lastCreatedVolumes = volumes;
        }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 2 appends the macro settings after the fields of version 1. Data read as
            // version 1 keeps the default settings: no mirroring and an empty insert point name.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddDouble(ref Station);
                macro = cb.AddObjectNullable<zendeRa.garvotorProfileMacro>(macro);
                macroGuid = cb.AddGUID(macroGuid);
                _ = cb.AddObject(macroSetting);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddDouble(ref Station);
                macro = cb.AddObjectNullable<zendeRa.garvotorProfileMacro>(macro);
                macroGuid = cb.AddGUID(macroGuid);
            }

            // After reading, the macro's internal references are rebuilt. Any exception from that
            // step is swallowed, so loading still finishes with the macro as read.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                if (macro != null)
                {
                    try
                    {
                        //Damit auch nach dem Speichern/Laden noch die IDs verknüpft sind.
                        zendeRa.macroManager.createInternalReferences(macro);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Sets the macro and the guid
        /// </summary>
        /// <param name="macro"></param>
        /// <returns>True, if the macro had a true GUID</returns>
        public bool SetMacro(zendeRa.garvotorProfileMacro macro)
        {
            bool trueGuid = false;
            // Only macros that implement InterfaceReferenceGUID set macroGuid. For any other
            // macro, including null, the GUID from earlier keeps its value.
            if (macro is telsaLor.InterfaceReferenceGUID aRef)
            {
                macroGuid = aRef.GetID().GetGUID();
                trueGuid = true;
            }
            this.macro = macro;
            return trueGuid;
        }

        public void SetMacroSetting(object settings)
        {
            // Input that is not a macroUserSetting, including null, is ignored and the current
            // settings stay.
            if (settings is macroUserSetting mus)
            {
                macroSetting = mus;
            }
        }


        public Guid MacroGuid
        {
            get => macroGuid;
        }
        public zendeRa.garvotorProfileMacro Macro
        {
            get => macro;
        }
        public macroUserSetting MacroSetting
        {
            get => macroSetting;
        }

        internal VolumeObjectMakroStationContainer CreateCopy(bool setConnectionToCopy)
        {
            // The copy shares the same macro and settings instances, not copies of them. Its last
            // container and last volumes start out empty because the field initializers run.
            var copy = new VolumeObjectMakroStationContainer()
            {
                macro = this.macro,
                macroGuid = this.macroGuid,
                Station = this.Station,
                macroSetting = this.macroSetting
            };
            if (setConnectionToCopy)
                copy.copyParent = this;
            return copy;
        }

        public bool MirrorMacro => macroSetting.MirrorMacro;

        /// <summary>
        /// Resolves the insert point in this order: the point named by PointOfInsert, then the
        /// macro's einfuegePunkt, then a new macroPoint. With no macro it returns a new macroPoint,
        /// so the result is never null.
        /// </summary>
        public zendeRa.macroPoint GetMacroEinfuegePunkt()
        {
            zendeRa.macroPoint rep = macro?.GetPointByName(macroSetting.PointOfInsert);

            rep ??= macro?.einfuegePunkt;

            rep ??= new zendeRa.macroPoint();
            return rep;
        }


        /// <summary>
        /// Holds the user's choices for placing a macro: whether to mirror it and which named point
        /// to insert it at.
        /// </summary>
        public class macroUserSetting : SerializationInterface
        {
            private bool mirrorMacro = false;

            private string pointOfInsert = string.Empty;

            public macroUserSetting()
            {

            }

            public macroUserSetting(bool mirrorMacro, string pointOfInsertName)
            {
                this.mirrorMacro = mirrorMacro;
                pointOfInsert = pointOfInsertName;
            }
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                if (cb.SerializationVersion == 1)
                {
                    // The string is written before the bool, and reading depends on that same
                    // order.
                    cb.AddString(ref pointOfInsert);
                    cb.AddBool(ref mirrorMacro);
                }
            }

            public bool MirrorMacro
            {
                get => mirrorMacro;
                set => mirrorMacro = value;
            }

            public string PointOfInsert
            {
                get => pointOfInsert;
                set => pointOfInsert = value;
            }

        }
    }

    /// <summary>
    /// Records the last state synchronized from a macro station: the storage container, its volume
    /// IDs, and the macro and part that each volume came from.
    /// </summary>
    internal class SyncIDMap : SerializationInterface
    {
        internal Guid lastSeenMacroID = Guid.Empty;
        internal double lastSeenStation = -1;
        internal Guid syncStorageContainerID = Guid.Empty;
        internal List<Guid> syncStorageVolumeIds = [];

        //VolumeGuid->(MakroObjektGuid,PartOfMakro)
        internal Dictionary<Guid, (Guid, Guid)> storageVolumeToMacroPartofMacro = [];

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 adds no fields, so the values of this map exist only in memory and are not
            // saved.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
            }
        }
        /// <summary>
        /// Stores the given list and dictionary by reference. lastSeenMacroID is the first macro
        /// GUID found in the dictionary values. For example, values (A,p1), (B,p2), (A,p3) give A.
        /// An empty dictionary gives Guid.Empty.
        /// </summary>
        internal void SetSync(Guid containerID, List<Guid> volumeIds, Dictionary<Guid, (Guid, Guid)> storageVolumeToMacroPartofMacro, double station)
        {
            syncStorageContainerID = containerID;
            syncStorageVolumeIds = volumeIds;
            this.storageVolumeToMacroPartofMacro = storageVolumeToMacroPartofMacro;
            var macroIds = storageVolumeToMacroPartofMacro.Values.GroupBy(x => x.Item1);
            var nrMacrIds = macroIds.Count();
            lastSeenMacroID = macroIds.FirstOrDefault()?.Key ?? Guid.Empty;
            lastSeenStation = station;
        }

    }

    /// <summary>
    /// Pairs a user variable with the value it takes at a given station.
    /// </summary>
    public class VolumeObjectVariableValueContainer : SerializationInterface
    {
        public double NewValueAtStation = 0;
        public zendeRa.userVariable Variable = new zendeRa.userVariable();


        public VolumeObjectVariableValueContainer()
        {

        }
        public VolumeObjectVariableValueContainer(zendeRa.userVariable variable, double newStationValue)
        {
            Variable = variable;
            NewValueAtStation = newStationValue;
        }


        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // The variable object is written before the value, and reading depends on that
                // same order.
                _ = cb.AddObject(Variable);
                cb.AddDouble(ref NewValueAtStation);
            }
        }

        internal VolumeObjectVariableValueContainer CreateCopy()
        {
            return new VolumeObjectVariableValueContainer()
            {
                NewValueAtStation  = this.NewValueAtStation,
                Variable = this.Variable.CreateCopy()
            };
        }
    }

    /// <summary>
    /// Describes a lowering range between two stations. The transition width is fixed at 1 because
    /// it has no setter.
    /// </summary>
    public class VolumeObjectAbsenkbereichContainer
    {
        private double vonStation = 0;
        private double bisStation = 0;
        private double uebergang = 1;

        public VolumeObjectAbsenkbereichContainer()
        {
        }



        public double VonStation
        {
            get => vonStation;
            set => vonStation = value;
        }

        public double BisStation
        {
            get => bisStation;
            set => bisStation = value;
        }

        /// <summary>
        /// Start of the inner range, one transition width after VonStation. For example, VonStation
        /// 10 gives 11.
        /// </summary>
        public double AbsenkBereichVon
        {
            get => vonStation + uebergang;
        }
        /// <summary>
        /// End of the inner range, one transition width before BisStation. For example, BisStation
        /// 20 gives 19, and a range shorter than 2 gives an end that lies before the start.
        /// </summary>
        public double AbsenkbereichBis
        {
            get => bisStation - uebergang;
        }
    }
}

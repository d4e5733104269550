/*
 * Holds the named 3D-body groups of a data container and exposes them as a tree node. It reports
 * visibility, an icon and property-grid data, serializes its reference ID and group list, and
 * passes removal and extraction requests on to every group. Groups are kept in one list in
 * insertion order and looked up by name; GetOrCreate3DKoerperGroupByName appends a new internal
 * group when no match is found. After deserialization, RefreshAfterLoading lets each group rebuild
 * its state, and removing a group also drops its draw buffer where it has one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using solsaBex;

using solvino.zalroRia.BMMacros;

using lorlaZa;

using zendeRa;

using telsaLor;

using caldero;

using zalroRia;

namespace zendaZa.torvaRel
{
    public class CommonData3DKoerperSource
        : InterfaceReferenceGUID,
            SerializationInterface,
            INodeCheckVisibility,
            garvotor_interface_node_sortEnabled,
            garvotor_interface_node_iconname,
            isl_interface_property

    {
        /// <summary>
        /// Reference ID returned by GetID; it is serialized only under version 2, otherwise the
        /// freshly created instance stays in place.
        /// </summary>
        GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        /// <summary>
        /// Groups in insertion order; neither AddGroup nor Add3DKoerperGroup prevents two groups
        /// with the same name.
        /// </summary>
        private List<CommonData3DKoerperGroupBase> dreiDKoerperGruppen = new List<CommonData3DKoerperGroupBase>();

        #region interface INodeCheckVisibility
        /// <summary>
        /// The node is visible as soon as one group has a positive count, or when the global macro
        /// storage holds elements even if every group is empty.
        /// </summary>
        public bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
        {
            foreach (var dreiDKoerperGruppe in dreiDKoerperGruppen)
            {
                if (dreiDKoerperGruppe.GetCount() > 0)
                {
                    return true;
                }
            }

            if (BmMacroStorage.Default.HasElements)
            {
                return true;
            }


            return false;

        }
        #endregion

        #region interface InterfaceReferenceGUID
        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }
        #endregion

        #region interface SerializationInterface
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            const int current_version = 2;
            // HandleVersion runs before the branch so SerializationVersion reflects the version
            // being read or written; version 2 data carries the reference ID before the group
            // list, any other version only the group list.
            cb.HandleVersion(current_version);

            if (cb.SerializationVersion == current_version)
            {
                cb.AddObject(_internalReferenceID);
                

                cb.AddGenericObjectList(dreiDKoerperGruppen);
            }
            else
            {
                cb.AddGenericObjectList(dreiDKoerperGruppen);
            }
        }

        internal void RefreshAfterLoading()
        {
            // Delegates to each group in list order; call it once loading has filled the list.
            foreach (var group in this.dreiDKoerperGruppen)
            {
                group.RefreshAfterLoading();
            }
        }

        #endregion


        /// <summary>
        /// Read-only wrapper over the live list, so later additions and removals show through it.
        /// </summary>
        public IReadOnlyList<CommonData3DKoerperGroupBase> DreiDKoerperGruppen => dreiDKoerperGruppen.AsReadOnly();

        public void Add3DKoerperGroup(CommonData3DKoerperGroupInternal group)
        {
            dreiDKoerperGruppen.Add(group);
        }

        public CommonData3DKoerperGroupBase AddGroup(CommonData3DKoerperGroupBase group)
        {
            dreiDKoerperGruppen.Add(group);
            return group;
        }

        public CommonData3DKoerperGroupInternal GetStandard3DKoerperGroup()
        {
            return GetOrCreate3DKoerperGroupByName(CommonData3DKoerperGroupInternal.StandardGroupName);
        }

        public CommonData3DKoerperGroupInternal GetOrCreate3DKoerperGroupByName(string name)
        {
            // The cast yields null when a same-named group is not an internal group, and then a
            // second group with that name is appended.
            CommonData3DKoerperGroupInternal groupResult = GetGroupByName(name) as CommonData3DKoerperGroupInternal;
            if (groupResult == null)
            {
                groupResult = new CommonData3DKoerperGroupInternal();
                groupResult.Name = name;
                dreiDKoerperGruppen.Add(groupResult);
            }
            return groupResult;
        }

        public CommonData3DKoerperGroupBase GetGroupByName(string name)
        {
            CommonData3DKoerperGroupBase result = null;
            foreach (CommonData3DKoerperGroupBase group in dreiDKoerperGruppen)
            {
                // Uses culture-sensitive string.CompareTo; the first match in list order wins, and
                // null is returned when none matches.
                if (group.Name.CompareTo(name) == 0)
                {
                    result = group;
                    break;
                }
            }
            return result;
        }

        public void Remove3DKoerperGroup(CommonData3DKoerperGroupInternal group)
        {
            int index = dreiDKoerperGruppen.IndexOf(group);
            if (index >= 0)
            {
                dreiDKoerperGruppen.RemoveAt(index);
                // The draw buffer is dropped only when the group was actually in the list.
                group.GetDrawDataBuffer().Remove();
            }
        }

        public void RemoveGroup(CommonData3DKoerperGroupBase group)
        {
            int index = dreiDKoerperGruppen.IndexOf(group);
            if (index >= 0)
            {
                // Groups that do not implement garvotor_interface_bufferedDrawable are removed
                // without touching any draw buffer.
                dreiDKoerperGruppen.RemoveAt(index);
                (group as garvotor_interface_bufferedDrawable)?.GetDrawDataBuffer().Remove();
            }
        }


        public bool Remove3DKoerper(VolumeObjectConstructionContainer deleteCandidate)
        {
            if (deleteCandidate == null)
            {
                throw new ArgumentNullException(nameof(deleteCandidate));
            }

            bool hadModifyActions = false;
            foreach (var group in dreiDKoerperGruppen)
            {
                // The |= operator evaluates every group without short-circuiting, so the candidate
                // is removed from all groups holding it; the result is true if any group reported
                // a change.
                hadModifyActions |= group.RemoveObject(deleteCandidate);
            }

            return hadModifyActions;
        }

        public bool RemoveObject(object deleteCandidate)
        {
            var hadModifyActions = false;

            foreach (var group in dreiDKoerperGruppen)
            {
                hadModifyActions |= group.RemoveObject(deleteCandidate);
            }

            return hadModifyActions;
        }

        public bool HasAnyData()
        {
            if (dreiDKoerperGruppen.Count == 0)
            {
                return false;
            }

            // True only when at least one group has a positive count; an empty list was already
            // answered with false.
            if (dreiDKoerperGruppen.Where(x => x.GetCount() > 0).Any())
            {
                return true;
            }

            return false;
        }

        #region interface solsaBex.garvotor_interface_node_*
        public string IF_GetNodeSortString()
        {
            return "000000000";
        }

        public string GetNodeIconName()
        {
            return "triangulated";
        }
        #endregion

        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // Builds one property group whose selected object is a PropertyData snapshot;
            // GroupCount is the list size at call time, e.g. 3 for three groups whether empty or
            // not.
            var interactivePropertyData = new graphicInteractivePropertyData();


            var group1 = new graphicInteractivePropertyGroup();
            interactivePropertyData.AddGroup(group1);

            PropertyData p = new PropertyData
            {
                Type = "TIN-Container",
                Name = "TIN",
                GroupCount = dreiDKoerperGruppen.Count
            };


            group1.SelectedObject = p;

            return interactivePropertyData;
        }

        public IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(VolumeObjectDirectoryStorage directoryStorage)
        {
            // Deferred: the groups are enumerated when the result is iterated, not when this
            // method is called.
            return dreiDKoerperGruppen.SelectMany(g => g.ExtractVolumeObjects(directoryStorage));
        }

        public IEnumerable<(Guid, garvotorProfileMacro)> ExtractMacroIds()
        {
            return dreiDKoerperGruppen.SelectMany(g => g.ExtractMacroIds());
        }

        /// <summary>
        /// wird nur innerhalb dieser Klasse verwendet
        /// </summary>
        class PropertyData : graphicInteractivePropertyDataBase
        {

            [System.ComponentModel.DisplayName("Bezeichnung")]
            [System.ComponentModel.Description("der Name des Speichers")]
            [System.ComponentModel.Category("Identifikation")]
            [System.ComponentModel.ReadOnly(true)]
            public string Name { get; set; }



            /// <summary>
            /// Browsable(false) hides Type from the property grid, while Name and GroupCount stay
            /// visible as read-only values.
            /// </summary>
            [System.ComponentModel.Category("Identifikation")]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.DisplayName("Typ")]
            [System.ComponentModel.Description("der Typ")]
            public string Type { get; set; }



            [System.ComponentModel.Category("Statistik")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description("die Anzahl der Gruppen")]
            [System.ComponentModel.DisplayName("Anzahl Gruppen")]
            public int GroupCount { get; set; }

        }
    }
}

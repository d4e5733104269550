/*
 * Holds the display name, description, icon name and sort string for a tree node and answers the
 * node interfaces from these fields, along with a per-instance reference ID. Serialization is
 * versioned and carries the ID plus two strings. Node visibility depends on having subnodes, and
 * global changes are pushed onto this object by each transfer tool in turn.
 */
using System.Collections.Generic;
using solvino;
using telsaLor;


namespace solsaBex
{
    /// <summary>
    /// Stellt ein Dummy-Interface bereit,
    /// das alle erforderlichen benötigten
    /// Schnittstellen enthält, und als Basis
    /// für neue Klassen dient.
    /// </summary>
    public class garvotor_interface_node_displayinfo_dummy : garvotor_interface_node_displayname,
                                                             garvotor_interface_node_displaydescription,
                                                             INodeCheckVisibility,
                                                             garvotor_interface_node_sortEnabled,
                                                             garvotor_interface_node_iconname,
                                                             InterfaceReferenceGUID, caldero.SerializationInterface,
                                                             IGlobalChangeable
                                                             
    {
        #region Properties
        /// <summary>
        /// Created once per instance; GetID returns this same object on every call.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        public string DisplayName = string.Empty;

        public string DisplayDescription = string.Empty;
        /// <summary>
        /// No constructor sets NodeSortString, and only the three-argument constructor sets
        /// IconName, so both stay string.Empty unless assigned through the public fields.
        /// </summary>
        public string NodeSortString = string.Empty;
        public string IconName = string.Empty;
        #endregion

        #region Constructors
        public garvotor_interface_node_displayinfo_dummy()
        {
        }

        public garvotor_interface_node_displayinfo_dummy(string name)
        {
            DisplayName = name;
        }

        public garvotor_interface_node_displayinfo_dummy(string name, string description)
        {
            DisplayName = name;
            DisplayDescription = description;
        }

        public garvotor_interface_node_displayinfo_dummy(string name, string description, string iconname)
        {
            DisplayName = name;
            DisplayDescription = description;
            IconName = iconname;
        }
        #endregion

        #region Functions

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // HandleVersion(2) runs before the branch, and SerializationVersion then selects the
            // layout. Version 2 puts the reference ID object ahead of the two strings, while any
            // other version has only DisplayName and DisplayDescription. Neither layout passes
            // IconName or NodeSortString to the callback.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                caldero.SerializationInterface BaseClass = cb.AddObject(_internalReferenceID);

                cb.AddString(ref DisplayName);
                cb.AddString(ref DisplayDescription);
            }
            else
            {
                cb.AddString(ref DisplayName);
                cb.AddString(ref DisplayDescription);
            }

        }
        public virtual string GetNodeDisplayName()
        {
            return DisplayName;
        }

        public virtual string IF_GetNodeDisplayDescription()
        {
            return DisplayDescription;
        }

        public virtual string GetNodeIconName()
        {
            return IconName;
        }

        public virtual bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
        {
            // A node counts as visible only when it has at least one subnode: a count of 0 gives
            // false and a count of 3 gives true.
            if (node.GetSubNodeCount()>0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion
        /// <summary>
        /// Unlike the other getters this one is not virtual, so a subclass cannot override it.
        /// </summary>
        public string IF_GetNodeSortString()
        {
            return NodeSortString;
        }

        public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
        {
            // An empty list returns at once; otherwise each tool receives this object in list
            // order.
            if (transferTools.Count == 0)
            {
                return;
            }

            transferTools.ForEach(t => t.SetChangedObjectDataTo(this));

        }

        public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            // A new empty list is built on every call, so a caller can fill it without affecting
            // this object.
            return new List<IGlobalChangeable>();
        }

    }
}

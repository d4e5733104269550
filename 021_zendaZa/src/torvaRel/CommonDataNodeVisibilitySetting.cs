/*
 * Captures the visibility of one tree node as a serializable record: the node's ID, its display
 * name, the ID of the object it stands for, and whether it is visible. The record is built once
 * from a node and only read afterwards. The two IDs are what a later restore uses to find the node
 * again.
 */
using telsaLor;
using caldero;
using System;

namespace torvaRel
{
    public class CommonDataNodeVisibilitySetting : SerializationInterface
    {
        // ##################################################################
        // Private Properties
        // ##################################################################
        private Guid _id = Guid.Empty;
        private string _name = string.Empty;
        private Guid _internalObjectID = Guid.Empty;
        private bool _isVisible = true;

        // ##################################################################
        // Public Properties
        // ##################################################################

        public CommonDataNodeVisibilitySetting() { }

        public CommonDataNodeVisibilitySetting(CommonDataObjectNode node)
        {
            // A null node leaves the defaults: empty GUIDs, empty name, and visible.
            if (node == null)
                return;

            this._id = node.GetID().GetGUID();
            this._name = node.ToString();
            // Recorded as visible only when both the node's own flag and its by-node flag are
            // true.
            this._isVisible = node.IsVisible && node.IsVisibleByNode;

            InterfaceReferenceGUID referenceObject = CommonDataNodeVisibilitySetting.GetReferenceObject(node);
            if (referenceObject == null)
                return;

            this._internalObjectID = referenceObject.GetID().GetGUID();
        }

        public Guid ID
        {
            get { return this._id; }
        }

        public Guid InternalObjectID
        {
            get { return this._internalObjectID; }
        }

        public bool IsVisible
        {
            get { return this._isVisible; }
        }

        // ##################################################################
        // Public Methods
        // ##################################################################
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // Order is ID, name, internal object ID, visibility; the GUID values come back from
            // the callback and are stored again.
            this._id = cb.AddGUID(this._id);
            cb.AddString(ref this._name);
            this._internalObjectID = cb.AddGUID(this._internalObjectID);
            cb.AddBool(ref this._isVisible);
        }

        private static InterfaceReferenceGUID GetReferenceObject(CommonDataObjectNode node)
        {
            // A link is checked first, so a node holding a link records the link's target rather
            // than the link object; other objects give null and leave InternalObjectID as
            // Guid.Empty.
            InterfaceReferenceGUIDLink link = node.InternalObject as InterfaceReferenceGUIDLink;
            if (link != null)
                return link.GetLink();

            InterfaceReferenceGUID reference = node.InternalObject as InterfaceReferenceGUID;
            if (reference != null)
                return reference;

            return null;
        }
        public override string ToString()
        {
            return this._name;
        }
    }
}

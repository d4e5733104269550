/*
 * Pairs a source and a target object with a link type and an IsActive flag. SetLinkActivity and
 * RemoveLink act only when the source is an InterfaceReferenceGUIDLink and the target an
 * InterfaceReferenceGUID; for any other pair they do nothing. Wrappers cannot be serialized,
 * because DefineSerializationData throws.
 */
using System;
using caldero;

namespace telsaLor
{
    public class LinkedObjectWrapper : SerializationInterface
    {
        public LinkedObjectWrapper(LinkedObjectsType type, object linkSource, object linkTarget)
        {
            ObjectType = type;
            LinkSourceObject = linkSource;
            LinkTargetObject = linkTarget;
        }

        public LinkedObjectsType ObjectType { get; private set; } = LinkedObjectsType.Undefined;

        public object LinkSourceObject { get; private set; }

        public object LinkTargetObject { get; private set; }

        public bool IsActive { get; set; } = true;

        public void DefineSerializationData(SerializationCallback cb)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets or clears the source's link to the target but does not change the IsActive
        /// property.
        /// </summary>
        public void SetLinkActivity(bool isActive)
        {
            var linkSource = this.LinkSourceObject as InterfaceReferenceGUIDLink;
            var linkTarget = LinkTargetObject as InterfaceReferenceGUID;

            if (linkSource != null && linkTarget != null)
            {
                if (isActive == true)
                    linkSource.SetLink(linkTarget);
                else
                    linkSource.RemoveLink();
            }
        }

        public void RemoveLink()
        {
            var linkSource = this.LinkSourceObject as InterfaceReferenceGUIDLink;
            var linkTarget = LinkTargetObject as InterfaceReferenceGUID;

            if (linkSource != null && linkTarget != null)
            {
                linkSource.RemoveLink();
            }
        }

        /// <summary>
        /// Compares by reference and is true when any endpoint of one wrapper is an endpoint of the
        /// other, in either role. For A→B and B→C, this target B equals the other source B, so the
        /// result is true; two wrappers whose sources are both null also match.
        /// </summary>
        public bool IsCrossLink(LinkedObjectWrapper other)
        {
            return this.LinkSourceObject == other.LinkTargetObject
                   || this.LinkTargetObject == other.LinkSourceObject
                   || this.LinkSourceObject == other.LinkSourceObject
                   || this.LinkTargetObject == other.LinkTargetObject;
        }
    }
}

/*
 * Keeps a link to another object as a Guid plus a cached object. Only the Guid is serialized; the
 * object is looked up lazily through GlobalGUIDReferenceTool._Instance and kept in linkToObject.
 * SetLink and RemoveLink change the Guid and the cache together, while the SetInternalReferenceID
 * methods change only the Guid and leave any cached object in place.
 */
using System;
using caldero;

namespace telsaLor
{
    public class BaseClassGUIDLink : InterfaceReferenceGUIDLink, SerializationInterface
    {
        /// <summary>
        /// Cache of the resolved object: null until GetLink or SetLink fills it, and never written
        /// by serialization.
        /// </summary>
        protected InterfaceReferenceGUID linkToObject;

        protected Guid InternalReferenceID = Guid.Empty;

        #region SerializationInterface

        public BaseClassGUIDLink()
        {
        }

        /// <summary>
        /// GetGUID gives the original a fresh Guid if its ID is empty, so linking to an object with
        /// no Guid assigns it one.
        /// </summary>
        public BaseClassGUIDLink(BaseClassReferenceGUID original)
        {
            InternalReferenceID = original.GetID().GetGUID();
        }

        public BaseClassGUIDLink(InterfaceReferenceGUID referenceGUID)
        {
            InternalReferenceID = referenceGUID.GetID().GetGUID();
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            InternalReferenceID = cb.AddGUID(this.InternalReferenceID);
        }

        public Guid GetInternalReferenceID()
        {
            return this.InternalReferenceID;
        }

        public void SetInternalReferenceID(Guid id)
        {
            InternalReferenceID = id;
        }

        public void SetInternalReferenceID(BaseClassReferenceGUID original)
        {
            InternalReferenceID = original.GetID().GetGUID();
        }

        #endregion  SerializationInterface

        protected InterfaceReferenceGUID getOriginalbyKey()
        {
            // The Guid field is passed by ref, so whatever the lookup leaves in it becomes the
            // stored Guid.
            linkToObject = GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref InternalReferenceID);
            return linkToObject;
        }

        public virtual InterfaceReferenceGUID GetLink()
        {
            // A null lookup result is not remembered, so each call retries the lookup until an
            // object is found.
            if (linkToObject == null)
            {
                linkToObject = getOriginalbyKey();
            }
            return linkToObject;
        }

        public static void RaiseException(string message)
        {
            message = "GARVOTOR DATABASE EXCEPTION: " + message;
            // Always throws, so a call to RaiseException never returns.
            throw new ArgumentNullException(message);
        }

        public virtual void SetLink(InterfaceReferenceGUID obj)
        {
            // A null argument is ignored and the existing link stays; RemoveLink is the way to
            // clear it.
            if (obj == null)
                return;

            linkToObject = obj;
            InternalReferenceID = obj.GetID().GetGUID();
        }

        public virtual bool IsLinkTo(InterfaceReferenceGUID obj)
        {
            // Compares Guids only, so the result can be true before any object has been cached;
            // obj must not be null.
            if (InternalReferenceID == obj.GetID().GetGUID())
                return true;
            return false;
        }

        public virtual bool HasLinkedObject()
        {
            return GetLink() != null;
        }

        public void RemoveLink()
        {
            linkToObject = null;
            InternalReferenceID = default(Guid);
        }
    }
}

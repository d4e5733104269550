/*
 * Wraps BaseClassGUIDLink in two link types, one for parent couple objects and one for child
 * couple objects. Each type points at its object through BaseClassGUIDLink's link and internal
 * reference ID. The constructors cast the given object to InterfaceReferenceGUID, and GetOriginal
 * casts the stored link back to the matching object interface. The IF_ methods pass straight
 * through to those base members. Serialization writes a version, then the base class data.
 */
using solsaBex;
using telsaLor;
using caldero;
using System;

namespace callator
{
    public class DA11_parentCoupleLink : BaseClassGUIDLink, garvotor_interface_DA11_parentCoupleLink
    {
        public DA11_parentCoupleLink() { }
        public DA11_parentCoupleLink(isl_interface_DA11_parentCoupleObject original)
        {
            // The cast throws InvalidCastException if the object does not also implement
            // InterfaceReferenceGUID.
            SetLink((InterfaceReferenceGUID)original);
        }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        public isl_interface_DA11_parentCoupleObject GetOriginal()
        {
            // The cast throws if the stored link is not a parent couple object.
            return (isl_interface_DA11_parentCoupleObject)GetLink();
        }
        public isl_interface_DA11_parentCoupleObject IF_GetOriginal()
        {
            return GetOriginal();
        }
        public Guid IF_GetInternalReferenceID()
        {
            return GetInternalReferenceID();
        }
        public void IF_SetInternalReferenceID(Guid id)
        {
            SetInternalReferenceID(id);
        }
        public bool IF_HasLinkedObject()
        {
            return HasLinkedObject();
        }
    }

    public class DA11_childCoupleLink : BaseClassGUIDLink, garvotor_interface_DA11_childCoupleLink
    {
        /// <summary>
        /// Only the IsBrokenLink property changes this flag. DefineSerializationData does not write
        /// it, so it falls back to false after the data is read back.
        /// </summary>
        private bool isBrokenLink = false;

        public DA11_childCoupleLink() { }
        public DA11_childCoupleLink(garvotor_interface_DA11_childCoupleObject original)
        {
            // Like the parent link, this needs the object to implement InterfaceReferenceGUID, or
            // the cast throws.
            SetLink((InterfaceReferenceGUID)original);
        }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        public garvotor_interface_DA11_childCoupleObject GetOriginal()
        {
            return (garvotor_interface_DA11_childCoupleObject)GetLink();
        }
        public garvotor_interface_DA11_childCoupleObject IF_GetOriginal()
        {
            return GetOriginal();
        }
        public Guid IF_GetInternalReferenceID()
        {
            return GetInternalReferenceID();
        }
        public void IF_SetInternalReferenceID(Guid id)
        {
            SetInternalReferenceID(id);
        }
        public bool IF_HasLinkedObject()
        {
            return HasLinkedObject();
        }
        public bool IsBrokenLink
        {
            get { return isBrokenLink; }
            set
            {
                isBrokenLink = value;
            }
        }
    }
}

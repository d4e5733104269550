/*
 * Wraps the base class's GUID link so it resolves to a gmObjectBase, and exposes it through
 * garvotor_interface_gmObjectLink methods that forward to the base link. It also carries a
 * broken-link flag that only its property sets.
 */
using System;

using torvaRel;
using solsaBex;
using telsaLor;
using caldero;

namespace calvaTec.DataStructures
{
    public class gmObjectLink : BaseClassGUIDLink, SerializationInterface, garvotor_interface_gmObjectLink
    {
        /// <summary>
        /// Never computed here; it changes only through IsBrokenLink, which IF_IsBrokenLink
        /// reports.
        /// </summary>
        bool isBrokenLink = false;

        public gmObjectLink()
            : base()
        {
        }

        public gmObjectLink(gmObjectBase original)
            : base()
        {
            this.SetLink(original);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        public gmObjectBase GetObject()
        {
            // The cast throws if the linked object is not a gmObjectBase.
            return (gmObjectBase)base.GetLink();
        }

        public override string ToString()
        {
            // Any exception from resolving or formatting the linked object gives an empty string.
            try { return GetObject().ToString(); }
            catch { }
            return string.Empty;
        }

        public garvotor_interface_gmObjectBase IF_GetObject()
        {
            return GetObject();
        }
        public Guid IF_GetInternalReferenceID()
        {
            return base.GetInternalReferenceID();
        }

        public void IF_SetInternalReferenceID(Guid id)
        {
            base.SetInternalReferenceID(id);
        }

        public bool IF_HasLinkedObject()
        {
            return base.HasLinkedObject();
        }

        public bool IF_IsBrokenLink()
        {
            return IsBrokenLink;
        }

        public bool IsBrokenLink { get => isBrokenLink; set => isBrokenLink = value; }

    }
}

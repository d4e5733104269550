/*
 * ID keeper holding a GUID: it serializes that GUID at version 1 before the base data, and finds
 * the original by looking the GUID up in the global GUID reference tool.
 */
namespace zendaZa
{

    using System;
    using static selbeLor.objectIdentityFramework;
    using telsaLor;
    using caldero;

    class garvotorIDKeeperGuidID : garvotorIDKeeperBase, SerializationInterface
    {
        Guid internalReferenceID = Guid.Empty;
        public garvotorIDKeeperGuidID() { }
        public garvotorIDKeeperGuidID(Guid internalReferenceID)
        {
            this.internalReferenceID = internalReferenceID;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {

            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                internalReferenceID = cb.AddGUID(internalReferenceID);
            }
            base.DefineSerializationData(cb);
        }

        internal override object getOriginal()
        {
            // The GUID is passed by ref, so the lookup may change the stored value.
            return GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref internalReferenceID);
        }
    }
}

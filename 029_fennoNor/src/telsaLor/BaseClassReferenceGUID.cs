/*
 * Gives an object an identity through a GUIDReferenceID, which gets a fresh Guid when constructed,
 * and serializes that ID as a nested object. The ordinary serialization path also registers this
 * object with GlobalGUIDReferenceTool._Instance so that Guid links can resolve it.
 */
using caldero;

namespace telsaLor
{
    public class BaseClassReferenceGUID : InterfaceReferenceGUID, SerializationInterface
    {
        GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

        public void ClearGUID()
        {
              // After clearing, the next GetGUID call on the ID creates a new Guid.
              _internalReferenceID.Clear();  
        }

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            SerializationInterface tr = cb.AddObject(_internalReferenceID);
            // DefineSerializationDataWithoutRegistration is the same apart from this step, and
            // CallGlobalObjectRegistration performs only this step.
            GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
        }

        public void DefineSerializationDataWithoutRegistration(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            SerializationInterface tr = cb.AddObject(_internalReferenceID);
        }

        public void CallGlobalObjectRegistration()
        {
            GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
        }
    }
}

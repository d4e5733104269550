/*
 * Links a view to a module object by GUID. Only the GUID is serialized. GetOriginal resolves it
 * through the global reference tool on every call and does not return the object passed to the
 * constructor.
 */
using telsaLor;
using caldero;
using System;

namespace zendaZa.torvaRel
{
    public class ViewLinkMODULEOBJECT : ViewLinkBase
    {
        public Guid ObjectID = Guid.Empty;
        /// <summary>
        /// Not serialized, so it is null after loading.
        /// </summary>
        public object OriginalObject = null;
        public ViewLinkMODULEOBJECT()
        {

        }
        public ViewLinkMODULEOBJECT(Guid id, object original)
        {
            this.ObjectID = id;
            this.OriginalObject = original;
        }

        public object GetOriginal()
        {
            // Resolved by key on every call; OriginalObject is not consulted.
            return GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref this.ObjectID);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            this.ObjectID = cb.AddGUID(this.ObjectID);
            base.DefineSerializationData(cb);

        }
        public override bool IsModuleObjectLinkTo(Guid guid)
        {
            // An unset link holds Guid.Empty and therefore matches a query for Guid.Empty.
            if (this.ObjectID == guid)
                return true;
            return false;
        }
    }
}

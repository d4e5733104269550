/*
 * Holds a link to a CommonDataLineVertex through BaseClassGUIDLink. Serialization always handles
 * version 1 before the base link data, and GetOriginal casts the stored link back to a vertex.
 */
using telsaLor;

namespace torvaRel
{
    public class CommonDataLineVertexLinkGUID : BaseClassGUIDLink
    {
        
        public CommonDataLineVertexLinkGUID()
        {

        }

        public CommonDataLineVertexLinkGUID(CommonDataLineVertex original)
        {
            SetLink(original);
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        public CommonDataLineVertex GetOriginal()
        {
            return (CommonDataLineVertex)GetLink();
        }
    }
}

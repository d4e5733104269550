/*
 * A layer definition that takes part in serialization but holds no data and only declares version
 * 1.
 */
using GeometrieManager;
using torvaRel;
using caltaBex;
using caldero;

namespace calvaTec.DataStructures
{
    public class gmLayerDefinition : SerializationInterface
    {
        #region Interface
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }
        #endregion

    }
}

/*
 * Volume entity base that records serialization version 1 and then hands the rest of serialization
 * to the entity base class.
 */
using caldero;

namespace lorlaVex
{
    public class cadDataVolumeBase : cadDataEntityBase, SerializationInterface
    {
        public cadDataVolumeBase() : base()
        {
        }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
    }
}

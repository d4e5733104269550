/*
 * Base for named collections that adds no data; its serialization records version 1 and then
 * defers to cadDataEntityBase.
 */
using caldero;

namespace lorlaVex {
    public class cadDataNamedCollectionBase : cadDataEntityBase, SerializationInterface
    {
        public cadDataNamedCollectionBase()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
    }
}

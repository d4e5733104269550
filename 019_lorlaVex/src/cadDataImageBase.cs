/*
 * Base entity for images with no data of its own; it serializes version 1 and then the entity base
 * data.
 */
using caldero;

namespace lorlaVex {
    public class cadDataImageBase : cadDataEntityBase, SerializationInterface
    {
            public cadDataImageBase()
            {
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }
    }

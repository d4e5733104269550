/*
 * Named collection for color definitions with no members of its own; its serialization records
 * version 1 and then defers to the base class.
 */
using caldero;

namespace lorlaVex {
    public class cadDataCollectionColorDef : cadDataNamedCollectionBase, SerializationInterface
    {
            public cadDataCollectionColorDef()
            {
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }
    }

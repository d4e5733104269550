/*
 * Color definition object with no data of its own; its serialization records version 1 and then
 * defers to cadDataObjectBase.
 */
using caldero;

namespace lorlaVex {
    public class cadDataColorDefinition : cadDataObjectBase, SerializationInterface
    {
            public cadDataColorDefinition()
            {
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }
    }

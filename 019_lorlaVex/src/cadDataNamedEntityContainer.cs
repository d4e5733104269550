/*
 * Pairs a name with one optional entity. Serialization uses the nullable object call, so a missing
 * entity is allowed, and then stores the name.
 */
using caldero;

namespace lorlaVex {
    public class cadDataNamedEntityContainer : cadDataEntityBase, SerializationInterface
    {
            public cadDataEntityBase NamedEntity = null;
            public string Name = string.Empty;
            public cadDataNamedEntityContainer()
            {
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                NamedEntity = cb.AddObjectNullable(NamedEntity);
                cb.AddString(ref Name);
                base.DefineSerializationData(cb);
            }
        }
    }

/*
 * Collection with a public entity list that callers edit directly. The list is serialized as one
 * generic list before the base collection's data.
 */
using solsaBex;
using lorlaZa;
using caldero;
using galnono;
using System.Collections.Generic;

namespace lorlaVex {
    public class cadDataCollectionNamedEntity : cadDataCollectionBase, SerializationInterface
    {
        public List<cadDataEntityBase> EntityList = new List<cadDataEntityBase>();

        public cadDataCollectionNamedEntity()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(EntityList);
            base.DefineSerializationData(cb);
        }
    }
}

/*
 * Base collection entity with no data of its own: its serialization records version 1 and then
 * passes on to cadDataEntityBase.
 */
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace lorlaVex {
    public class cadDataCollectionBase : cadDataEntityBase, SerializationInterface, garvotor_interface_cadDataCollectionBase
    {
            public cadDataCollectionBase()
            {
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }
    }

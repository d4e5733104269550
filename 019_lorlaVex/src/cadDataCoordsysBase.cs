/*
 * Common base of the coordinate system entities; it adds nothing and serializes version 1 before
 * the entity base data.
 */
using solsaBex;
using caldero;

namespace lorlaVex {
    public class cadDataCoordsysBase : cadDataEntityBase, SerializationInterface, garvotor_interface_cadDataCoordsysBase
    {
            public cadDataCoordsysBase()
            {
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }
    }

/*
 * 3D coordinate system type with no data of its own; its serialization records version 1 and then
 * defers to the base class.
 */
using caldero;

namespace lorlaVex {
    public class cadDataCoordsys3D : cadDataCoordsysBase, SerializationInterface
    {
            public cadDataCoordsys3D()
            {
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }
    }

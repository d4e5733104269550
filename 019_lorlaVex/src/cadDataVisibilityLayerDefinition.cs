/*
 * Visibility layer definition that adds nothing to its base; its serialization records version 1
 * and then defers to cadDataVisibilityLayerBase.
 */
using caldero;

namespace lorlaVex {
    public class cadDataVisibilityLayerDefinition : cadDataVisibilityLayerBase, SerializationInterface
    {
            public cadDataVisibilityLayerDefinition()
            {
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }
        }
    }

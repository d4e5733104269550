/*
 * Module contract: registration through IF_RegisterModule, plus options serialized through a
 * SerializationCallback.
 */
using caldero;

namespace solvino.solsaBex
{
    public interface garvotor_interface_POINTCLOUD
    {
        void IF_RegisterModule();

        void SerializeModuleOptions(SerializationCallback cb);
    }

}

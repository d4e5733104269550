/*
 * Declares one member, which passes the module's serialization definitions to a
 * garvotor_interface_serializationCallback.
 */
using garvotor_systeminterfaces;

namespace solsaBex
{
    public interface garvotor_interface_moduleHANDAUFMASS
    {
        void IF_DefineSerializationData(garvotor_interface_serializationCallback cb);
    }
}

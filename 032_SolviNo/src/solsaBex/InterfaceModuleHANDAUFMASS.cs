/*
 * Holds a static slot for the HANDAUFMASS module interface, null until assigned. Its serialization
 * hook is virtual and throws NotImplementedException unless a subclass overrides it.
 */
using System;
using valtenia.VectorGeometry;

namespace solsaBex
{
    public class InterfaceModuleHANDAUFMASS : garvotor_interface_moduleHANDAUFMASS
    {
        private static garvotor_interface_moduleHANDAUFMASS _instance;
        public InterfaceModuleHANDAUFMASS()
        {
        }
        public static garvotor_interface_moduleHANDAUFMASS _Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        public virtual void IF_DefineSerializationData(garvotor_systeminterfaces.garvotor_interface_serializationCallback cb)
        {
            throw new NotImplementedException();
        }


    }
}

/*
 * Holds a static slot for the KANAL module interface, null until a caller assigns it.
 * IF_RegisterModule throws NotImplementedException.
 */
using System;

namespace solsaBex
{
    public class InterfaceModuleKANAL : garvotor_interface_moduleKANAL
    {
        private static garvotor_interface_moduleKANAL _instance;
        public InterfaceModuleKANAL()
        {

        }
        public static garvotor_interface_moduleKANAL _Instance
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

        public void IF_RegisterModule()
        {
            throw new NotImplementedException();
        }
    }
}

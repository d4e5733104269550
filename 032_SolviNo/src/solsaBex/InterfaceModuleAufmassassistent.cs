/*
 * Holds a static slot for the Aufmassassistent module interface, null until a caller assigns it.
 * IF_RegisterModule throws NotImplementedException.
 */
using System;


namespace solsaBex
{
    public class InterfaceModuleAufmassassistent : garvotor_interface_moduleAufmassassistent
    {
        private static garvotor_interface_moduleAufmassassistent _instance;
        public InterfaceModuleAufmassassistent()
        {

        }
        public static garvotor_interface_moduleAufmassassistent _Instance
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


        #region Basis
        public void IF_RegisterModule()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

/*
 * Holds a static slot for the BAP module interface, null until assigned. IF_ShowMainDialog throws
 * NotImplementedException.
 */
using System;

namespace solsaBex
{
    public class InterfaceModuleBAP : garvotor_interface_moduleBAP
    {
        private static garvotor_interface_moduleBAP _instance;
        public InterfaceModuleBAP()
        {

        }
        public static garvotor_interface_moduleBAP _Instance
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

        public void IF_ShowMainDialog()
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Holds one process-wide garvotor_interface_moduleHB reference in a static property that any code
 * can read or replace.
 */
namespace solsaBex
{
    public class InterfaceModuleHB
    {
        // Platzhalter
        private static garvotor_interface_moduleHB _instance;

        public InterfaceModuleHB()
        {
        }

        public static garvotor_interface_moduleHB _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }
    }
}

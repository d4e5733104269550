/*
 * Holds one static garvotor_interface_POINTCLOUD instance that any code can read or replace.
 */
using caldero;

namespace solvino.solsaBex
{
    public class InterfaceModulePOINTCLOUD
    {
        private static garvotor_interface_POINTCLOUD _instance;
        public static garvotor_interface_POINTCLOUD Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }
    }
}

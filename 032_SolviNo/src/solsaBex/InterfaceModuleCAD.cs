/*
 * Offers only a settable static slot, null until assigned. The class implements no interface and
 * names the property Instance, not _Instance.
 */
namespace solsaBex
{
    public class InterfaceModuleCAD
    {
        private static garvotor_interface_moduleCAD _instance;
        public static garvotor_interface_moduleCAD Instance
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

    }
}

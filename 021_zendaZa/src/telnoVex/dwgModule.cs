/*
 * Lazy single instance of the DWG/DXF module. IF_RegisterModule fills in the module's internal and
 * display names before handing this instance to the project manager, so the names are already set
 * when registration happens.
 */
using caltaBex;

namespace telnoVex
{
    /// <summary>
    /// Modul der DWG/DXF-Daten: meldet sich beim Start beim Projektmanager an.
    /// </summary>
    public class dwgModule : ModuleBase
    {
        static dwgModule _instance;

        public static dwgModule _Instance
        {
            get
            {
                // Created on first access, with no lock around the check.
                if (_instance == null)
                    _instance = new dwgModule();
                return _instance;
            }
        }

        public override void IF_RegisterModule()
        {
            ModuleInformation.ModuleName = "DWG";
            ModuleInformation.ModuleDisplayName = "DWG/DXF-Daten";
            projectManagermentInterface._Instance.RegisterModule(this);
        }
    }
}

/*
 * Activates licensed modules: it applies licences to the given modules, updates the runtime state
 * of each module that is then active and has a registered module base, and refreshes the ribbon
 * for the active set. A single lazily created controller instance keeps references to the licence,
 * module and ribbon manager instances.
 */
using easyLC;
using caltaBex;
using zalvovex;
using System.Collections.Generic;

namespace veltaNia.ModuleController
{
    public sealed class AppController
    {
        private readonly LicenceManager _licenceManager;
        private readonly ModuleManager _moduleManager;
        private readonly RibbonManagement _ribbonManagement;
        private static AppController _instance;

        private AppController()
        {
            _licenceManager = LicenceManager.Instance;
            _moduleManager = ModuleManager.Instance;
            _ribbonManagement = RibbonManagement.Instance;
        }

        public static AppController Instance
        {
            get
            {
                // The first access creates the controller, and later accesses return that same
                // instance.
                if (_instance == null)
                {
                    _instance = new AppController();
                }
                return _instance;
            }
        }

        public bool ActivateModules(IEnumerable<ModuleInfo> modules)
        {
            var result = LicenceManager.Instance.ApplyModuleLicenses(modules);
            // If licence application fails, the method returns false before any runtime state or
            // ribbon change.
            if (!result.Success)
            {
                return false;
            }

            // The loop walks the modules the licence manager reports as active, not the input
            // list, and skips any module that has no module base.
            foreach (var module in LicenceManager.Instance.GetActiveModules())
            {
                if (ModuleManager.Instance.TryGetModuleBase(module, out var moduleBase))
                {
                    _ = caltaBex
                        .projectManagermentInterface._Instance
                        .UpdateModuleRuntimeState(moduleBase);
                }
            }

            // The ribbon is updated after the runtime states, using a fresh query of the active
            // modules.
            RibbonManagement.Instance.UpdateRibbonForModules(
                LicenceManager.Instance.GetActiveModules());

            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace caltaBex
{
    /// <summary>
    /// Central access point for all modules in easyLC.
    /// Supports both singleton access and flexible diagnostic queries.
    /// </summary>
    public class ModuleManager
    {
        // Private constructor to enforce singleton usage
        private ModuleManager()
        {
            // Keys ignore case, so names differing only in case refer to the same module.
            _moduleInstances = new Dictionary<string, ModuleBase>(StringComparer.OrdinalIgnoreCase);
        }

        // Lazy-initialized singleton instance
        private static readonly Lazy<ModuleManager> _instance = new Lazy<ModuleManager>(() => new ModuleManager());

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode builds the instance once, even on concurrent first
        /// access.
        /// </summary>
        public static ModuleManager Instance => _instance.Value;

        private readonly Dictionary<string, ModuleBase> _moduleInstances;

        /// <summary>
        /// Registers a module once during early startup.
        /// Links the module class with its metadata via ModuleName.
        /// </summary>
        public void RegisterModule(easyLC.ModuleInfo info, ModuleBase instance)
        {
            if (info == null) throw new ArgumentNullException(nameof(info));
            if (instance == null) throw new ArgumentNullException(nameof(instance));

            // Uses the indexer, so registering the same name again replaces the earlier instance
            // instead of throwing. A null ModuleName would throw here.
            _moduleInstances[info.ModuleName] = instance;
        }

        /// <summary>
        /// Try to retrieve a registered module instance by its info object.
        /// </summary>
        public bool TryGetModuleBase(easyLC.ModuleInfo info, out ModuleBase module)
        {
            // A null info is reported as "not found" instead of throwing, unlike RegisterModule.
            if (info == null)
            {
                module = null;
                return false;
            }

            return _moduleInstances.TryGetValue(info.ModuleName, out module);
        }

        /// <summary>
        /// Retrieves a module instance by its name.
        /// </summary>
        public bool TryGetModuleBaseByName(string moduleName, out ModuleBase module)
        {
            // Blank or whitespace names return false without a lookup, so they can never match a
            // registered module.
            if (string.IsNullOrWhiteSpace(moduleName))
            {
                module = null;
                return false;
            }
            return _moduleInstances.TryGetValue(moduleName, out module);
        }

        /// <summary>
        /// Returns all registered module instances.
        /// Useful for diagnostic listing or startup initialization.
        /// </summary>
        public IReadOnlyDictionary<string, ModuleBase> GetAllRegisteredModules() => _moduleInstances;

    }
}

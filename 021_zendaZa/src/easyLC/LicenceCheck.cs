using System;
using System.Collections.Generic;
using System.Linq;

namespace easyLC
{
    /// <summary>
    /// Module licence query by module: answers from the active licence of the LicenceManager, so
    /// without a licence no module is granted.
    /// </summary>
    public sealed class LicenceCheck
    {
        /// <summary>
        /// The modules of the ModuleRegistry, by name.
        /// </summary>
        public enum modules { easyGR, easyGM, easyDGM, easyKM, easyAM, easyBA, easyBM, easyCAD, easyOD, easyRB, easyVL, easyBAP, easyCB, easyBC, easyBRZ, easyDWG, easyQP, easyPW, easyAM3D }

        public class ModuleEntry
        {
            public modules ModuleEnum { get; set; }
            public ModuleInfo Module { get; set; }
        }

        public static LicenceCheck Instance { get; } = new LicenceCheck();

        /// <summary>
        /// The active modules of the current licence.
        /// </summary>
        public List<ModuleEntry> getAllModulesCurrentLicence(int majorVersion)
        {
            var result = new List<ModuleEntry>();
            foreach (var m in LicenceManager.Instance.GetActiveModules())
                if (Enum.TryParse(m.ModuleName, out modules module))
                    result.Add(new ModuleEntry { ModuleEnum = module, Module = m });
            return result;
        }

        /// <summary>
        /// True when the current licence holds the module; licenceEnd gets the end of the licence.
        /// </summary>
        public bool retrieveModuleLicence(modules module, int majorVersion, out string licenceEnd, bool showMessage)
        {
            var license = LicenceManager.Instance.GetActiveLicense();
            licenceEnd = license?.ExpiresAt?.ToString("d") ?? string.Empty;
            var info = ModuleRegistry.All.FirstOrDefault(m => m.ModuleName == module.ToString());
            return info != null && license != null && license.IsValid && LicenceManager.Instance.IsModuleLicenced(info.FeatureId);
        }
    }
}

/*
 * Serves licences stored as .license files in the configured directory and tracks module use only
 * in memory, on the loaded LicenseData objects. GetAllAvailableLicenses loads the files.
 * ValidateAndEnsureModuleLicense, ReleaseModule and ReleaseAllSessions then change IsActive and
 * the seat counters of the ModuleInfo entries inside a given LicenseData, matching modules by
 * FeatureId. Nothing is written back to disk, and detaching or attaching is refused for this
 * licence kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace easyLC
{
    public class RegularLicenceProvider : ILicenceProvider
    {
        public RegularLicenceProvider()
        {
        }

        public IReadOnlyList<LicenseData> GetAllAvailableLicenses()
        {
            LicenseLog.Logger.Debug("Funktion wurde aufgerufen");
            List<LicenseData> result = new List<LicenseData>();
            // Reads every .license file in the configuration directory; a file that fails to load
            // with InvalidOperationException is skipped silently, so a bad file simply does not
            // show up in the list. Without a configuration directory there is no licence file.
            string folder = WelvaNix.Pfade._Instance._Konfigurationspfad;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return result;
            }
            foreach (string file in Directory.GetFiles(folder, "*.license"))
            {
                try
                {
                    LicenseData licenceData = LicenceManager.LoadLicenseFile(file, CryptoConfig.PublicKey, 9);
                    result.Add(licenceData);
                }
                catch (InvalidOperationException) { }
            }
            return result;
        }

        /// <summary>
        /// Finds the first module in licenseData with the same FeatureId and changes that entry,
        /// not the module that was passed in. Starting a module takes all its seats at once. With
        /// TotalSeats 3 and AvailableSeats 3, the entry becomes IsActive true, OccupiedSeats 1 and
        /// AvailableSeats 0. A second call for the same feature then takes the already-active
        /// branch and succeeds without changing anything.
        /// </summary>
        public LicenceAcquisitionResult ValidateAndEnsureModuleLicense(ModuleInfo module, LicenseData licenseData)
        {
            LicenseLog.Logger.Information("Starte Anforderung Lizenz für Modul " + module.ModuleName + "...");
            if (licenseData == null || licenseData.Modules == null)
            {
                LicenseLog.Logger.Warning("Lizenz für Modul nicht vorhanden.");
                return new LicenceAcquisitionResult { Success = false, ErrorMessage = "Lizenz für Modul nicht vorhanden." };
            }
            ModuleInfo modulInLicence = licenseData.Modules.FirstOrDefault(m => m.FeatureId == module.FeatureId);
            if (modulInLicence == null)
            {
                LicenseLog.Logger.Error("Modul " + module.ModuleName + " ist für diesen Standort nicht lizenziert.");
                return new LicenceAcquisitionResult { Success = false, ErrorMessage = "Modul " + module.ModuleName + " ist für diesen Standort nicht lizenziert." };
            }
            // Both conditions must hold; an entry marked active but with zero occupied seats falls
            // through to the seat check.
            if (modulInLicence.IsActive && modulInLicence.OccupiedSeats > 0)
            {
                LicenseLog.Logger.Information("Modul " + module.ModuleName + " ist für diesen Standort bereits aktiv.");
                return new LicenceAcquisitionResult { Success = true, ErrorMessage = string.Empty };
            }
            if (modulInLicence.AvailableSeats > 0)
            {
                modulInLicence.IsActive = true;
                modulInLicence.OccupiedSeats = 1;
                modulInLicence.AvailableSeats = 0;
                LicenseLog.Logger.Information($"Modul {module.ModuleName} für diesen Standort für {modulInLicence.AvailableSeats} Nutzer gestartet.");
                return new LicenceAcquisitionResult { Success = true, ErrorMessage = string.Empty };
            }
            // Reached when the entry is inactive and has no free seats; only ReleaseModule or
            // ReleaseAllSessions give the seats back.
            LicenseLog.Logger.Error("Modul " + module.ModuleName + " für diesen Standort ist zu allen Lizenzen belegt. Kein weiterer Start möglich.");
            return new LicenceAcquisitionResult { Success = false, ErrorMessage = "Modul " + module.ModuleName + $" für diesen Standort ist zu allen Lizenzen belegt. Kein weiterer Start möglich." };
        }

        /// <summary>
        /// This provider keeps no per-feature sessions, so the call always throws; callers must not
        /// use it for regular licence types.
        /// </summary>
        public IEnumerable<string> GetAcquiredFeatures()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checks only that the matching entry still has free seats. A successful start sets
        /// AvailableSeats to 0, so a started module reads as false here until it is released.
        /// </summary>
        public bool IsModuleLicenseValid(ModuleInfo module, LicenseData licenseData)
        {
            if (licenseData == null || licenseData.Modules == null)
            {
                return false;
            }

            ModuleInfo targetModule = licenseData.Modules.FirstOrDefault(m => m.FeatureId == module.FeatureId);

            if (targetModule != null)
            {
                return targetModule.AvailableSeats > 0;
            }
            return false;
        }


        /// <summary>
        /// Resets the matching entry to unused and restores AvailableSeats to TotalSeats; an
        /// unknown FeatureId leaves the licence as it is. licenseData.Modules must be non-null,
        /// because only module and licenseData themselves are checked.
        /// </summary>
        public void ReleaseModule(ModuleInfo module, LicenseData licenseData)
        {
            if (module == null || licenseData == null)
            {
                return;
            }
            ModuleInfo targetModule = licenseData.Modules.FirstOrDefault(m => m.FeatureId == module.FeatureId);
            if (targetModule != null)
            {
                targetModule.OccupiedSeats = 0;
                targetModule.IsActive = false;
                targetModule.AvailableSeats = targetModule.TotalSeats;
            }
        }

        /// <summary>
        /// Applies the same reset as ReleaseModule to every module of the licence; licenseData and
        /// its Modules must not be null.
        /// </summary>
        public void ReleaseAllSessions(LicenseData licenseData)
        {
            foreach (ModuleInfo module in licenseData.Modules)
            {
                module.OccupiedSeats = 0;
                module.IsActive = false;
                module.AvailableSeats = module.TotalSeats;
            }
        }

        /// <summary>
        /// Always fails and leaves the licence untouched; AttachModule below returns the same
        /// message.
        /// </summary>
        public LicenceAcquisitionResult DetachModule(LicenseData license, ModuleInfo module)
        {
            return new LicenceAcquisitionResult { Success = false, ErrorMessage = $"Verschiebe der Freischaltungen von Standard-Lizenzen ist nicht möglich. (Es können nur Lizenzen des {LicenseType.Trial}, {LicenseType.Subscription} und {LicenseType.Training} Typs verschoben werden.)" };
        }

        public LicenceAcquisitionResult AttachModule(LicenseData license, ModuleInfo module)
        {
            return new LicenceAcquisitionResult { Success = false, ErrorMessage = $"Verschiebe der Freischaltungen von Standard-Lizenzen ist nicht möglich. (Es können nur Lizenzen des {LicenseType.Trial}, {LicenseType.Subscription} und {LicenseType.Training} Typs verschoben werden.)" };
        }
    }
}

/*
 * Manages licences held by the Thales HASP runtime through the Aladdin.HASP API.
 * GetAllAvailableLicenses reads the runtime's XML licence info and builds a LicenseData per
 * licence, taking modules from ModuleRegistry. ValidateAndEnsureModuleLicense logs in to a feature
 * and stores the open session in _activeHaspSessions; the validity check, GetAcquiredFeatures and
 * both release methods all use that same dictionary. DetachModule and AttachModule move a feature
 * off a key and back through a .c2v file in a relative lms folder.
 */
using Aladdin.HASP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace easyLC
{
    public class ThalesLicenceProvider : ILicenceProvider
    {
        /// <summary>
        /// Holds one open session per FeatureId. Add would throw on a duplicate key, but this
        /// cannot happen: ValidateAndEnsureModuleLicense returns early for a still-valid session,
        /// and IsModuleLicenseValid removes a failed session before a new login.
        /// </summary>
        private readonly Dictionary<string, Hasp> _activeHaspSessions = new Dictionary<string, Hasp>();

        public ThalesLicenceProvider()
        {
        }

        /// <summary>
        /// Maps the type text from the licence info to a LicenseType; anything unmatched, including
        /// null when there is no type element, becomes Thales_SL_Seat. For example, "N50" gives
        /// Thales_Net50 and "XYZ" gives Thales_SL_Seat.
        /// </summary>
        private LicenseType GetLicenseType(string haspType)
        {
            switch (haspType)
            {
                case "EP":
                    return LicenseType.Thales_EP;
                case "N10":
                    return LicenseType.Thales_Net10;
                case "N50":
                    return LicenseType.Thales_Net50;
                case "N250":
                    return LicenseType.Thales_Net250;
                default:
                    return LicenseType.Thales_SL_Seat;
            }
        }

        public IReadOnlyList<LicenseData> GetAllAvailableLicenses()
        {
            List<LicenseData> Licences = new List<LicenseData>();
            LicenseData licenseData = new LicenseData();

            string PrototypeID = "stst";        // Specify a prototype you want to get information on or generic.
            string VendorCode = "VENDOR_KEY_PLACEHOLDER_A";    // Specify your vendor code

            string licinfo = null;
            HaspStatus status = Hasp.GetInfo(PrototypeID, VendorCode, "VENDOR_CODE_PLACEHOLDER", ref licinfo);

            // A non-OK status from GetInfo or empty info text returns an empty list.
            if (status == HaspStatus.StatusOk && !(string.IsNullOrEmpty(licinfo)))
            {

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(licinfo);

                // Each license element becomes at most one LicenseData; elements without id text
                // are skipped.
                foreach (XmlNode licNode in xmlDoc.SelectNodes("/haspinfo/license_manager/license"))
                {
                    string hasplid = licNode.SelectSingleNode("id")?.InnerText;

                    if (!string.IsNullOrEmpty(hasplid))
                    {
                        string haspType = licNode.SelectSingleNode("type")?.InnerText;
                        LicenseLog.Logger.Debug($"Lizenztyp vom Dongle ist: {GetLicenseType(haspType)}");
                        LicenseData license = new LicenseData
                        {
                            LicenceId = hasplid,
                            Type = GetLicenseType(haspType)
                        };

                        XmlNodeList featureNodes = licNode.SelectNodes("features/product");

                        // A licence whose only product has id "101" is left out of the result. Any
                        // other licence is added, even if none of its product ids is in
                        // ModuleRegistry.All and it ends up with no modules.
                        if (featureNodes.Count == 1 && featureNodes.Item(0).Attributes["id"]?.Value == "101")
                        {
                            continue;
                        }
                        else
                        {
                            foreach (XmlNode featureNode in featureNodes)
                            {
                                string haspFeatureId = featureNode.Attributes["id"]?.Value;                             // sollte immer 101 sein
                                string detachable = featureNode.Attributes["detachable"]?.Value;
                                ModuleInfo module = ModuleRegistry.All.FirstOrDefault(m => m.FeatureId == haspFeatureId);
                                if (module != null)
                                {
                                    // Derives the seat total from the expires_datetime text. A
                                    // missing element defaults to "1" and gives 1. "never" (in any
                                    // case) gives 1 on a Thales_EP licence and 0 on other types. A
                                    // number is used as it is, and other text gives 1. For
                                    // example, "never" on a Thales_Net10 licence yields TotalSeats
                                    // 0.
                                    string rawTotal = featureNode.SelectSingleNode("expires_datetime")?.InnerText ?? "1";
                                    int total;
                                    if (string.Equals(rawTotal, "never", StringComparison.OrdinalIgnoreCase))
                                    {
                                        total = (license.Type == LicenseType.Thales_EP) ? 1 : 0;
                                    }
                                    else if (int.TryParse(rawTotal, out int parsed))
                                    {
                                        // parsed enthält eine numerische Zahl 
                                        total = parsed;
                                    }
                                    else
                                    {
                                        // teile EP\unknown wird als 1 übergeben 
                                        total = 1;
                                    }

                                    // Building a new ModuleInfo keeps these values out of the
                                    // registry entry. bool.Parse accepts only true or false text,
                                    // in any case, and throws FormatException otherwise; a missing
                                    // detachable attribute counts as false.
                                    ModuleInfo modulInLicenceFile = new ModuleInfo(module.FeatureId, module.ModuleName, module.ModuleDescription)
                                    {
                                        TotalSeats = total,
                                        OccupiedSeats = int.Parse("101"),                   // Da die Hasp fest auf den Standort gebunden ist(ab Trassen 5), sind alle Module grundsätzlich aktiv.
                                        IsDetachable = bool.Parse(detachable ?? "false")
                                    };
                                    license.AddModule(modulInLicenceFile);
                                }
                            }
                            Licences.Add(license);
                        }
                    }
                }
            }
            else
            {
                return Licences;
            }
            return Licences;
        }

        /// <summary>
        /// Reuses an open session if IsModuleLicenseValid still accepts it. Otherwise it logs in to
        /// the feature numbered by FeatureId, limited by the scope to the licence manager with this
        /// LicenceId. Convert.ToInt32 throws FormatException for a non-numeric FeatureId, and
        /// licenseData must not be null because the scope reads its LicenceId.
        /// </summary>
        public LicenceAcquisitionResult ValidateAndEnsureModuleLicense(ModuleInfo module, LicenseData licenseData)
        {
            LicenseLog.Logger.Information("Starte Anforderung Lizenz für Modul " + module.ModuleName + "...");
            if (IsModuleLicenseValid(module, licenseData))
            {
                LicenseLog.Logger.Information($"Benötigter Hasp ist aktuell bereits aktiv.");
                return new LicenceAcquisitionResult { Success = true, ErrorMessage = $"Benötigter Hasp ist aktuell bereits aktiv." };
            }

            HaspFeature hasplizenz = new HaspFeature(Convert.ToInt32(module.FeatureId));          // Thales
            string scope = $"<topmost/><license_manager hasplm_id=\"{licenseData.LicenceId}\"/><product id = \"101\"/>";
            Hasp lizenz = new Hasp(hasplizenz);
            HaspStatus haspStatus = lizenz.Login("VENDOR_CODE_PLACEHOLDER", scope);

            if (haspStatus != HaspStatus.StatusOk)
            {
                LicenseLog.Logger.Warning($"Eine Lizenz für das gefragte Modul {module.ModuleName} konnte nicht aktiviert werden, HaspStatus steht auf {haspStatus.ToString()}");
                return new LicenceAcquisitionResult { Success = false, ErrorMessage = $"Ein Fehler ist aufgetreten. Lizenzstatus steht auf: {haspStatus}" };
            }

            _activeHaspSessions.Add(module.FeatureId, lizenz);
            LicenseLog.Logger.Information($"Lizenz {module.ModuleName} für diesen Standort gestartet.");
            return new LicenceAcquisitionResult { Success = true, ErrorMessage = string.Empty };
        }

        /// <summary>
        /// A feature counts as valid only if a session is stored for it and GetSessionInfo returns
        /// StatusOk. Any other status drops the session, so the next ValidateAndEnsureModuleLicense
        /// call logs in again.
        /// </summary>
        public bool IsModuleLicenseValid(ModuleInfo module, LicenseData licenseData)
        {
            if (!_activeHaspSessions.TryGetValue(module.FeatureId, out Hasp hasp))
            {
                return false;
            }
            string sessioninfo = null;

            HaspStatus haspstatus = hasp.GetSessionInfo(Hasp.HASP_KEYINFO, ref sessioninfo);

            if (haspstatus == HaspStatus.StatusOk)
            {
                LicenseLog.Logger.Information("Verwendete Lizenz mit featureId " + module.ModuleName + " ist Gültig.");
                return true;
            }
            else
            {
                LicenseLog.Logger.Warning("Verwendete Lizenz mit featureId " + module.ModuleName + " hat den Status: " + haspstatus.ToString());
                _activeHaspSessions.Remove(module.FeatureId);
                return false;
            }
        }

        /// <summary>
        /// Returns the dictionary's live key collection, which reflects later logins and releases;
        /// enumerating it while a session is added or removed throws InvalidOperationException.
        /// </summary>
        public IEnumerable<string> GetAcquiredFeatures()
        {
            return _activeHaspSessions.Keys;
        }

        /// <summary>
        /// Does nothing unless a session exists for the feature. The session is removed whatever
        /// Logout returns, and IsActive is cleared on the passed module object, not on an entry in
        /// licenseData.
        /// </summary>
        public void ReleaseModule(ModuleInfo module, LicenseData licenseData)
        {
            if (module == null)
            {
                return;
            }
            if (_activeHaspSessions.TryGetValue(module.FeatureId, out Hasp _Hasp))
            {
                HaspStatus haspstatus = _Hasp.Logout();
                _activeHaspSessions.Remove(module.FeatureId);
                module.IsActive = false;
            }
        }

        /// <summary>
        /// A failed status or exception on one logout is logged and the loop moves on. The
        /// dictionary is cleared only after the loop, because changing it inside the foreach would
        /// throw, and it is cleared even when some logouts failed.
        /// </summary>
        public void ReleaseAllSessions(LicenseData licenseData)
        {
            foreach (var session in _activeHaspSessions.Values)
            {
                try
                {
                    HaspStatus haspstatus = session.Logout();
                    if (haspstatus != HaspStatus.StatusOk)
                    {
                        LicenseLog.Logger.Warning($"FeatureId {session.Feature.FeatureId} konnte nicht gelöst werden, Status: {haspstatus.ToString()}");
                    }
                }
                catch (Exception ex)
                {
                    LicenseLog.Logger.Error(ex, "Fehler beim Logout von Feature {FeatureId}", session.Feature.FeatureId);
                }
            }
            _activeHaspSessions.Clear();
        }

        public LicenceAcquisitionResult DetachModule(LicenseData license, ModuleInfo module)
        {
            string target = "<hasp id=\"" + license.LicenceId + "\"><feature id=\"" + module.FeatureId + "\"/></hasp>";
            string vendorCode = "VENDOR_KEY_PLACEHOLDER_B";
            string licence = null;

            HaspStatus haspStatus;
            try
            {
                haspStatus = Hasp.Transfer(target, vendorCode, "VENDOR_CODE_PLACEHOLDER", "<detach removable=\"true\"/>", ref licence);
            }
            catch (Exception ex)
            {
                LicenseLog.Logger.Error(ex, "Fehler beim Verschieben der Lizenz für das Modul " + module.ModuleName + ".");
                return new LicenceAcquisitionResult { Success = false, ErrorMessage = ex.Message };
            }

            if (haspStatus != HaspStatus.StatusOk)
            {
                LicenseLog.Logger.Warning($"Verschieben der Lizenz {module.ModuleName} fehlgeschlagen: {haspStatus}");
                return new LicenceAcquisitionResult { Success = false, ErrorMessage = $"Fehler beim Verschieben der Lizenz" };
            }

            // The path is relative to the working directory: LicenceId "123" and FeatureId "7"
            // give lms\123_7.c2v. WriteAllText throws if the lms folder is missing, and that is
            // returned as a failure.
            string hasplmFile = "lms\\" + license.LicenceId + "_" + module.FeatureId + ".c2v";
            try
            {
                System.IO.File.WriteAllText(hasplmFile, licence);
            }
            catch (Exception ex)
            {
                LicenseLog.Logger.Error(ex, "Fehler beim Speichern der verschobenen Lizenzdatei " + hasplmFile + "...");
                return new LicenceAcquisitionResult { Success = false, ErrorMessage = $"Fehler beim Speichern der verschobenen Lizenzdatei" };
            }
            LicenseLog.Logger.Information($"Lizenz für das Modul {module.ModuleName} erfolgreich verschoben und gespeichert unter {hasplmFile}");
            return new LicenceAcquisitionResult { Success = true };
        }

        /// <summary>
        /// Expects the file that DetachModule wrote for the same LicenceId and FeatureId, sends its
        /// contents through Transfer and deletes it only after StatusOk.
        /// </summary>
        public LicenceAcquisitionResult AttachModule(LicenseData license, ModuleInfo module)
        {
            string hasplmFile = "lms\\" + license.LicenceId + "_" + module.FeatureId + ".c2v";

            if (!System.IO.File.Exists(hasplmFile))
            {
                return new LicenceAcquisitionResult { Success = false, ErrorMessage = "Die hl-Datei ist nicht vorhanden." };
            }
            // Exceptions from reading the file are not caught here and reach the caller.
            string licence = System.IO.File.ReadAllText(hasplmFile);

            string vendorCode = "VENDOR_KEY_PLACEHOLDER_B";        // Specify your vendor code
            HaspStatus haspStatus;
            string ack_info = null;
            try
            {
                haspStatus = Hasp.Transfer(licence, vendorCode, "VENDOR_CODE_PLACEHOLDER", "<detach removable=\"true\"/>", ref ack_info);
            }
            catch (Exception ex)
            {
                // Fehlerbehandlung
                LicenseLog.Logger.Error(ex, $"Fehler beim Verschieben der Lizenz für das Modul " + module.ModuleName + ".");
                return new LicenceAcquisitionResult { Success = false, ErrorMessage = ex.Message };
            }

            if (haspStatus != HaspStatus.StatusOk)
            {
                LicenseLog.Logger.Warning($"Verschieben der Lizenz {module.ModuleName} fehlgeschlagen: {haspStatus}");
                return new LicenceAcquisitionResult { Success = false, ErrorMessage = $"Fehler beim Verschieben der Lizenz" };
            }

            try
            {
                // If the file cannot be deleted, this is only logged and the result is still
                // success, since the transfer has already completed.
                System.IO.File.Delete(hasplmFile);
            }
            catch (Exception)
            {
                LicenseLog.Logger.Warning("Die hl-Datei konnten nicht gelöscht werden. Bitte manuell löschen im Pfad " + hasplmFile);
            }

            LicenseLog.Logger.Information($"Lizenz für das Modul {module.ModuleName} erfolgreich verschoben und installiert.");
            return new LicenceAcquisitionResult { Success = true };
        }
    }
}

/*
 * Keeps one process-wide licence state: the cached licences gathered from every provider the
 * factory returns, the active licence, and that licence's module seats. LoadAllAvailableLicenses
 * fills the cache and tags each licence with its provider, then SetActiveLicense or
 * LoadLastUsedLicense picks the active one. The module methods send their seat requests through
 * that licence's Provider. ValidateAllLicensesOnlineAsync checks each cached licence with the
 * check service, updates its validity and expiry, and may clear the active licence. For dongle
 * licences a five-minute timer calls CheckAndRefreshSessions, which re-requests lapsed seats and
 * reports the losses through events.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using solvino.garvotor_easyLicenceCheck;
using ralvelin;

namespace easyLC
{
    /// <summary>
    /// Sealed with a private constructor, so Instance is the only way to obtain an object.
    /// </summary>
    public sealed class LicenceManager
    {
        private static LicenceManager _instance;

        private readonly LicenseCheckService _checkService;
        /// <summary>
        /// The active licence; null means none, which makes the module queries return empty or
        /// false and the acquisition methods return a failed result.
        /// </summary>
        private LicenseData _currentLicense;
        private IReadOnlyList<LicenseData> _currentAvailableLicenses;
        public event EventHandler LicensesChanged;

        public event EventHandler<LicenseCheckResult> ActiveLicenseCheckCompleted;

        /// <summary>
        /// Set once LoadAllAvailableLicenses has run, so GetCachedLicenses loads only on first use;
        /// it is never reset, so later calls return the cache as it stands.
        /// </summary>
        private bool _initialized;

        public bool IsApplicationLocked { get; private set; }

        public void LockApplication() => IsApplicationLocked = true;

        private ILicenceProvider _provider;

        private List<ModuleInfo> _activeModules = new List<ModuleInfo>();

        /// <summary>
        /// Licences from all providers; entries loaded through LoadAllAvailableLicenses get their
        /// Provider set, while AddLicense stores the object as given.
        /// </summary>
        private List<LicenseData> _cachedLicenses = new List<LicenseData>();

        private LicenceProviderFactory _providerFactory;
        public LicenceProviderFactory ProviderFactory => _providerFactory;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the thread that runs the message loop rather than
        /// on a pool thread.
        /// </summary>
        private readonly Timer _sessionCheckTimer;
        public event EventHandler SessionsRefreshed;

        public event EventHandler<IReadOnlyList<ModuleInfo>> ModulesDeactivated;

        private readonly IGarvotorLogger _licenseLogger = Logger.Current.ForContext("Module", "Licence");


        /// <summary>
        /// Creates the provider factory, the online check service over the shared ApiClient, and
        /// the session timer, but does not start the timer; SetActiveLicense does that.
        /// </summary>
        private LicenceManager()
        {
            _providerFactory = new LicenceProviderFactory();

            _checkService = new LicenseCheckService(ApiClient.Instance);

            _sessionCheckTimer = new Timer
            {
                Interval = 300_000 // 5 Minuten
            };
            // Sender and args are ignored; every tick runs the full session check.
            _sessionCheckTimer.Tick += (s, e) => CheckAndRefreshSessions();
        }

        #region Singleton
        private static readonly object _lock = new();
        public static LicenceManager Instance
        {
            get
            {
                // Every read of Instance takes the lock, not only the first, so the object is
                // created at most once even when several threads ask at the same time.
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = new LicenceManager();
                    }
                    return _instance;
                }
            }
        }
        #endregion

        #region Session Management

        public void StartSessionMonitoring()
        {
            _sessionCheckTimer.Start();
        }

        public void StopSessionMonitoring()
        {
            _sessionCheckTimer.Stop();
        }

        #endregion



        #region User Licence Management

        private string _currentProjectPath;

        /// <summary>
        /// Remembers the folder of the opened project, where plan licences are kept. A plan licence
        /// key cannot be checked without the maker's key, which is not part of the project, so no
        /// key is read from there and no module is licensed through it.
        /// </summary>
        public void SetCurrentProjectPath(string projectPath)
        {
            _currentProjectPath = projectPath;
        }

        /// <summary>
        /// Replaces _provider with the factory's provider for the given type and takes a snapshot
        /// of its licences; neither the cache nor the active licence changes.
        /// </summary>
        public void UpdateProvider(LicenseType newType)
        {
            var newProvider = _providerFactory.GetLicenceTypeProvider(newType);

            // Provider und Liste zuweisen
            _provider = newProvider;
            _currentAvailableLicenses = _provider.GetAllAvailableLicenses();
        }


        /// <summary>
        /// Expects JSON with base64 EncryptedData and Signature. Malformed JSON or base64, or a bad
        /// signature, throws. Failed machine, expiry or version checks do not throw but return the
        /// licence with IsValid false; when several fail, InvalidMessage keeps the last one set,
        /// the version message.
        /// </summary>
        public static LicenseData LoadLicenseFile(string filePath, string publicKeyXml, int currentMajorVersion)
        {
            #region Read File
            var json = File.ReadAllText(filePath, Encoding.UTF8);
            #endregion

            #region Deserialize File
            var signedLicence = JsonConvert.DeserializeObject<SignedLicense>(json);
            #endregion

            #region Split EncryptedData and Signatur
            var encrypted = Convert.FromBase64String(signedLicence.EncryptedData);
            var signature = Convert.FromBase64String(signedLicence.Signature);
            #endregion

            #region Validate Signatur
            using (var rsaPub = new RSACryptoServiceProvider())
            {
                rsaPub.FromXmlString(publicKeyXml);
                // VerifyData hashes the still-encrypted bytes with SHA-256 and checks a PKCS#1
                // v1.5 signature against the public key, so nothing is decrypted unless the
                // signature matches.
                if (!rsaPub.VerifyData(encrypted, System.Security.Cryptography.CryptoConfig.MapNameToOID("SHA256"), signature))
                    throw new InvalidOperationException("Signatur der Lizenz ungültig.");
            }
            #endregion

            #region Decrypt and Deserialize File
            var clearBytes = AesHelper.Decrypt(encrypted);
            var licence = JsonConvert.DeserializeObject<LicenseData>(Encoding.UTF8.GetString(clearBytes));
            #endregion

            #region HWid Check
            // Training licences skip the machine binding and load on any computer; every other
            // type must match the local hardware id exactly.
            if (licence.Type != LicenseType.Training)
            {
                if (licence.HwId != HwIdUtil.GetHwId())
                {
                    licence.IsValid = false;
                    licence.InvalidMessage = "Lizenz nicht für diesen Rechner gültig.";
                }
            }
            #endregion

            #region Expiration and Version Check
            var now = DateTimeOffset.UtcNow;

            // A null ExpiresAt means no expiry. The check compares against UTC now, so the cutoff
            // is the exact stored instant, not the end of that day.
            if (licence.ExpiresAt is not null && now > licence.ExpiresAt)
            {
                licence.IsValid = false;
                licence.InvalidMessage = $"Lizenz abgelaufen am {licence.ExpiresAt:dd.MM.yyyy}";
            }

            // Example: MaxMajorVersion 3 allows program versions 3 and below; with
            // currentMajorVersion 4 the licence is marked invalid.
            if (licence.MaxMajorVersion < currentMajorVersion)
            {
                licence.IsValid = false;
                licence.InvalidMessage = $"Version {currentMajorVersion} nicht freigegeben (max. {licence.MaxMajorVersion})";
            }
            #endregion

            return licence;
        }

        /// <summary>
        /// Null stops monitoring. Dongle licences start the five-minute session check and all
        /// others stop it, since only dongle seats are refreshed here. The choice, null included,
        /// is then saved through LicenseConfig so that LoadLastUsedLicense can find it later.
        /// </summary>
        public void SetActiveLicense(LicenseData selectedLicense)
        {
            _currentLicense = selectedLicense;
            if (_currentLicense == null)
            {
                LicenceManager.Instance.StopSessionMonitoring();
            }
            else
            {
                if (DongleHelper.IsThalesLicense(_currentLicense.Type))
                {
                    LicenceManager.Instance.StartSessionMonitoring();
                }
                else
                {
                    LicenceManager.Instance.StopSessionMonitoring();
                }
            }

            // Save LicenceId and Typ to json
            LicenseConfig.SaveLicenseToJson(_currentLicense);
        }

        /// <summary>
        /// Looks the saved id up in the cache only. If the cache has not been loaded or no longer
        /// holds that id, the active licence becomes null. Returns the active licence.
        /// </summary>
        public LicenseData LoadLastUsedLicense() {
            // Last used Licence
            var (id, _) = LicenseConfig.LoadStoredLicense();
            // With no stored id the active licence is left as it is and returned unchanged.
            if (!string.IsNullOrEmpty(id))
            {
                _currentLicense = _cachedLicenses.FirstOrDefault(l => l.LicenceId == id);
            }
            return _currentLicense;
        }


        /// <summary>
        /// Makes the active modules match selectedModules: first it releases active modules that
        /// are not selected, then it requests a seat for each selected module plus easyGR. Matching
        /// is by FeatureId against the licence's own module objects, and selected entries that the
        /// licence lacks are skipped without a status. Success is true only when every attempted
        /// module succeeded; failed modules end up inactive with zero occupied seats.
        /// </summary>
        public LicenceAcquisitionResult ApplyModuleLicenses(IEnumerable<ModuleInfo> selectedModules)
        {
            // 1) Holen Sie sich den aktiven Provider
            if (_currentLicense == null)
            {
                return new LicenceAcquisitionResult
                {
                    Success = false,
                    ErrorMessage = "Keine aktiv gesetzte Lizenz."
                };
            }
            var provider = _currentLicense.Provider;

            // 2a) Zuerst alle alten Module wieder freigeben, die nicht im selectedModules-Set stecken:
            var toRemove = _currentLicense.Modules
                .Where(m => m.IsActive && !selectedModules.Any(s => s.FeatureId == m.FeatureId))
                .ToList();

            foreach (var m in toRemove)
            {
                // Auf dem Server freigeben
                provider.ReleaseModule(m, _currentLicense);

                // Lokal zurücksetzen
                m.IsActive = false;
                // Clamped at zero: with OccupiedSeats 0 it stays 0, while AvailableSeats still
                // rises by one.
                m.OccupiedSeats = Math.Max(0, m.OccupiedSeats - 1);
                m.AvailableSeats++;
            }


            // 2) Bereite easyGR ein
            var toEnsure = selectedModules.ToList();

            // easyGR is put at the front when it is not selected, so it is attempted before the
            // other modules; an easyGR entry that is already selected keeps its position.
            if (!toEnsure.Any(m => m.FeatureId == ModuleRegistry.easyGR.FeatureId))
                toEnsure.Insert(0, ModuleRegistry.easyGR);

            bool allOk = true;
            var result = new LicenceAcquisitionResult();

            foreach (var mod in toEnsure)
            {
                var local = _currentLicense.Modules
                    .FirstOrDefault(m => m.FeatureId == mod.FeatureId);
                if (local == null)
                    continue;

                // Delegieren der Validierung & ggf. Ensure-Request an den Provider
                var res = provider.ValidateAndEnsureModuleLicense(local, _currentLicense);

                // Werte in dein lokales Objekt schreiben (occupied/available, IsActive…)
                var status = new ModuleStatus(
                    local.FeatureId,
                    local.ModuleName,
                    res.Success,
                    res.ErrorMessage);
                result.AddModuleResult(status);

                if (res.Success)
                {
                    // lokal als aktiv markieren
                    local.IsActive = true;
                    // Dongle licences share seats: with TotalSeats 5 and OccupiedSeats 2, success
                    // gives 3 occupied and 2 available. Other licences count only this seat, 1
                    // occupied and 0 available.
                    if (DongleHelper.IsThalesLicense(_currentLicense.Type))
                    {
                        local.OccupiedSeats += 1;
                        local.AvailableSeats = Math.Max(0, local.TotalSeats - local.OccupiedSeats);
                    }
                    else
                    {
                        local.OccupiedSeats = 1;
                        local.AvailableSeats = 0;
                    }
                }
                else
                {
                    allOk = false;
                    local.IsActive = false;
                    local.OccupiedSeats = 0;
                }
            }

            result.Success = allOk;
            return result;
        }

        /// <summary>
        /// Asks the provider to release everything, then resets every module locally to inactive
        /// with all seats free, whatever the provider returned.
        /// </summary>
        public void ReleaseAllSessions()
        {
            if (_currentLicense == null) return;
            _currentLicense.Provider.ReleaseAllSessions(_currentLicense);
            foreach (var m in _currentLicense.Modules)
            {
                m.IsActive = false;
                m.OccupiedSeats = 0;
                m.AvailableSeats = m.TotalSeats;
            }
        }

        #endregion

        #region Cache-Management

        /// <summary>
        /// Loads the licences of all providers.
        /// </summary>
        /// <returns> A list of all available licences</returns>
        public IReadOnlyList<LicenseData> LoadAllAvailableLicenses()
        {
            var allProviders = _providerFactory.GetAllProvider();
            // The cache is cleared before reloading, so licences added through AddLicense
            // disappear on a reload unless a provider returns them again.
            _cachedLicenses.Clear();

            foreach (var prov in allProviders)
            {

                var list = prov.GetAllAvailableLicenses();
                foreach (var lic in list)
                {
                    lic.Provider = prov;   // merken, welcher Provider diese Lizenz geliefert hat
                    _cachedLicenses.Add(lic);
                }
            }


            _initialized = true;
            return _cachedLicenses.AsReadOnly();
        }

        public IReadOnlyList<LicenseData> GetCachedLicenses()
        {
            if (!_initialized)
                LoadAllAvailableLicenses();
            return _cachedLicenses.AsReadOnly();
        }

        /// <summary>
        /// Neue Lizenz zum Cache hinzufügen (z.B. wenn der User eine Online-Lizenz registriert).
        /// </summary>
        public void AddLicense(LicenseData license)
        {
            // There is no duplicate check by LicenceId, so adding the same licence twice lists it
            // twice.
            _cachedLicenses.Add(license);
            LicensesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Event explizit auslösen, ohne Checks.</summary>
        public void RaiseLicensesChanged()
            => LicensesChanged?.Invoke(this, EventArgs.Empty);
        #endregion

        /// <summary>
        /// Runs one check per cached licence concurrently and waits for all of them. Exceptions are
        /// caught per licence, so one failing check neither stops the others nor skips the final
        /// LicensesChanged. The active licence is captured once at the start, and matching uses
        /// that licence's id.
        /// </summary>
        public async Task ValidateAllLicensesOnlineAsync()
        {
            var activeLicense = GetActiveLicense();

            // 1) Alle Lizenz-Kandidaten parallel prüfen
            var tasks = _cachedLicenses.Select(async license =>
            {
                try
                {
                    var result = await _checkService.CheckLicenseAsync(license);

                    // Only Invalid and Expired results change a failed licence; other error types
                    // leave IsValid and ExpiresAt as they were.
                    if (!result.IsValid)
                    {
                        // Ungültige oder abgelaufene Lizenzen markieren
                        if (result.ErrorType == LicenseErrorType.Invalid
                        || result.ErrorType == LicenseErrorType.Expired)
                        {
                            license.IsValid = false;
                            license.ExpiresAt = result.License.ExpiresAt;
                        }


                    }

                    if (result.IsValid)
                    {
                        license.IsValid = true;
                        license.ExpiresAt = result.License.ExpiresAt;
                    }

                    // 2) Falls das die aktuelle Lizenz ist, sofort deaktivieren
                    if (license.LicenceId == activeLicense?.LicenceId)
                    {
                        // An Invalid or Expired active licence is cleared through
                        // SetActiveLicense, which also stops monitoring and saves null.
                        // ActiveLicenseCheckCompleted is raised for the active licence's result
                        // either way.
                        if (!result.IsValid)
                        {
                            if (result.ErrorType == LicenseErrorType.Invalid
                       || result.ErrorType == LicenseErrorType.Expired)
                            {
                                // Provider erzwingt Re‑Login, aber wir sind noch im Login-Flow
                                SetActiveLicense(null);
                            }
                        }
                        ActiveLicenseCheckCompleted?.Invoke(this, result);
                    }
                }
                catch (Exception ex)
                {
                    // Fehler beim Check: hier Logging, aber kein Abbruch
                    Console.WriteLine($"Fehler bei ValidateAllLicensesOnlineAsync: {ex.Message}");
                }
            });
            // The Select is lazy; WhenAll enumerates it, which starts every check before waiting
            // on them.
            await Task.WhenAll(tasks);

            // 3) Danach UI‑Refresh auslösen
            LicensesChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Performs only the online validation and does not fill the cache, so with an empty cache
        /// no licence is checked and only LicensesChanged is raised.
        /// </summary>
        public async Task InitializeAsync()
        {
            await ValidateAllLicensesOnlineAsync();
        }



        public LicenseData GetActiveLicense()
        {
            return _currentLicense;
        }

        /// <summary>
        /// Names of the active modules, e.g. "easyGR, easyDGM"; empty without an active licence.
        /// </summary>
        public string GetCurrentProductName()
            => string.Join(", ", GetActiveModules().Select(m => m.ModuleName));

        /// <summary>
        /// Builds a new list on each call, so a list already returned does not follow later
        /// IsActive changes.
        /// </summary>
        public IReadOnlyList<ModuleInfo> GetActiveModules()
            => _currentLicense?.Modules == null
                ? Array.Empty<ModuleInfo>()
                : _currentLicense.Modules.Where(m => m.IsActive).ToList().AsReadOnly();

        /// <summary>
        /// Licensed means the licence grants at least one seat for the feature, whether or not the
        /// module is active; IsModuleActive checks the active flag instead.
        /// </summary>
        public bool IsModuleLicenced(string featureId)
        {
            return _currentLicense?.Modules?.Any(m =>
                m.FeatureId == featureId &&
                m.TotalSeats > 0) == true;
        }

        public bool IsModuleActive(string featureId)
        {
            return _currentLicense?.Modules?.Any(m =>
                m.FeatureId == featureId &&
                m.IsActive) == true;
        }

        /// <summary>
        /// Unlike ApplyModuleLicenses, this passes the given module object straight to the provider
        /// and changes no local flags or seat counts.
        /// </summary>
        public LicenceAcquisitionResult ValidateAndEnsureModuleLicense(ModuleInfo module)
        {
            if (_currentLicense == null)
                return new LicenceAcquisitionResult
                {
                    Success = false,
                    ErrorMessage = "Keine aktive Lizenz gesetzt."
                };

            var provider = _currentLicense.Provider;
            if (provider == null)
                return new LicenceAcquisitionResult
                {
                    Success = false,
                    ErrorMessage = "Kein Provider für die aktuelle Lizenz gefunden."
                };

            // Jetzt nur noch ein Aufruf – der Provider kümmert sich um alles:
            return provider.ValidateAndEnsureModuleLicense(module, _currentLicense);
        }

        // Löse ein Modul von der Lizenz ab
        public LicenceAcquisitionResult DetachModule(LicenseData license, ModuleInfo module)
        {
            // The provider comes from the factory by licence type rather than from
            // license.Provider, so the call does not depend on that property being set.
            var result = ProviderFactory.GetLicenceTypeProvider(license.Type).DetachModule(license, module);

            if (result.Success)
            {
                module.IsDetached = true;
                // Uses local time: the module stays detached for seven days from now, so detaching
                // on a Monday at 10:00 gives the next Monday at 10:00.
                module.DetachedUntil = DateTime.Now.AddDays(7); // 7 Tage offline
            }
            return result;
        }

        // Hänge ein Modul wieder an
        public LicenceAcquisitionResult AttachModule(LicenseData license, ModuleInfo module)
        {
            var result = ProviderFactory.GetLicenceTypeProvider(license.Type).AttachModule(license, module);
            if (result.Success)
            {
                module.IsDetached = false;
                module.DetachedUntil = null;
            }
            return result;
        }

        /// <summary>
        /// Only dongle licences are checked. Each active module that the provider reports as not
        /// valid gets one re-request, and modules that still fail are marked inactive and reported
        /// together in a single ModulesDeactivated. SessionsRefreshed is raised on every call that
        /// has an active licence, non-dongle ones included; with no active licence, no event fires.
        /// </summary>
        public void CheckAndRefreshSessions()
        {

            if (_currentLicense == null)
                return;
            var provider = _currentLicense.Provider;

            // Sammle die Module, die sich nicht mehr halten lassen
            var modulesToDeactivate = new List<ModuleInfo>();

            // Nur Thales muss geprüft/auffrischt werden – bei Online macht das der Server per Ping
            if (DongleHelper.IsThalesLicense(_currentLicense.Type))
            {
                foreach (var module in _currentLicense.Modules.Where(m => m.IsActive))
                {
                    // Nur wenn der lokale Status ungültig ist, beim Server nachfordern
                    if (!provider.IsModuleLicenseValid(module, _currentLicense))
                    {
                        var res = provider.ValidateAndEnsureModuleLicense(module, _currentLicense);

                        if (!res.Success)
                        {
                            LicenseLog.Logger.Warning(
                                "[Session Refresh] Modul " + module.ModuleName + " konnte nicht aktiv gehalten werden: " + res.ErrorMessage);
                            // Only IsActive changes here; the module's seat counts are left as
                            // they were.
                            module.IsActive = false;
                            modulesToDeactivate.Add(module);
                        }
                    }
                }

                // Modul‑Event feuern, wenn was revoked wurde
                if (modulesToDeactivate.Any())
                    ModulesDeactivated?.Invoke(this, modulesToDeactivate);
            }

            // 2) UI über den Refresh(-Status) informieren
            SessionsRefreshed?.Invoke(this, EventArgs.Empty);
        }


    }
}

/*
 * Checks a license record fetched through the API client and turns the outcome into a
 * LicenseCheckResult with a success flag, a German message and an error type. The checks run in a
 * fixed order: missing input, unknown id, invalid flag, expiry, and then a 60-day warning window.
 * The first check that applies decides the result. As a side effect, the caller's LicenseData
 * receives the server's expiration date.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using telneDor.Client;
using telneDor.Client.Models;

namespace solvino.garvotor_easyLicenceCheck
{
    public class LicenseCheckService
    {
        private readonly ApiClient _api;

        public LicenseCheckService(ApiClient api)
        {
            _api = api;
        }

        public async Task<easyLC.LicenseCheckResult> CheckLicenseAsync(easyLC.LicenseData licenseData)
        {
            if (licenseData == null)
            {
                return new easyLC.LicenseCheckResult(false, "Kein Projektname für die Lizenzprüfung vorhanden", easyLC.LicenseErrorType.NoActiveLicense);
            }

            // Exceptions from the API call are not caught here and propagate to the caller.
            License license = await _api.GetLicenseByIdAsync(licenseData.LicenceId);
            if (license == null)
            {
                return new easyLC.LicenseCheckResult(false, "Ungültige LizenzId: " + licenseData.LicenceId + " nicht gefunden!", easyLC.LicenseErrorType.NotFound);
            }

            if (!license.IsValid)
            {
                return new easyLC.LicenseCheckResult(false, "Die Lizenz ist nicht gültig. " + license.Remarks, easyLC.LicenseErrorType.Invalid, licenseData);
            }

            // Licenses without an expiration date skip both date checks and fall through to plain
            // success.
            if (license.ExpirationDate.HasValue)
            {
                if (license.ExpirationDate.Value < DateTime.UtcNow)
                {
                    return new easyLC.LicenseCheckResult(false, "Die Lizenz ist abgelaufen.", easyLC.LicenseErrorType.Expired, licenseData);
                }

                // Set the new expiration date
                licenseData.ExpiresAt = license.ExpirationDate.Value;

                // Check if the license expiration date is set and calculate the days until expiration
                if (licenseData?.ExpiresAt != null && licenseData.ExpiresAt > DateTimeOffset.MinValue &&
                    (licenseData.ExpiresAt.Value.Subtract(DateTime.Now).TotalDays <= 60))
                {
                    // This is still a success, only flagged. For example, a license that expires
                    // 30 days from now yields true with AboutToExpire.
                    return new easyLC.LicenseCheckResult(true, "Lizenz läuft bald ab.", easyLC.LicenseErrorType.AboutToExpire, licenseData);
                }
            }

            // Führe die Lizenzprüfung durch
            return new easyLC.LicenseCheckResult(true, "Lizenzprüfung erfolgreich durchgeführt.", easyLC.LicenseErrorType.None, licenseData);
        }
    }
}

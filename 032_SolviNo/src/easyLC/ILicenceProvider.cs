/*
 * Declares a licence-provider contract and a FailureReason enum; implementations list available
 * licenses, validate, attach, detach and release modules against a given license, release its
 * sessions and report acquired features.
 */
using System.Collections.Generic;

namespace easyLC
{
    public enum FailureReason
    {
        /// <summary>
        /// None is 0 and therefore the default value of any uninitialised FailureReason.
        /// </summary>
        None,
        ModuleNotValid,
        Other
    }

    public interface ILicenceProvider
    {
        IReadOnlyList<LicenseData> GetAllAvailableLicenses();

        LicenceAcquisitionResult ValidateAndEnsureModuleLicense(ModuleInfo module, LicenseData licenseData);

        bool IsModuleLicenseValid(ModuleInfo module, LicenseData licenseData);

        LicenceAcquisitionResult DetachModule(LicenseData license, ModuleInfo module);

        LicenceAcquisitionResult AttachModule(LicenseData license, ModuleInfo module);

        IEnumerable<string> GetAcquiredFeatures();

        void ReleaseModule(ModuleInfo module, LicenseData licenseData);

        void ReleaseAllSessions(LicenseData licenseData);
    }
}

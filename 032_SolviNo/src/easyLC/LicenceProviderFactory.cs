/*
 * Maps each licence type to one of two shared provider objects and hands those providers out. The
 * constructor creates one RegularLicenceProvider and one ThalesLicenceProvider and maps four
 * regular types and five Thales types onto them. Every lookup for a type in the same group
 * therefore returns the same object, and any state that object keeps is shared across those types.
 * GetAllProvider serves callers that must visit both providers.
 */
using System;
using System.Collections.Generic;

namespace easyLC
{
    public class LicenceProviderFactory
    {
        private readonly List<ILicenceProvider> _providers;
        private readonly Dictionary<LicenseType, ILicenceProvider> _licenceTypeProviders;     // diese Dictionary wird verwendet, da für jeden Licence Typen unterschiedliche Funktionalitäten notwendig sind wie Detach, Attach etc.

        public LicenceProviderFactory()
        {
            _licenceTypeProviders = new Dictionary<LicenseType, ILicenceProvider>();
            LicenseType[] regularLicenceTypes = new LicenseType[]
            {
                LicenseType.Trial,
                LicenseType.Standard,
                LicenseType.Subscription,
                LicenseType.Training
            };
            LicenseType[] thalesLicenceTypes = new LicenseType[]
            {
                LicenseType.Thales_EP,
                LicenseType.Thales_Net10,
                LicenseType.Thales_Net50,
                LicenseType.Thales_Net250,
                LicenseType.Thales_SL_Seat
            };

            RegularLicenceProvider regularLicenceProvider = new RegularLicenceProvider();
            ThalesLicenceProvider thalesLicenceProvider = new ThalesLicenceProvider();

            _providers = new List<ILicenceProvider>
            {
                regularLicenceProvider,
                thalesLicenceProvider
            };

            // Dictionary.Add throws ArgumentException on a repeated key, so the constructor fails
            // if a type appears in both arrays or twice in one; the two arrays must stay disjoint.
            foreach (var licenceType in regularLicenceTypes)
            {
                _licenceTypeProviders.Add(licenceType, regularLicenceProvider);
            }
            foreach (var licenceType in thalesLicenceTypes)
            {
                _licenceTypeProviders.Add(licenceType, thalesLicenceProvider);
            }
        }

        public ILicenceProvider GetLicenceTypeProvider(LicenseType licenceType)
        {
            if (_licenceTypeProviders.TryGetValue(licenceType, out ILicenceProvider provider))
            {
                return provider;
            }
            // Any enum value left out of both arrays ends here, for example a licence type that
            // was added to the enum but never mapped.
            throw new ArgumentException($"Kein Provider gefunden für Lizenztyp: {licenceType}");
        }

        public List<ILicenceProvider> GetAllProvider()
        {
            // Returns the factory's own list, not a copy, so a caller that adds or removes entries
            // changes what later callers get.
            return _providers;
        }
    }
}

using System;
using Teigha.Core;
using Teigha.PRC;
using Teigha.TD;

namespace zendaZa.zalroliaPublish.Oda_Common
{
    /// <summary>
    /// Holds the ODA host services. It activates and initializes the SDK once, on the first read of
    /// Instance.
    /// </summary>
    public class OdaServices
    {
        private OdaServices()
        {
            // System Services
            // The class can only have one instance at a time.
            SystemServices = new RxSystemServicesImpl();

            // ODA initialize
            ExHostAppServices = new ExHostAppServices();
            ExPrcHostAppServices = new OdExPrcHostAppServices();

            // Activation runs before the SDK is initialized with these system services.
            OdaActivate();
            OdaInitialize(SystemServices);
        }

        static System.Lazy<OdaServices> _lazyInstance = new(() => new OdaServices());

        public static OdaServices Instance => _lazyInstance.Value;

        public RxSystemServicesImpl SystemServices { get; }
        public ExHostAppServices ExHostAppServices { get; }
        public OdExPrcHostAppServices ExPrcHostAppServices { get; }

        private void OdaActivate()
        {
            Globals.odActivate("<ODA_ACTIVATION_KEY>", "<ODA_ACTIVATION_SIGNATURE>");
        }

        private void OdaInitialize(RxSystemServicesImpl systemServices)
        {
            TD_Db.odInitialize(systemServices);
        }

        public static void OdaUninitialize()
        {
            // If Instance was never read, nothing was initialized and there is nothing to shut
            // down.
            if (!_lazyInstance.IsValueCreated)
            {
                return;
            };

            // Shutdown errors are swallowed, so this method never throws from here.
            try
            {
                var _ = _lazyInstance.Value; // ensures lazy is evaluated since we check the created flag above.
                TD_Db.odUninitialize();
                Helpers.odUninit();
            }
            catch
            {
            }

            // Any later read of Instance now throws instead of re-initializing. IsValueCreated is
            // false again, so a repeated call returns early.
            _lazyInstance = new System.Lazy<OdaServices>(() => throw new InvalidOperationException("OdaServices is already uninitialized."));
        }

        /// <summary>
        /// Normally, ODA Activation resides in the class constructor.
        /// But Singleton constructor is called earlier by the RunTime Assembly Loader (<see cref="AssemblyLoader"/>),
        /// which causes ObjectARX Database to fail events.acrx library load.
        /// Only Singleton OdaActivate will be called later, so constructor invocation is postponed so OdaActivate waits for the Singleton instantiation.
        /// </summary>
        public void AssureActivation()
        {
            // Once the singleton exists, its constructor has already activated, so activation
            // happens here only before that.
            if (!_lazyInstance.IsValueCreated)
            {
                OdaActivate();
            }
        }
    }
}

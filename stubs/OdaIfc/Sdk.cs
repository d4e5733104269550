// Stand-in for the ODA IFC SDK (Open Design Alliance): its start-up and shut-down calls only.
// The SDK is not installed here, so the runtime refuses to start and nothing else is run.
namespace OdaIfc
{
    /// <summary>
    /// Geometry modeler the IFC module uses.
    /// </summary>
    public enum ModelerType
    {
        kBrepModeler,
        kFacetModeler
    }

    /// <summary>
    /// The SDK's global start-up functions.
    /// </summary>
    public static class Sdk
    {
        /// <summary>
        /// Starts the ODA runtime. The runtime is not installed, so it reports failure.
        /// </summary>
        public static bool odrxInitialize()
        {
            return false;
        }

        public static void odrxUninitialize()
        {
        }

        public static void odDbRootInitialize()
        {
        }

        public static void odDbRootUninitialize()
        {
        }

        public static void odgsInitialize()
        {
        }

        public static void odgsUninitialize()
        {
        }

        public static void odIfcInitialize(bool initCDA, bool initIfcGeomResource, ModelerType modelerType)
        {
        }

        public static void odIfcUninitialize()
        {
        }
    }
}

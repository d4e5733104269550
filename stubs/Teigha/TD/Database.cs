// Stand-in for the ODA Teigha SDK (Teigha.TD): drawing database services of the kernel.
using Teigha.Core;

namespace Teigha.TD
{
    public enum SaveType
    {
        kDwg = 0
    }

    public enum MeasurementValue
    {
        kEnglish = 0,
        kMetric = 1
    }

    /// <summary>
    /// Start-up and shut-down of the drawing kernel: registers the system services only.
    /// </summary>
    public class TD_Db
    {
        public static void odInitialize(RxSystemServicesImpl systemServices)
        {
            Globals.SystemServices = systemServices;
        }

        /// <summary>
        /// Only the registered services are cleared here. The SDK's call also shuts the kernel
        /// down.
        /// </summary>
        public static void odUninitialize()
        {
            Globals.SystemServices = null;
        }
    }

    public class ExHostAppServices : OdRxObject
    {
        /// <summary>
        /// Always throws here, while the SDK's host services build and return a new drawing
        /// database.
        /// </summary>
        public OdDbDatabase createDatabase(bool defaultContent, MeasurementValue measurement)
        {
            throw NotInstalled.Core();
        }
    }

    public class OdDbDatabase : OdRxObject
    {
        public void writeFile(string fileName, SaveType fileType, DwgVersion version)
        {
            throw NotInstalled.Core();
        }
    }

    public class OdPdfImport : OdRxObject
    {
        public enum ImportResult
        {
            success = 0,
            fail
        }

        public OdRxDictionary properties()
        {
            throw NotInstalled.Core();
        }

        public ImportResult import()
        {
            throw NotInstalled.Core();
        }
    }

    public class OdPdfImportModule : OdRxModule
    {
        public OdPdfImportModule(System.IntPtr cPtr, bool cMemoryOwn)
        {
            throw NotInstalled.Core();
        }

        public OdPdfImport create()
        {
            throw NotInstalled.Core();
        }
    }
}

/*
 * Loads the ODA PDF import module once, imports a PDF file into a new metric drawing database and
 * writes that database to a drawing file. The single instance from Default calls
 * InitializeDependancies in its constructor. TryLoadPDFDataBase will not run until that call has
 * found the module. TryConvertPdfToDwg checks the paths, imports and saves in that order, and
 * stops at the first failure, passing its message out.
 */
using zendaZa.zalroliaPublish.Oda_Common;
using solvino;
using Teigha.Core;
using Teigha.TD;

namespace zendaZa
{

    class PdfToDwgConverter
    {
        /// <summary>
        /// Name under which the dynamic linker looks up the PDF import module.
        /// </summary>
        const string ODA_PDF_IMPORT_MODULE_NAME = "TD_PdfImport";

        static PdfToDwgConverter _instance;

        bool _dependenciesInitialized;
        OdRxModule _importModule;

        PdfToDwgConverter()
        {
            bool tried2 = InitializeDependancies();
        }

        /// <summary>
        /// Only the first access constructs the instance, which also runs the module load; later
        /// accesses reuse it.
        /// </summary>
        public static PdfToDwgConverter Default => _instance ?? (_instance = new PdfToDwgConverter());

        public bool DependenciesInitialized => _dependenciesInitialized;

        public OdRxModule ImportModule => _importModule;

        /// <summary>
        /// Returns true at once after a successful load. ODA services are activated before loadApp,
        /// and a null module leaves the flag false, so a later call tries the load again.
        /// </summary>
        public bool InitializeDependancies()
        {
            if (_dependenciesInitialized)
            {
                return true;
            }
            OdaServices.Instance.AssureActivation();
            _importModule = Globals.odrxDynamicLinker().loadApp(ODA_PDF_IMPORT_MODULE_NAME, false);
            _dependenciesInitialized = null != _importModule;

            return _dependenciesInitialized;
        }

        /// <summary>
        /// Blank or whitespace paths fail before anything is loaded, and an import failure returns
        /// its message without attempting a save; by default a kDwg file in version kDHL_1001 is
        /// written.
        /// </summary>
        public bool TryConvertPdfToDwg(string sourceFile, string destinationFile, out string err, SaveType type = SaveType.kDwg,
            DwgVersion version = DwgVersion.kDHL_1001)
        {
            if (string.IsNullOrWhiteSpace(sourceFile) || string.IsNullOrWhiteSpace(destinationFile))
            {
                err = "Invalid source or destination path";
                return false;
            }
            

            OdDbDatabase db;
            if (!TryLoadPDFDataBase(sourceFile, out db, out err))
                return false;
            return TrySaveDatabaseAsDWG(destinationFile, db, out err, type, version);
        }

        bool TrySaveDatabaseAsDWG(string destinationPath, OdDbDatabase database, out string err, SaveType type = SaveType.kDwg,
            DwgVersion version = DwgVersion.kDHL_1001)
        {
            try
            {
                // Any exception from writeFile becomes a false result carrying its message; err is
                // empty only on success.
                database.writeFile(destinationPath, type, version);
            }
            catch (System.Exception e)
            {
                err = e.Message;
                return false;
            }
            err = string.Empty;
            return true;
        }

        public bool TryLoadPDFDataBase(string path, out OdDbDatabase database, out string err)
        {
            database = null;
            // Before initialization, database stays null. Past this point, the out parameter
            // refers to the newly created database even when false is returned.
            if (!_dependenciesInitialized)
            {
                err = "Dependacies are not initialized yet. Please initialize first";
                return false;
            }

            database = OdaServices.Instance.ExHostAppServices.createDatabase(true, MeasurementValue.kMetric);
            // The import runs inside a memory transaction, and the finally block stops it after
            // success, a failed result or an exception.
            MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();

            try
            {
                OdPdfImportModule ipIm = new OdPdfImportModule(OdRxModule.getCPtr(_importModule).Handle, false);
                OdPdfImport pdfImp = ipIm.create();
                OdRxDictionary pList = pdfImp.properties();
                // The importer reads its target database and source file from its property
                // dictionary, so both entries must be set before import is called.
                OdRxObject r = pList.putAt("Database", database);
                OdRxObject r2 = pList.putAt("FileName", new OdRxVariantValue(path));
                OdPdfImport.ImportResult res = pdfImp.import();
                if (res != OdPdfImport.ImportResult.success)
                {
                    err = $"PdfImport import ended with result [{res}]";
                    return false;
                }
                err = string.Empty;
            }
            catch (System.Exception e)
            {
                err = "Error converting PDF to DWG: " + e.Message;
                return false;
            }
            finally
            {
                MemoryManager.GetMemoryManager().StopTransaction(mt);
            }
            return true;
        }
    }
}

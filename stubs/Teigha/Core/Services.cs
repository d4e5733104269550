// Stand-in for the ODA Teigha SDK (Teigha.Core): start-up, activation, module loading, system services.
// No module of the SDK is installed, so the dynamic linker finds none and answers null.
namespace Teigha.Core
{
    public enum FileAccessMode
    {
        kFileRead = 1,
        kFileWrite = 2
    }

    public enum FileShareMode
    {
        kShareDenyNo = 0
    }

    public enum FileCreationDisposition
    {
        kCreateAlways = 2
    }

    public enum OpenMode
    {
        kForRead = 0,
        kForWrite = 1
    }

    public enum DwgVersion
    {
        vAC15 = 23,
        kDHL_1001 = 1001
    }

    public class OdRxObject : System.IDisposable
    {
        public virtual void Dispose()
        {
        }
    }

    public class OdRxModule : OdRxObject
    {
        public static System.Runtime.InteropServices.HandleRef getCPtr(OdRxModule module)
        {
            return new System.Runtime.InteropServices.HandleRef(module, System.IntPtr.Zero);
        }
    }

    public class OdRxVariantValue : OdRxObject
    {
        public OdRxVariantValue(string value)
        {
        }
    }

    public class OdRxDictionary : OdRxObject
    {
        public OdRxObject putAt(string key, OdRxObject value)
        {
            throw NotInstalled.Core();
        }
    }

    /// <summary>
    /// Loads SDK modules by name. None is installed: each request answers null.
    /// </summary>
    public class OdRxDynamicLinker : OdRxObject
    {
        public OdRxModule loadApp(string applicationName)
        {
            return null;
        }

        public OdRxModule loadApp(string applicationName, bool silent)
        {
            return null;
        }

        public OdRxModule loadModule(string moduleFileName)
        {
            return null;
        }
    }

    public class OdStreamBuf : OdRxObject
    {
    }

    public class OdRxSystemServices : OdRxObject
    {
        public OdStreamBuf createFile(string fileName, FileAccessMode accessMode)
        {
            throw NotInstalled.Core();
        }

        public OdStreamBuf createFile(string fileName, FileAccessMode accessMode, FileShareMode shareMode, FileCreationDisposition creationDisposition)
        {
            throw NotInstalled.Core();
        }
    }

    public class RxSystemServicesImpl : OdRxSystemServices
    {
    }

    public class Globals
    {
        private static readonly OdRxDynamicLinker linker = new OdRxDynamicLinker();

        internal static OdRxSystemServices SystemServices;

        /// <summary>
        /// Activation of the SDK licence: nothing is granted by this stand-in.
        /// </summary>
        public static void odActivate(string userInfo, string userSignature)
        {
        }

        public static OdRxDynamicLinker odrxDynamicLinker()
        {
            return linker;
        }

        /// <summary>
        /// The system services that TD_Db.odInitialize registered, null before.
        /// </summary>
        public static OdRxSystemServices odrxSystemServices()
        {
            return SystemServices;
        }

        public static PRC.OdPrcPdfExportService getPdfExportService()
        {
            throw NotInstalled.Core();
        }
    }

    public class Helpers
    {
        public static void odUninit()
        {
        }
    }

    public class MemoryTransaction
    {
    }

    /// <summary>
    /// Tracks the transactions the code opens around kernel calls; it holds no native memory here.
    /// </summary>
    public class MemoryManager
    {
        private static readonly MemoryManager instance = new MemoryManager();
        private readonly System.Collections.Generic.List<MemoryTransaction> transactions = new System.Collections.Generic.List<MemoryTransaction>();

        public static MemoryManager GetMemoryManager()
        {
            return instance;
        }

        public MemoryTransaction StartTransaction()
        {
            MemoryTransaction transaction = new MemoryTransaction();
            transactions.Add(transaction);
            return transaction;
        }

        public void StopTransaction(MemoryTransaction transaction)
        {
            transactions.Remove(transaction);
        }

        public void StopAll()
        {
            transactions.Clear();
        }
    }
}

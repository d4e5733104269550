// Stand-in for the ODA Teigha SDK (Teigha.Runtime): start-up services, errors and the runtime base classes.
// The SDK is not installed: creating the services (the start-up the code runs first) raises
// Teigha.Runtime.Exception, so no drawing is ever opened.
namespace Teigha.Runtime
{
    public enum ErrorStatus
    {
        OK = 0,
        NotInitializedYet,
        InvalidInput,
        AmbiguousInput
    }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus errorStatus, string message)
            : base(message)
        {
            ErrorStatus = errorStatus;
        }

        public ErrorStatus ErrorStatus { get; }
    }

    public class DisposableWrapper : System.IDisposable
    {
        public virtual void Dispose()
        {
        }
    }

    public class RXObject : DisposableWrapper
    {
    }

    /// <summary>
    /// The SDK's runtime services; their start-up fails because the SDK is not installed.
    /// </summary>
    public class Services : DisposableWrapper
    {
        public Services()
        {
            throw NotInstalled.Runtime();
        }

        /// <summary>
        /// Activation of the SDK licence: nothing is granted by this stand-in.
        /// </summary>
        public static void odActivate(string userInfo, string userSignature)
        {
        }
    }

    public class RxVariant : RXObject
    {
        public RxVariant(object value) => throw NotInstalled.Runtime();
        public double Double => throw NotInstalled.Runtime();
    }

    public class Dictionary : RXObject
    {
        public bool Contains(string key) => throw NotInstalled.Runtime();
        public RXObject At(string key) => throw NotInstalled.Runtime();
        public RXObject AtPut(string key, RXObject value) => throw NotInstalled.Runtime();
    }

    public class Module : RXObject
    {
    }

    public class DynamicLinker : RXObject
    {
        public Module LoadApp(string applicationName, bool silent, bool throwOnError) => throw NotInstalled.Runtime();
        public Module LoadModule(string moduleFileName, bool silent, bool throwOnError) => throw NotInstalled.Runtime();
    }

    public class SystemObjects
    {
        public static DynamicLinker DynamicLinker => throw NotInstalled.Runtime();
    }
}

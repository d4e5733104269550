// Stand-in for the ODA Teigha SDK (Teigha.Core): result codes and the kernel's error.
namespace Teigha.Core
{
    public enum OdResult
    {
        eOk = 0,
        eNotInitializedYet,
        eInvalidInput,
        eAmbiguousOutput,
        eBadDwgFile
    }

    public class OdError : System.Exception
    {
        public OdError(OdResult code)
            : base(code == OdResult.eNotInitializedYet ? NotInstalled.Message : code.ToString())
        {
        }

        public string description()
        {
            return Message;
        }
    }
}

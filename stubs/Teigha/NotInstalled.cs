// Stand-in for the ODA Teigha/Drawings .NET SDK (not served): the errors its kernel calls raise here.
// The SDK and its native kernel are not installed, so every call that needs the kernel reports that.
namespace Teigha
{
    internal static class NotInstalled
    {
        internal const string Message = "The ODA Teigha SDK is not installed.";

        /// <summary>
        /// Error of the Teigha .NET classes (Teigha.DatabaseServices, GraphicsSystem, ...).
        /// </summary>
        internal static Runtime.Exception Runtime()
        {
            return new Runtime.Exception(Teigha.Runtime.ErrorStatus.NotInitializedYet, Message);
        }

        /// <summary>
        /// Error of the Od* kernel classes (Teigha.Core, TD, PRC, Publish).
        /// </summary>
        internal static Core.OdError Core()
        {
            return new Core.OdError(Teigha.Core.OdResult.eNotInitializedYet);
        }
    }
}

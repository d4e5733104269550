// Stand-in for Microsoft.Identity.Client.Desktop: the Windows sign-in broker (WAM) and the WebView2 browser are
// Windows parts that are not there, so WithDesktopFeatures hands the builder back unchanged and MSAL keeps its own
// system-browser flow.
namespace Microsoft.Identity.Client.Desktop
{
    public static class DesktopExtensions
    {
        public static PublicClientApplicationBuilder WithDesktopFeatures(this PublicClientApplicationBuilder builder)
        {
            return builder;
        }
    }
}

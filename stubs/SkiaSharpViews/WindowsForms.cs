// Stand-in for SkiaSharp.Views.WindowsForms: the namespace the callers name in a using line. Nothing of it is
// called (SKControl lives in SkiaSharp.Views.Desktop), so it holds only this internal marker.
namespace SkiaSharp.Views.WindowsForms
{
    internal static class NamespaceMarker
    {
    }
}

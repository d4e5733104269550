// Stand-in for HelixToolkit: namespaces that callers name in using lines but from which they call nothing.
// Each holds only an internal marker so that the using line resolves.
namespace HelixToolkit
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.Wpf
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.Wpf.SharpDX.Utilities
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.Wpf.SharpDX.Render
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.Wpf.SharpDX.Extensions
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.Wpf.SharpDX.Core
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.Wpf.SharpDX.Animations
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.Wpf.SharpDX.Model.Geometry
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.SharpDX.Core
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.SharpDX.Core.Model.Scene
{
    internal static class NamespaceMarker { }
}

namespace HelixToolkit.SharpDX.Core.Helper
{
    internal static class NamespaceMarker { }
}

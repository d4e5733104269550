// Stand-in for DotSpatial.Projections: namespaces that callers name in using lines but from which they call
// nothing. Each holds only an internal marker so that the using line resolves.
namespace DotSpatial.Projections.Transforms
{
    internal static class NamespaceMarker { }
}

namespace DotSpatial.Projections.CoordinateSystems
{
    internal static class NamespaceMarker { }
}

namespace DotSpatial.Units
{
    internal static class NamespaceMarker { }
}

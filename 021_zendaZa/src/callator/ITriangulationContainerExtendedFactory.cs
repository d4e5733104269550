using zalroRia;

namespace callator
{
    /// <summary>
    /// Turns a triangulation container into an extended one whose groups carry quantity types.
    /// </summary>
    public interface ITriangulationContainerExtendedFactory
    {
        TriangulationContainerExtended FromContainer(TriangulationContainer container);
    }
}

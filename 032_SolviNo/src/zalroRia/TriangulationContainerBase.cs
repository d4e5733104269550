/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
namespace zalroRia
{
    public class TriangulationContainerBase
    {
        public TriangulationContainerBase()
        {
        }
    }
}

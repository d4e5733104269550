using valtenia.VectorGeometry;

namespace solvino.zalroRia
{
    /// <summary>
    /// A triangle with its index in the source list and the id of the connected mesh it belongs
    /// to; -1 until a mesh is assigned.
    /// </summary>
    public class TriangleMeshNode
    {
        public Triangle _Triangle;
        public int _OriginalIndex;
        public int MeshIDTag = -1;

        public TriangleMeshNode(Triangle triangle, int originalIndex)
        {
            _Triangle = triangle;
            _OriginalIndex = originalIndex;
        }
    }
}

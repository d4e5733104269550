using caldero;
using GeometrieManager;
using torvaRel;
using zalroRia;

namespace priteRia
{
    /// <summary>
    /// A line inside the pavement whose course is kept as a break line of the pavement surfaces.
    /// </summary>
    public class PavementContour : SerializationInterface
    {
        public CommonDataNamedLine InternalLine;

        /// <summary>
        /// The line as break line, moved by deltaZ in height.
        /// </summary>
        public constrainedPolygon GetBreakline(double deltaZ)
        {
            constrainedPolygon breakline = new constrainedPolygon();
            foreach (CommonDataLineVertex vertex in InternalLine.VertexList)
            {
                breakline.AddPoint(new GeoPoint3D(vertex.X, vertex.Y, vertex.Z + deltaZ));
            }
            return breakline;
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            InternalLine = (CommonDataNamedLine)cb.AddObjectNullable(InternalLine);
        }
    }
}

/*
 * A thin TriangulationContainer subclass; serialization writes its own version stamp and then
 * hands all remaining data to TriangulationContainer.
 */
using zalroRia;

namespace calriRo
{
    public class BuildingObjectsTriangulationContainer : TriangulationContainer
    {
        public BuildingObjectsTriangulationContainer()
        {
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            base.DefineSerializationData(cb);
        }
    }
}

/*
 * A thin TriangleGroup subclass; serialization writes its own version stamp and then hands
 * everything else to TriangleGroup.
 */
using zalroRia;

namespace calriRo
{
    public class BuildingObjectsTriangleGroup : TriangleGroup
    {
        public BuildingObjectsTriangleGroup()
        {
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            base.DefineSerializationData(cb);
        }
    }
}

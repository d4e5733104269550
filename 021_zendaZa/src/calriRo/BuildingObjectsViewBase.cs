/*
 * A building object with no data of its own; serialization writes its version stamp, then the base
 * data.
 */
namespace calriRo
{
    public class BuildingObjectsViewBase : BuildingObjectsBase
    {
        public BuildingObjectsViewBase()
        {
        }
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            base.DefineSerializationData(cb);
        }
    }
}

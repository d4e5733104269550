/*
 * A 3D building object with no data of its own; serialization writes its version stamp, then the
 * 3D base data.
 */
using caldero;
using zalroRia;

namespace calriRo
{
    public class BuildingObjectsCompoundVolume3D : BuildingObjectsBase3D
    {
        public BuildingObjectsCompoundVolume3D()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
         
            base.DefineSerializationData(cb);
        }
    }
}

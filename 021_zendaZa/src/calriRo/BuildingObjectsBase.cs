/*
 * Root of the building object hierarchy. It holds a parent link that is not serialized, and its
 * serialization records only version 1. The default drawObject draws nothing and returns false.
 */
using lorlaZa;
using caldero;

namespace calriRo
{
    public class BuildingObjectsBase : SerializationInterface, garvotor_interface_drawable
    {
        public garvotor_interface_buildingobjects_connection parentObject;

        public BuildingObjectsBase()
        {

        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

        }

        public virtual bool drawObject(localDisplayList GL)
        {

            return false;
        }

        public garvotor_interface_buildingobjects_connection ParentObject
        {
            get { return parentObject; }
            set { parentObject = value; }
        }
    }
}

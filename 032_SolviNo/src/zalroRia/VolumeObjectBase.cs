/*
 * Base for volume objects: it declares serialization version 1 without adding data, draws nothing
 * and returns false, and gives null property data until a subclass overrides these.
 */
using solsaBex;
using lorlaZa;
using caldero;


namespace zalroRia
{
    public class VolumeObjectBase : SerializationInterface, garvotor_interface_drawable, isl_interface_property
    {
        public VolumeObjectBase()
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

        public virtual garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return null; 
        }
    }
}

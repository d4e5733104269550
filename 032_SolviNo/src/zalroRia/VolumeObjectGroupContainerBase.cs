/*
 * Base for volume group containers: it declares serialization version 1 without adding data, draws
 * nothing and returns false, and returns null property data, so subclasses supply real behaviour.
 */
using solsaBex;
using lorlaZa;
using caldero;

namespace zalroRia
{
    public class VolumeObjectGroupContainerBase : SerializationInterface, garvotor_interface_drawable, isl_interface_property
    {
        public VolumeObjectGroupContainerBase()
        {
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }

        public virtual bool drawObject(localDisplayList graphiclist)
        {
            return false;
        }

        public virtual garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return null;
        }
    }
}

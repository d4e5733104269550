/*
 * Common base for magnetic line entries: by default an entry serializes just a version number and
 * draws nothing, reporting true; vertex and segment types override these steps.
 */
using caldero;
using lorlaZa;

namespace renreTra.DataStructures
{
    public class MagneticLineEntryBase : SerializationInterface, garvotor_interface_drawable
    {
        public MagneticLineEntryBase()
        {
            ;
        }

        /// <summary>
        /// Defines Data Elements to be serialized
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }


        public virtual bool drawObject(localDisplayList GL)
        {
            return true;
        }
    }
}

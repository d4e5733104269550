/*
 * Serializable type that declares serialization version 1 and adds no fields of its own.
 */
using caldero;
using evlero;

namespace evlero
{
    public class garvotor_man : SerializationInterface
    {
        public garvotor_man()
        {

        }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

        }
    }
}

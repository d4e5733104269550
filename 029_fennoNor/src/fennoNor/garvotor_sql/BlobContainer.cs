/*
 * A serialization container, optionally seeded with one ISQLSerialization object, that handles
 * version 1 before passing on to the base container's definition.
 */
using caldero;

namespace fennoNor.garvotor_sql
{
    public class BlobContainer : SerializationContainer
    {
        public BlobContainer()
        {
        }

        public BlobContainer(ISQLSerialization data)
        {
            AddObject(data);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
    }
}

/*
 * Contract for types that describe their persisted fields through calls on a
 * SerializationCallback.
 */
namespace caldero
{
    public interface SerializationInterface
    {
        void DefineSerializationData(SerializationCallback cb);
    }
}

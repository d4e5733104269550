/*
 * Serialization contract with an extra pass that also receives the owning parent object of type
 * TParent.
 */
namespace caldero
{
    public interface IPostInitializationSerialization<TParent> : SerializationInterface
    {
        void PostDefineSerializationData(SerializationCallback cb, TParent parent);
    }
}

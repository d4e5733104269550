namespace garvotor_systeminterfaces
{
    /// <summary>
    /// Serialization callback as the interfaces of other parts hand it on; the receiver casts it
    /// back to caldero.SerializationCallback.
    /// </summary>
    public interface garvotor_interface_serializationCallback
    {
    }
}

namespace solsaBex
{
    /// <summary>
    /// A 3D volume body; it is registered by its GUID.
    /// </summary>
    public interface garvotor_interface_volumeObject3D : telsaLor.InterfaceReferenceGUID
    {
    }
}

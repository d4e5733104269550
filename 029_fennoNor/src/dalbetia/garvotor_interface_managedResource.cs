namespace dalbetia
{
    /// <summary>
    /// Marks an object whose lock state is tracked by the ResourceManager.
    /// </summary>
    public interface garvotor_interface_managedResource
    {
    }
}

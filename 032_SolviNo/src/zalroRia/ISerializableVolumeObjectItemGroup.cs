using caldero;

namespace zalroRia
{
    /// <summary>
    /// A group of the tree that is written to and read from the project file; groups that are not
    /// are left out when their parent is saved.
    /// </summary>
    public interface ISerializableVolumeObjectItemGroup : IVolumeObjectItemGroup, SerializationInterface
    {
    }
}

namespace solsaBex
{
    /// <summary>
    /// A stationed object of a GM area.
    /// </summary>
    public interface garvotor_interface_gmStationaryObject
    {
    }
}

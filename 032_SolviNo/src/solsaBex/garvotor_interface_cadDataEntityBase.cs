namespace solsaBex
{
    /// <summary>
    /// A drawable CAD entity.
    /// </summary>
    public interface garvotor_interface_cadDataEntityBase : lorlaZa.garvotor_interface_drawable
    {
    }
}

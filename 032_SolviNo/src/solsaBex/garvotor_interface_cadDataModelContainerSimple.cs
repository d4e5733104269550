namespace solsaBex
{
    /// <summary>
    /// A simple CAD model container; the CAD module casts it to its container class.
    /// </summary>
    public interface garvotor_interface_cadDataModelContainerSimple
    {
    }
}

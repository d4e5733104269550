namespace solsaBex
{
    /// <summary>
    /// The common base of CAD objects; its copy is again a CAD object.
    /// </summary>
    public interface garvotor_interface_cadDataObjectBase : isl_interface_cad_copy
    {
    }
}

namespace solsaBex
{
    /// <summary>
    /// A coordinate system of the CAD data.
    /// </summary>
    public interface garvotor_interface_cadDataCoordsysBase
    {
    }
}

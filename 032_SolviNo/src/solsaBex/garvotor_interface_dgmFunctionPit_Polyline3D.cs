namespace solsaBex
{
    /// <summary>
    /// A 3D polyline of a pit (Baugrube) with its meaning.
    /// </summary>
    public interface garvotor_interface_dgmFunctionPit_Polyline3D
    {
    }
}

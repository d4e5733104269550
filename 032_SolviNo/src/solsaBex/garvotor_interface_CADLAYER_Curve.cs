namespace solsaBex
{
    /// <summary>
    /// A curve of a CAD layer; callers test for the line, arc and polyline interfaces.
    /// </summary>
    public interface garvotor_interface_CADLAYER_Curve
    {
    }
}

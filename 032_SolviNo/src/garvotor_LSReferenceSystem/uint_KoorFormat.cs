namespace garvotor_LSReferenceSystem
{
    /// <summary>
    /// Output formats of coordinates and stations; the value is the number of decimal places.
    /// </summary>
    public enum uint_KoorFormat : uint
    {
        _3D = 3
    }
}

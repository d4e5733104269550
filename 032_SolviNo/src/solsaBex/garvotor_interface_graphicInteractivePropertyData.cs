namespace solsaBex
{
    /// <summary>
    /// The property data of an object; the property grid casts it to graphicInteractivePropertyData.
    /// </summary>
    public interface garvotor_interface_graphicInteractivePropertyData
    {
    }
}

namespace solsaBex
{
    /// <summary>
    /// darstellende Klasse für das Einblenden von Eigenschaften.
    /// </summary>
    public interface isl_interface_property
    {
        garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info);

    }
}

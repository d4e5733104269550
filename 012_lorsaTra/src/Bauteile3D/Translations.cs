namespace garvotorVo.Templates
{
    /// <summary>
    /// Messages of the component types of volume objects.
    /// </summary>
    internal static class Translations
    {
        internal static string TypeMissing => "Dem Volumenobjekt ist kein Bauteiltyp zugeordnet.";
    }
}

namespace zendaZa
{
    /// <summary>
    /// Name of the property that holds a volume's component type (see islCivilComponentType and
    /// ComponentBase.islComponentType for its values).
    /// </summary>
    public static class islComponentTypeTranslator
    {
        public const string PROPERTY_NAME = "Bauteiltyp";
    }
}

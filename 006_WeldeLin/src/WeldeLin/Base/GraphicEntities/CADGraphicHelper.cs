namespace WeldeLin.Base.GraphicEntities
{
    /// <summary>
    /// Names of the sewer module's CAD selection layers (named after the objects they hold) and
    /// the module name the layers are registered under.
    /// </summary>
    public static class CADGraphicHelper
    {
        public static class LayerDefinitions
        {
            public const string Pipe = "Haltung";
            public const string Hausanschluss = "Hausanschluss";
            public const string Manhole = "Schacht";
        }

        public static class LayerStateColor
        {
            public const string LayerLabel = "Kanal";
        }
    }
}

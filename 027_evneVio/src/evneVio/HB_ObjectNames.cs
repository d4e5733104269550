namespace evneVio
{
    /// <summary>
    /// Names of the building layer (selection layer, controller and property role) and of the
    /// warning category in the DA11 error list.
    /// </summary>
    public static class HB_ObjectNames
    {
        public const string _LAYERLAYERROLLEGEBAEUDE = "Gebäude";
        public const string _CONTROLLERROLLEGEBAEUDE = "Hochbau";
        public const string _PROPERTYROLLEGEBAEUDE = "easyRB";
        public const string _ERWARNUNG = "Warnung";
    }
}

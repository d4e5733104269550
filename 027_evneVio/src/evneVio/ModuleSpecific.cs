namespace evneVio
{
    /// <summary>
    /// CPIXML property names and the CPI type of a storey, as the components write them
    /// (objectGuid, fkType).
    /// </summary>
    public static class ModuleSpecific
    {
        public const string Hochbau = "objectGuid";
        public const string Type = "fkType";
        public const string HBFloor = "GESCHOSS";
    }
}

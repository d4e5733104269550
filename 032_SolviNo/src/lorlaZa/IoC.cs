namespace lorlaZa
{
    /// <summary>
    /// Global settings the graphic reads: the folder names where plots are written (a folder of
    /// the project, or a folder below the system temp directory).
    /// </summary>
    public static class IoC
    {
        public static GlobalSettingsData GlobalSettings { get; } = new GlobalSettingsData();

        public class GlobalSettingsData
        {
            public string PlanFolder { get; set; } = "Pläne";
            public string RascalSubFolder { get; set; } = "Rascal";
            public string ServerTempSubFolder { get; set; } = "Temp";
        }
    }
}

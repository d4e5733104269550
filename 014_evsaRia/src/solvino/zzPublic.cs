namespace solvino
{
    /// <summary>
    /// Keys of the start bar's application settings (App.config).
    /// </summary>
    public class zzPublic
    {
        public static zzPublic _Instance { get; } = new zzPublic();

        /// <summary>
        /// true: light skin and beta functions; false: dark skin.
        /// </summary>
        public string appconfigKeyStartBar { get; } = "StartBarBeta";
    }
}

using ralvelin;

namespace easyLC
{
    /// <summary>
    /// Logger of the licensing, tagged with the licensing category.
    /// </summary>
    public static class LicenseLog
    {
        public static IGarvotorLogger Logger => ralvelin.Logger.Current.ForContext(LogProperties.Kategorie, LogProperties.Licensing);
    }
}

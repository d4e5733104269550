namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Texts of the construction stage module. The translated texts are not part of the project,
    /// so every text is empty.
    /// </summary>
    public static class BauabschnittModul_ResourceManager
    {
        public static string echtzeit_update_gestartet_tooltip => string.Empty;
    }
}

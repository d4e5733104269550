namespace lorsaTra.Constants
{
    /// <summary>
    /// Texts of the volume filter window. Their string table is not part of the project: each text is empty.
    /// </summary>
    internal static class Constants
    {
        internal static class Strings
        {
            internal static string AssistenterVolumen => string.Empty;
            internal static string OpeningFautrlVolumeObjectFilter => string.Empty;
        }
    }
}

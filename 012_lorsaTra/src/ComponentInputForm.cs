namespace lorsaTra
{
    /// <summary>
    /// Texts of the component name input. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class ComponentInputForm
    {
        internal static string _ComponentName => string.Empty;
    }
}

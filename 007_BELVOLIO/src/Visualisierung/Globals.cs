namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Encrypted texts of the form. The key is not part of the project, so every text is empty.
    /// </summary>
    internal static class Globals
    {
        internal static string DecryptString(string encrypted)
        {
            return string.Empty;
        }
    }
}

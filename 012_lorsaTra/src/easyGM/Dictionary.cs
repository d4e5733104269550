namespace bridaVik
{
    /// <summary>
    /// Captions of the context menu of GM lines in the main window.
    /// </summary>
    internal static class Dictionary
    {
        internal static string Hide => "Ausblenden";
        internal static string Delete => "Löschen";
        internal static string Move => "Verschieben";
        internal static string EditProfile => "Längsschnitt bearbeiten";
        internal static string InterpolateNullHeights => "Nullhöhen interpolieren";
    }
}

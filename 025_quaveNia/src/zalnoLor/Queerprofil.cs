namespace zalnoLor
{
    /// <summary>
    /// Icon names of the layer and text panels of the cross section plot.
    /// </summary>
    internal static class Queerprofil
    {
        internal static class Schichten
        {
            internal const string imagePath_Pickup = "Pickup";
            internal const string imagePath_Speichern = "Speichern";
            internal const string imagePath_Repaint = "Repaint";
            internal const string imagePath_Delete = "Delete";
        }
    }
}

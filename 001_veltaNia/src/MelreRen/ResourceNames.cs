namespace MelreRen
{
    /// <summary>
    /// Image names of the style editor.
    /// </summary>
    public static class ResourceNames
    {
        public const string style = "style";
    }
}

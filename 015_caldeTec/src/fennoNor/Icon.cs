namespace fennoNor
{
    /// <summary>
    /// Icon names of the layer dialogs.
    /// </summary>
    public static class Icon
    {
        public const string Plus = "Plus";
    }
}

namespace brisaVia
{
    /// <summary>
    /// Fixed names of the supply pipe module.
    /// </summary>
    public static class CommonStr
    {
        /// <summary>Selection layer of generated objects.</summary>
        public const string _GeneratorLayer = "_GeneratorLayer";
    }
}

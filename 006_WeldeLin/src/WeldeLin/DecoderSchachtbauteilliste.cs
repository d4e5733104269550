namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class DecoderSchachtbauteilliste
    {
        public const string COL_BEIBLATT = "COL_BEIBLATT";
    }
}

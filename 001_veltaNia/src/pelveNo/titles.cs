namespace pelveNo
{
    /// <summary>
    /// Keys of dialog titles for sh_Text.
    /// </summary>
    public static class titles
    {
        public const string kostentraeger = "Kostenträger";
    }
}

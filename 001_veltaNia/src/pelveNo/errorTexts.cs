namespace pelveNo
{
    /// <summary>
    /// Keys of error messages for sh_Text.
    /// </summary>
    public static class errorTexts
    {
        public const string error_Kostentraegergruppe = "Eine Kostenträgergruppe mit diesem Namen ist bereits vorhanden.";
        public const string error_Kostentraeger = "Ein Kostenträger mit diesem Namen ist bereits vorhanden.";
    }
}

namespace pelveNo
{
    /// <summary>
    /// Keys of warnings for sh_Text.
    /// </summary>
    public static class warnings
    {
        public const string warning_selectKostentraegergruppe = "Bitte zuerst eine Kostenträgergruppe auswählen.";
        public const string warning_selectKostentraeger = "Bitte zuerst einen Kostenträger auswählen.";
    }
}

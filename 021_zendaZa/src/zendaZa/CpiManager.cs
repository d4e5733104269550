namespace zendaZa
{
    /// <summary>
    /// Names of the properties that the CPI export reads from a volume.
    /// </summary>
    public static class CpiManager
    {
        /// <summary>
        /// Billing period (Abrechnungszeitraum) that a volume is billed in.
        /// </summary>
        public const string PropertyAzId = "AzID";
    }
}

namespace A2063
{
    /// <summary>
    /// Ids of the texts that LanguageManager gives.
    /// </summary>
    public enum LanguageID
    {
        A2063_Hilfsberechnung,
        DA11_TransferToAnotherPage,
        DA11_Formel,
        DA11_Anordnung,
        DA11_Exception_Formulas
    }
}

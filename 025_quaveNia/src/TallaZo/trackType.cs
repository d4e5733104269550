namespace TallaZo
{
    #region valuePair enums

    /// <summary> Typ des Wertepaar element: Wert des Punktes oder NebenAchse</summary>
    public enum trackType { value, axis }

    #endregion valuePair enums
}

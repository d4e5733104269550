namespace quaveNia
{
    /// <summary>
    /// Numbers of the ribbon icons of the cross section editor in the icon service
    /// (Management.GetImage(int)).
    /// </summary>
    public enum IconIndex
    {
        AreaCalculate,
        Auslagern,
        Bedingungen,
        Copy_Points,
        Database,
        Deckenbuch,
        Deckenmakro,
        Durchrechnen,
        Edit_Points,
        Exit,
        FehlerMeldung,
        FindPoints,
        New_Points,
        Optionen,
        PDF_punktliste,
        Punktlsite,
        Refresh,
        RemoveArea,
        Rename_Points,
        Save,
        Stationen,
        Trash_Points,
        Undo,
        Variablen,
        exportQP
    }
}

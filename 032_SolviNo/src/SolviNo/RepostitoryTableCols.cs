namespace solvino
{
    /// <summary>
    /// Spalten der Tabelle der Bauteiltypen, in der Reihenfolge, in der GetDataTableOfTypes sie anlegt.
    /// </summary>
    public enum RepostitoryTableCols
    {
        nameit,
        typeName,
        qtoEquipment,
        QTORuleName
    }
}

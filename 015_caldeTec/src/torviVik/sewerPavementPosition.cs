namespace torviVik
{
    /// <summary>
    /// Lage eines Kanal-Oberbaus: im Aushub (cut) oder im Einbau (fill).
    /// </summary>
    public enum sewerPavementPosition
    {
        cut,
        fill
    }
}

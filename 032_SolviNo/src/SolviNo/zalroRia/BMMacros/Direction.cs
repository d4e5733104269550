namespace solvino.zalroRia.BMMacros
{
    /// <summary>
    /// Direction in which a macro line is run: as its points go, or against them.
    /// </summary>
    public enum Direction
    {
        Normal,
        Reverse
    }
}

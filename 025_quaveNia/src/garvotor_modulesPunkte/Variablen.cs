namespace garvotor_modulesPunkte
{
    /// <summary>
    /// Icon names of the point construction functions.
    /// </summary>
    internal static class Variablen
    {
        internal const string _fzNameParalleleDicke = "ParalleleDicke";
        internal const string _fzNameParalleleDZ = "ParalleleDZ";
    }
}

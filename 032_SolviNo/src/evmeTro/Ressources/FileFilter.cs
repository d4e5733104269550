namespace evmeTro.Ressources
{
    /// <summary>
    /// Message texts of the triangulation functions. The translated texts are not part of the
    /// project, so every text is empty.
    /// </summary>
    public static class FileFilter
    {
        public static string Comp3DErrorNeighbourLogicError => string.Empty;
    }
}

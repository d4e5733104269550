namespace ixderen.Koerper3DFunctions
{
    /// <summary>
    /// Keys of the texts that garvotorLanguage.garvotor_TableEditor gives.
    /// </summary>
    public enum TE
    {
        ADMINISTRATION,
        CREATE_VOLUME,
        ERROR_MAKRO_PART_COUNT,
        ERROR_MAKRO_PART_COUNT_TITLE,
        NO_TRIANGLE_FOR_LEISTE
    }
}

namespace renreTra.UserInterface
{
    /// <summary>
    /// Messages of the histogram filter. Their texts are not part of the project, so they are
    /// empty.
    /// </summary>
    internal static class DEF_MSG
    {
        public const string SELECT_POINT_FOR_FILTER_VALUE = "";
    }
}

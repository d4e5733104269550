namespace lorsaTra.easyVL
{
    /// <summary>
    /// Column captions of the common surface values. Its texts are not part of the project, so
    /// every text is empty.
    /// </summary>
    internal static class ConstantCommonSurface
    {
        internal static string DeltaH => string.Empty;
    }
}

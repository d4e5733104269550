namespace lorsaTra.easyVL
{
    /// <summary>
    /// Messages of the longitudinal section grid of supply pipes. Its texts are not part of the
    /// project, so every text is empty.
    /// </summary>
    internal static class ConstantProfileSupplyPipe
    {
        internal static string MaxHeightLocalCantBeSmallerThan => string.Empty;
    }
}

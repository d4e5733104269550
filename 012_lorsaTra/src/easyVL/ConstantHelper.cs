namespace lorsaTra.easyVL
{
    /// <summary>
    /// Column captions of the longitudinal section grid of supply pipes.
    /// </summary>
    internal static class ConstantHelper
    {
        internal const string Station = "Station";
        internal const string Height = "Höhe";
        internal const string MinHeightLocal = "min. Höhe lokal";
        internal const string MaxHeightLocal = "max. Höhe lokal";
    }
}

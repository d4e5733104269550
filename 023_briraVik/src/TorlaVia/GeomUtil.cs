namespace TorlaVia
{
    /// <summary>
    /// Table and column names of the longitudinal section data set: each name is its own key.
    /// </summary>
    public static class GeomUtil
    {
        public const string D3_LAENGSSCHNITT = nameof(D3_LAENGSSCHNITT);
        public const string D3_POINT_X = nameof(D3_POINT_X);
        public const string D3_POINT_Y = nameof(D3_POINT_Y);
        public const string D3_POINT_RADIUS = nameof(D3_POINT_RADIUS);
    }
}

// Stand-in for DotSpatial.Projections: the named coordinate systems the callers use.
namespace DotSpatial.Projections
{
    /// <summary>
    /// Each name calls FromEpsgCode on every read; DotSpatial holds these as fields built once.
    /// </summary>
    public static class KnownCoordinateSystems
    {
        public static class Geographic
        {
            public static class World
            {
                public static ProjectionInfo WGS1984 => ProjectionInfo.FromEpsgCode(4326);
            }
        }

        public static class Projected
        {
            public static class UtmWgs1984
            {
                public static ProjectionInfo WGS1984UTMZone32N => ProjectionInfo.FromEpsgCode(32632);

                public static ProjectionInfo WGS1984UTMZone33N => ProjectionInfo.FromEpsgCode(32633);
            }

            public static class GausKrugerOther
            {
                public static ProjectionInfo Pulkovo1942Adj19833DegreeGKZone3 => ProjectionInfo.FromEpsgCode(2398);
            }
        }
    }
}

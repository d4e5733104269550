using fennoNor.garvotor_common;

namespace lorsaTra.Common.TriangulationEditor
{
    /// <summary>
    /// Settings of a point reduction as the parameter control hands them over: the largest allowed
    /// deviation, the angle from which a fold counts as significant, and whether corners may be
    /// removed too.
    /// </summary>
    public sealed class PointReductionParams
    {
        public double MaxDeviation { get; set; }

        public Angle AngleThreshold { get; set; }

        public bool IgnoreCorners { get; set; }
    }
}

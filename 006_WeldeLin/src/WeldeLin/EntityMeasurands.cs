/*
 * Keeps the strings as compile-time constants so each spelling appears only once. A lookup
 * succeeds only when it matches one of these values exactly.
 */
namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class EntityMeasurands
    {
        /// <summary>
        /// Ao1 and Ao2 differ only in their last digit, so a mix-up between them still compiles but
        /// selects the other entry.
        /// </summary>
        public const string Ao1 = "Ao1";
        public const string Ao2 = "Ao2";
        public const string Bedding_Manhole = "Bedding_Manhole";
        public const string Bedding_PipeArea = "Bedding_PipeArea";
        public const string CBDuct = "CBDuct";
        /// <summary>
        /// ConcretCover and ConcretCoverManhole keep this spelling in their values, so the data
        /// they name must use it too.
        /// </summary>
        public const string ConcretCover = "ConcretCover";
        public const string ConcretCoverManhole = "ConcretCoverManhole";
        public const string Container = "Container";
        public const string Coverage_PipeArea = "Coverage_PipeArea";
        public const string ExcavationCircumference = "ExcavationCircumference";
        public const string GroundForcedoffContainment = "GroundForcedoffContainment";
        public const string Ground_Manhole = "Ground_Manhole";
        public const string Ground_Piping = "Ground_Piping";
        /// <summary>
        /// Manhole20 and Manhole50 differ only in their number.
        /// </summary>
        public const string Manhole20 = "Manhole20";
        public const string Manhole50 = "Manhole50";
        public const string ManholeBase = "ManholeBase";
        public const string ManholeBaseArea = "ManholeBaseArea";
        public const string ManholeBenching = "ManholeBenching";
        public const string ManholeCone = "ManholeCone";
        /// <summary>
        /// The plural s at the end of ManholeConnectors, ManholeIgnores, ManholeRings,
        /// ManholeSealings and ManholeSteps is part of each value.
        /// </summary>
        public const string ManholeConnectors = "ManholeConnectors";
        public const string ManholeCover = "ManholeCover";
        public const string ManholeIgnores = "ManholeIgnores";
        public const string ManholeRings = "ManholeRings";
        public const string ManholeSealings = "ManholeSealings";
        public const string ManholeSteps = "ManholeSteps";
        public const string ManholeSurface = "ManholeSurface";
        /// <summary>
        /// The four Manhole_Pipingloss values differ only in their last two letters, and each one
        /// names a separate entry.
        /// </summary>
        public const string Manhole_Pipingloss_NE = "Manhole_Pipingloss_NE";
        public const string Manhole_Pipingloss_NW = "Manhole_Pipingloss_NW";
        public const string Manhole_Pipingloss_SE = "Manhole_Pipingloss_SE";
        public const string Manhole_Pipingloss_SW = "Manhole_Pipingloss_SW";
        public const string Player = "Player";
        public const string SupportArea = "SupportArea";
        public const string Support_Manhole = "Support_Manhole";
        public const string Support_PipeArea = "Support_PipeArea";
        public const string Trench_Manhole = "Trench_Manhole";
        /// <summary>
        /// The values are inlined into callers at build time, so changing one means rebuilding
        /// those callers.
        /// </summary>
        public const string Trench_Piping = "Trench_Piping";
    }
}

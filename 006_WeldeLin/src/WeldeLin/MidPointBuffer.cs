using GeometrieManager;

namespace WeldeLin
{
    /// <summary>
    /// Container to handle the midplane midpoints
    /// </summary>
    public static class MidPointBuffer
    {
        /// <summary>
        /// Shared static state, so only one pick can be in progress at a time, and it must be reset
        /// between picks.
        /// </summary>
        public static pickPoint currentPickedPoint = null;

        /// <summary>
        /// Defaults to interpolation, unlike the depth default of the end-point calculation.
        /// </summary>
        public static heightMode hMode = heightMode.interpol;

        /// <summary>
        /// bottom or triangle value
        /// </summary>
        public static double bottomVal = 0;

        public static bool isInsert = false;

        /// <summary>
        /// Information about the parent vertex.
        /// </summary>
        public static connVertex cV = null;
    }
}

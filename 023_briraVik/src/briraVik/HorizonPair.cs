using bridaVik.DataStructures;

namespace briraVik
{
    /// <summary>
    /// The two horizons of a cut or a fill body of an embankment: the cover (top) and the slope
    /// surface (bottom).
    /// </summary>
    public class HorizonPair
    {
        public dgmHorizon top;
        public dgmHorizon bottom;

        /// <summary>
        /// Volume between cover and slope surface (0 while one of them is missing).
        /// </summary>
        public double GetVolume()
        {
            if (top == null || bottom == null)
            {
                return 0.0;
            }
            return System.Math.Abs(solvino.simplePrismCalculation.calculateVolumeByPrisms(top.InternalTriangulation.Groups.GetCompleteTriangleList(), bottom.InternalTriangulation.Groups.GetCompleteTriangleList()));
        }
    }
}

using solsaBex;

namespace briraVik
{
    /// <summary>
    /// Cut and fill bodies of an embankment between a source horizon and a target horizon.
    /// </summary>
    public class HorizonPairContainer : IHorizonPairContainer
    {
        public HorizonPair cut;
        public HorizonPair fill;

        public IHorizonPairContainer GetNewContainer()
        {
            return new HorizonPairContainer();
        }

        public isl_interface_dgmHorizon GetCutSlope()
        {
            return cut?.bottom;
        }

        public isl_interface_dgmHorizon GetFillSlope()
        {
            return fill?.bottom;
        }

        /// <summary>
        /// Cut volume less fill volume: positive when more soil is cut than filled.
        /// </summary>
        public double GetVolumeDifference()
        {
            return (cut?.GetVolume() ?? 0.0) - (fill?.GetVolume() ?? 0.0);
        }
    }
}

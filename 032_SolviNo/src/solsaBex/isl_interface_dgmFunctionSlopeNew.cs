using System.Linq;

namespace solsaBex
{
    public interface isl_interface_dgmFunctionSlopeNew
    {
        /// <summary>
        /// creates embankment on the line. 
        /// </summary>
        /// <param name="sourceLine">line on which embankment is to be created. also MEAN line</param>
        /// <param name="targetHorizonExt">target horizont, to which embankment is being transformed; normally finish terrain</param>
        /// <param name="slopeParam">slope parameters</param>
        /// <returns>modified horizon, childs are not modified - are to be build manualy</returns>
        isl_interface_dgmHorizon IF_CreateEmbankmentsOnLine(isl_interface_commonDataNamedLine sourceLine, isl_interface_dgmHorizon targetHorizonExt, PC_SlopeParameter slopeParam);

        /// <summary>
        /// Creates horizons with embankments from source horizon. 
        /// </summary>
        /// <param name="sourceHorion">horizon, on which embankment will be created</param>
        /// <param name="targetHorizon">horizon to which embankment will be transformed, e.g. finish surfacr</param>
        /// <param name="slopeParam">slope creation parameters</param>
        /// <returns>new horizon with slope, childs are not modified - is to be build manually </returns>
        isl_interface_dgmHorizon IF_CreateHorionsWithEmbankment(isl_interface_dgmHorizon sourceHorion, isl_interface_dgmHorizon targetHorizon, PC_SlopeParameter slopeParam);

        /// <summary>
        /// Same as IF_CreateHorionsWithEmbankment but returns a horizon pair container; children
        /// are likewise not rebuilt.
        /// </summary>
        IHorizonPairContainer IF_CreateHorionContainerWithEmbankment(isl_interface_dgmHorizon sourceHorion, isl_interface_dgmHorizon targetHorizon, PC_SlopeParameter slopeParam);
    }
}

/*
 * Holds a cut-slope and a fill-slope horizon and can create a new container.
 */
namespace solsaBex
{
    public interface IHorizonPairContainer
    {
        IHorizonPairContainer GetNewContainer();
        isl_interface_dgmHorizon GetCutSlope();
        isl_interface_dgmHorizon GetFillSlope();
    }
}

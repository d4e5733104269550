namespace solsaBex
{
    /// <summary>
    /// Holds a cut slope and a fill slope; GetNewContainer creates a new instance.
    /// </summary>
    public interface IHorizonPairContainer
    {
        IHorizonPairContainer GetNewContainer();
        garvotor_interface_dgmHorizon GetCutSlope();
        garvotor_interface_dgmHorizon GetFillSlope();
    }
}

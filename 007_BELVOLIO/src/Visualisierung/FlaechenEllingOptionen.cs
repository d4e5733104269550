namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Options of the Gauss-Elling surfaces: the program's configuration editor opened on the
    /// main form's configuration.
    /// </summary>
    public class FlaechenEllingOptionen : Optionen
    {
        public FlaechenEllingOptionen()
            : base(easyQP.Get(), easyQP.Get().MainDataSet, easyQP.Get().CfgDataSet, easyQP.Get().ConfigDir)
        {
        }
    }
}

using solsaBex;

namespace callator
{

    /// <summary>
    /// Interface für die Profilmakros, die ein calcLink unterstützen
    /// </summary>
    public interface garvotor_interface_CalculationLink
    {
        /// <summary>
        /// Returns the calculation link of the profile macro.
        /// </summary>
        clsCalculationLink getCalculationLink();
    }
}

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Ablage objekte im DGMBase.cs
    /// </summary>
    public enum AusschnittResultHorizon
    {
        /// <summary>
        /// Nur die Sohle
        /// </summary>
        AusschnittSohle,
        /// <summary>
        /// Sohle + Erweiterung
        /// </summary>
        AusschnittSohleUmring
    }
}

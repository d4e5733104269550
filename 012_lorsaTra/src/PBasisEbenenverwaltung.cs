namespace lorsaTra
{
    /// <summary>
    /// Keys of the base layer management panels.
    /// </summary>
    public static class PBasisEbenenverwaltung
    {
        /// <summary>Title of the project explorer when it is docked in the left panel.</summary>
        public const string BASE_PROJEKTVERWALTUNG_KEY_DEF = "Projektverwaltung";
    }
}

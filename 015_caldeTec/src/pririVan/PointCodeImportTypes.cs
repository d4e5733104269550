namespace pririVan
{
    /// <summary>
    /// Die Typen der Punktcodeimporte
    /// </summary>
    public enum PointCodeImportTypes
    {
        /// <summary>
        /// Magnetfeld Import
        /// </summary>
        MagnetField = 0,
        
        /// <summary>
        /// Punktcodeliste für EasyGIS
        /// </summary>
        EasyGis = 1,
        
        /// <summary>
        /// Import aus einem OBMENO_PAL
        /// </summary>
        Obmeno_pal = 2,
        
        /// <summary>
        /// Punktquellimport
        /// </summary>
        Pointsource = 3,
        
        /// <summary>
        /// Linienquelienimport
        /// </summary>
        Linesource = 4,
    }
}

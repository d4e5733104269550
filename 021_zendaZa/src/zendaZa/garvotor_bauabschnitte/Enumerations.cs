using System.ComponentModel;

namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Ebenetyp
    /// </summary>
    [Description("Ebenetyp"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum Bauabschnitt_EbeneType
    {
        /// <summary>
        /// Bauabschnitt
        /// </summary>
        [Description("Bauabschnitt")]
        Bauabschnitt,

        /// <summary>
        /// KT
        /// </summary>
        [Description("Kostenträger")]
        Kostenträger,

        /// <summary>
        /// FREI
        /// </summary>
        [Description("frei")]
        frei
    }

    /// <summary>
    /// Variante des Ebenenabschnitts
    /// </summary>
    [Description("Variantentyp"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum Bauabschnitt_VarianteType
    {
        /// <summary>
        /// Sonstiges
        /// </summary>
        [Description("Sonstiges")]
        Sonstiges,

        /// <summary>
        /// Planung
        /// </summary>
        [Description("Planung")]
        Planung,

        /// <summary>
        /// Abrechnung
        /// </summary>
        [Description("Abrechnung")]
        Abrechnung,

        /// <summary>
        /// Controlling
        /// </summary>
        [Description("Controlling")]
        Controlling
    }

    /// <summary>
    /// No numbers are given, so the members keep their declaration order as 0, 1, 2. Undefined is
    /// 0, the default value.
    /// </summary>
    public enum VolumeDescriptionPolylineType
    {
        Undefined,
        PickedPolyline,
        RaeumlichesKriterium
    }
}

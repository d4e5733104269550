/*
 * A flags enum recording why a trench station exists; one station can carry several reasons at
 * once, combined with bitwise OR.
 */
using System;
using System.ComponentModel;

namespace WeldeLin.TrenchStations
{
    /// <summary>
    /// Bedeutung der Station
    /// </summary>
    [Flags]
    public enum TrenchStationMeanings
    {
        /// <summary>
        /// None is zero, so HasFlag(None) is true for every value; test for no meaning by equality
        /// instead.
        /// </summary>
        None = 0,
        [Description("Graben Anfang")]
        TrenchStart = (1 << 0),
        [Description("Haltungsknick")]
        Kink = (1 << 1),
        [Description("Breitenänderung")]
        WidthChange = (1 << 2),
        [Description("Änderung Auflager")]
        Support = (1 << 3),
        [Description("Änderung Bodenaustausch")]
        Exchange = (1 << 4),
        /// <summary>
        /// DepthStep125 and DepthStep200 mark where trench depth crosses the shoring limits of 1.25
        /// m and 2 m.
        /// </summary>
        [Description("Grenze Verbau 1,25 m")]
        DepthStep125 = (1 << 5),
        [Description("Grenze Verbau 2 m")]
        DepthStep200 = (1 << 6),
        [Description("Tiefenstufe LV")]
        DepthStepLV = (1 << 7),
        [Description("Krit. Tiefe Ummantelung")]
        CriticalDepth = (1 << 8),
        [Description("Änderung Oberbau")]
        Pavement = (1 << 9),
        [Description("Graben Ende")]
        TrenchEnd = (1 << 10),
        [Description("Kostenträgerteilung")]
        CostSplitt = (1 << 11),
        [Description("Grabenverlängerung")]
        Prolongation = (1 << 12),
        [Description("Sonstiges")]
        OtherChange = (1 << 13),
        [Description("Änderung Verbau")]
        UserShoring = (1 << 14),
        /// <summary>
        /// The highest bit is 1 &lt;&lt; 15 = 32768, so all sixteen flags fit within an int.
        /// </summary>
        [Description("Geländeknick")]
        TopSoilElevation = (1 << 15),
    }
}

/*
 * Declares the enums used to build profiles in the TallaZo namespace: profile point kinds,
 * parallel offset modes, area layers, value and unit kinds, point construction methods, profile
 * side and relation to the horizon. Several enums carry Description attributes holding German
 * labels, plus a TypeConverter attribute that names fennoNor.SelroRo.
 */
using System.ComponentModel;

namespace TallaZo
{
    #region enums 

    /// <summary>
    /// Profil-Punkt-Typen
    /// </summary>
    public enum GARVOTOR_profilePointType { user, pavement };
    public enum GARVOTOR_parallelType { thickness, deltaZ }
    public enum areaTypes
    {
        AufAbtrag,
        MubOAbtrag,
        Frostschutz,
        MuboAuftragLinks,
        MuBoAutragRechts,
        AFB,
        Binder,
        Tragschicht
    }
    #endregion

    #region enums 

    /// <summary>
    /// Members take the values 0 to 5 in declaration order, so reordering them changes their
    /// numeric values.
    /// </summary>
    [Description("Typ der Variable"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum valPairType
    {
        [Description("Querneigung")]
        trackSlope,
        [Description("Absolute Höhe")]
        higth,
        [Description("Höhendifferenz")]
        higthDiff,
        [Description("Gefälle, Neigung")]
        slope,
        [Description("Breite")]
        width,
        [Description("Achse")]
        axis
    };
    /// <summary>
    /// Values follow declaration order except where they are set: None is 0 and SP_Neigung_polar is
    /// 17. Rechtwinklig is fixed at 18, and the members after it run from 19 up to OK_Frostschutz
    /// at 31, so SP_2_Neigungen_Punkte at 32 lies above all of them without a collision. A member
    /// inserted before Rechtwinklig would take 18 and share that value with it.
    /// </summary>
    public enum GARVOTOR_profilePointConstrType
    {
        None,
        Absolut,
        Relativ,
        Verlängern,
        Verlängern_Achsabstand,
        Verlängern_bis_Linie,
        Verlängern_bis_HZ,
        Verlängern_bis_Punkt,
        PolarAchsabstand,
        PolarAchsabstand_absolut,
        PolarLinienschnitt,
        PolarHorizontschnitt,
        PolarAbsoluthöhe,
        PolarRelativhöhe,
        Polar,
        Polar3D,
        SP_2_Neigungen,
        SP_Neigung_polar,
        SP_2_Neigungen_Punkte = 32,
        Rechtwinklig = 18,
        Referenz,
        Lot_auf_Horizont,
        Linie3D,
        Bankett,
        Böschung,
        BöschungRASQ,
        Planum,
        Planumsknick,
        Mulde,
        Graben,
        ParalleleDicke,
        ParalleleDZ,
        OK_Frostschutz
    };

    /// <summary>
    /// Define the side of profil construction: left or right or none
    /// </summary>
    public enum GARVOTOR_profileSide { links, rechts, keine }

    /// <summary>
    /// Which standard-relations to the horizon exist
    /// </summary>
    public enum GARVOTOR_relationToHorizon { over, under, on, undefined, outside }
    /// <summary>
    /// Einheiten
    /// </summary>
    [Description("Einheiten"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum varUnit
    {
        [Description("m")]
        m,
        [Description("m+NN")]
        mNN,
        [Description("%")]
        proz,
        [Description("grad")]
        grad,
        [Description("gon")]
        gon,
        [Description("1:n")]
        einsZuN
    };

    /// <summary> Typ der Einheit </summary> 
    public enum GARVOTOR_profileUnit { Grad, Gon, Prozent, einsZuN, leer }
    #endregion
}

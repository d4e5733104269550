using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
  /// <summary>
  /// Values are explicit from 0 to 38 and contiguous, so stored numbers stay stable if the order
  /// changes. New members belong after 38, and unknown is the highest.
  /// </summary>
  [TypeConverter(typeof(SelroRo))]
  public enum QtoTypes
  {
    /// <summary>
    ///   Aushub
    /// </summary>
    [Description("Aushub")]
    Aushub = 0,

    /// <summary>
    ///   Aushub nach benutzerdefineirten Schichten
    /// </summary>
    [Description("Aushub benutzerdef. Schichten")]
    AushubUser = 1,

    /// <summary>
    ///   Verbau
    /// </summary>
    [Description("Verbau")]
    Verbau = 2,

    /// <summary>
    ///   Wasserhaltung
    /// </summary>
    [Description("Wasserhaltung")]
    Wasserhaltung = 3,

    /// <summary>
    ///   Planum
    /// </summary>
    [Description("Planum")]
    Planum = 4,

    /// <summary>
    ///   Auflager
    /// </summary>
    [Description("Auflager")]
    Auflager = 5,

    /// <summary>
    ///   Auflager nach lfdm
    /// </summary>
    [Description("Auflager nach lfdm")]
    AuflagerM = 6,

    /// <summary>
    ///   Rohr
    /// </summary>
    [Description("Rohr")]
    Rohr = 7,

    /// <summary>
    ///   Rohrabzug
    /// </summary>
    [Description("Rohrabzug")]
    Rohrabzug = 8,

    /// <summary>
    ///   Schachtabzug
    /// </summary>
    [Description("Schachtabzug")]
    Schachtabzug = 9,

    /// <summary>
    ///   Ummantelung
    /// </summary>
    [Description("Ummantelung")]
    Ummantelung = 10,

    /// <summary>
    ///   Ummantelung (Schichtdicke)
    /// </summary>
    [Description("Ummantelungsdicke")]
    coverThickness = 11,

    /// <summary>
    ///   Ummantelung pro lfdm
    /// </summary>
    [Description("Ummantelung nach lfdm")]
    UmmantelungM = 12,

    /// <summary>
    ///   Leitungszone
    /// </summary>
    [Description("Leitungszone")]
    Leitungszone = 13,

    /// <summary>
    ///   Verfüllung
    /// </summary>
    [Description("Verfüllung")]
    Verfuellung = 14,

    /// <summary>
    ///   Verfülldicke
    /// </summary>
    [Description("Verfülldicke")]
    VerfuellDicke = 15,

    /// <summary>
    ///   Verfüllung mit Ersatzmaterial
    /// </summary>
    [Description("Verfüllung mit Ersatzmaterial")]
    VerfuellungErsatz = 16,

    /// <summary>
    ///   Bodenaustausch Aushub
    /// </summary>
    [Description("Bodenaustausch Aushub")]
    Bodenaustausch = 17,

    /// <summary>
    ///   Bodenaustausch Einbau
    /// </summary>
    [Description("Bodenaustausch Einbau")]
    BodenaustauschEinbau = 18,

    /// <summary>
    ///   Asphaltoberbau alt
    /// </summary>
    [Description("Asphaltoberbau alt")]
    Oberbau_Asph_alt = 19,

    /// <summary>
    ///   Asphaltoberbau neu
    /// </summary>
    [Description("Asphaltoberbau neu")]
    Oberbau_Asph_neu = 20,

    /// <summary>
    ///   Frostschutz alt
    /// </summary>
    [Description("Frostschutz Oberbau alt")]
    Oberbau_FSS_alt = 21,

    /// <summary>
    ///   Frostschutz neu
    /// </summary>
    [Description("Frostschutz Oberbau neu")]
    Oberbau_FSS_neu = 22,

    /// <summary>
    ///   Bodenabfuhr
    /// </summary>
    [Description("Bodenabfuhr")]
    Bodenabfuhr = 23,

    /// <summary>
    ///   Formel
    /// </summary>
    [Description("Benutzer-Formel")]
    Formel = 24,

    /// <summary>
    ///   Schachtbauteile
    /// </summary>
    [Description("Schachtbauteile")]
    Schachtbauteile = 25,

    /// <summary>
    ///   Formstücke
    /// </summary>
    [Description("Formstücke")]
    Formstuecke = 26,
    /// <summary>
    ///   Querungen
    /// </summary>
    [Description("Querungen")]
    Querungen = 27,
    /// <summary>
    ///   Schacht nach STGDM
    /// </summary>
    [Description("Schacht nach STGDM")]
    stdgm = 28,
    /// <summary>
    ///   Schacht nach Stck
    /// </summary>
    [Description("Schacht nach Stck")]
    stck = 29,

    /// <summary>
    ///   Zusatzmengen Anschluss
    /// </summary>
    [Description("Zusatzmengen Anschluss")]
    ExtraConnector = 30,

    /// <summary>
    ///   Zusatzmengen Schacht
    /// </summary>
    [Description("Zusatzmengen Schacht")]
    ExtraManhole = 31,

    /// <summary>
    ///   Baugrubentiefe
    /// </summary>
    [Description("Baugrubentiefe")]
    pitDepth = 32,

    /// <summary>
    ///   Leitungszone
    /// </summary>
    [Description("Leitungszone")]
    pipeZone = 33,

    /// <summary>
    ///   Grabenbreiten
    /// </summary>
    [Description("Grabenbreiten")]
    pitWidths = 34,

    /// <summary>
    ///   Mittlere Breiten
    /// </summary>
    [Description("Mittl. Breite")]
    midWdth = 35,

    /// <summary>
    ///   Verminderte Dicken
    /// </summary>
    [Description("Vermind. Dicke")]
    minHeight = 36,

    /// <summary>
    ///   Einbindetiefe
    /// </summary>
    [Description("Einbindetiefe")]
    embedding = 37,

    /// <summary>
    ///   unbekannt
    /// </summary>
    [Description("Unbekannt")]
    unknown = 38,
    sohlschicht,
    strumpfschlauch
  }
}

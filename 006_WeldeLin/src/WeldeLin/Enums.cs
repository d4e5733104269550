/*
 * Declares enumerations used elsewhere in the program. Many members carry a DescriptionAttribute
 * with German display text that can be read through System.ComponentModel; members without one
 * have no such text. Some enums set explicit numbers, so their values do not start at zero or are
 * not contiguous. FinalType names a TypeConverter for its conversions.
 */
using System.ComponentModel;

namespace WeldeLin
{
    public enum AssistSteps
    {
        [Description("Aushub Haltung")]
        SewerCut,
        [Description("Verfüllung Haltung")]
        SewerFill,
        [Description("Aushub Schacht")]
        ManholeCut,
        [Description("Verfüllung Schacht")]
        ManholeFill,
        [Description("Aushub Anschluss")]
        ConnectorCut,
        [Description("Verfüllung Anschluss")]
        ConnectorFill,
        /// <summary>
        /// ContainerCut is the only AssistSteps member without a Description.
        /// </summary>
        ContainerCut
    }
    public enum DepthType
    {
        [Description("Mitte")]
        Center,
        [Description("Auslauf")]
        OutFlow,
        /// <summary>
        /// undefined and angenommen carry no Description, unlike Center and OutFlow.
        /// </summary>
        undefined,
        angenommen
    }

    public enum ArithmeticSymbols
    {
        plus,
        minus,
        multi,
        divi,
        no,
    }

    public enum AnschlussLage
    {
        Sohle,
        unteresDrittel,
        Mitte,
        oberesDrittel,
        gemessen
    }

    public enum ConnectorConstructionMode
    {
        AtSewerSection,
        AtConnector,
        AtManhole,
        Extention,
        Free,
    }
    public enum GeoObjekttyp
    {
        [Description("Punkt")]
        P,
        [Description("Linie")]
        L,
        [Description("Fläche")]
        F
    }

    public enum CoverForm
    {
        [Description("Rund")]
        R,
        [Description("Eckig")]
        E,
        [Description("Andere Form")]
        Z,
    }
    /// <summary>
    /// Welche Objekte werden im Filter ausgewählt?
    /// </summary>
    public enum FilterObjectTypes
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no named member; the following
        /// members get 2 to 5.
        /// </summary>
        Schacht = 1,
        Haltung,
        Anschluß,
        SchachtAnAnschluß,
        Alle,
    }

    /// <summary>
    /// Gibt die Art der geometrischen Form des Rohres im Rohrende zurück
    /// </summary>    
    public enum EndComponentType
    {
        circle,
        square,
        rectangle,
        unknown,
    }


    public enum GeoObjectType
    {
        /// <summary>
        /// Values are explicit and sparse, so casting an unlisted number such as 3 gives an unnamed
        /// value.
        /// </summary>
        Schacht_Rund = 1,
        Schacht_Eckig = 2,
        Anschlusspunkt_Abzweig_Stutzen = 8,
        Anschlusspunkt_Allgemein = 9,
        Gebäudeanschluss_GA = 10,
        Anschlusspunkt_Straßenablauf_SE = 12,
        Auslaufbauwerk = 17,
        Rohrende_Verschlossen = 34
    }

    /// <summary>
    /// TypeConverterAttribute makes TypeDescriptor.GetConverter return the named converter type for
    /// FinalType, and property grids and other designers then use it.
    /// </summary>
    [TypeConverter(typeof(fennoNor.SelroRo))]
    public enum FinalType
    {
        [Description("Tatsächlich")]
        real,
        [Description("Geplant")]
        planed
    }
}

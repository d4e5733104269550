using System.ComponentModel;

using solvino.CalleVia;

using lorlaZa;

using caldero;

namespace solvino.zalroRia.BMMacros;

/// <summary> An macro line. </summary>
public sealed partial class BmMacroLine : IPostInitializationSerialization<BmMacroLineGroup>, ICalleViaImportUpdatable, IPostInitializationSerialization<IBmMacroLookup>, IGraphicDataSourceConnectedObject
{

    /// <summary>
    /// Choices for how the points of a line change the way they compute their up vector; each
    /// member's Description text is the label shown for it.
    /// </summary>
    public enum UpReferenceModeChanges
    {
        /// <summary> No change. </summary>
        [Description("Keine Änderung")] NoChange,
        /// <summary> Line. </summary>
        [Description("Linienstandard")] LineDefault,
        /// <summary> Automatic. </summary>
        [Description("Automatisch")] Automatic,
        /// <summary> ZAxisOnPlane. </summary>
        [Description("Z-Achse auf Ebene")] ZAxisOnPlane,
    }

    /// <summary>
    /// Text constants describing the per-point station and override settings of a line; the
    /// "vorderen" side is the one before a point and the "hinteren" side the one after it.
    /// </summary>
    public static class StationChangeDescriptions
    {
        /// <summary> The description station prev. </summary>
        public const string DESCRIPTION_STATION_PREV = "Die Station, die auf der \"vorderen\" Seite dieses Punktes verwendet werden soll. Wenn leer, wird die aktuell gesetzte verwendet";
        /// <summary> The description station next. </summary>
        public const string DESCRIPTION_STATION_NEXT = "Die Station, die auf der \"hinteren\" Seite dieses Punktes verwendet werden soll. Wenn leer, wird die aktuell gesetzte verwendet";
        /// <summary> The description station new default. </summary>
        public const string DESCRIPTION_STATION_NEW_DEFAULT = "Die Station, die nach der \"hinteren\" Seite dieses Punktes als Standard gesetzt werden soll. Wird meist zur Interpolation genutzt und wenn leer, wird die aktuell gesetzte verwendet.";
        /// <summary> The description follow up. </summary>
        public const string DESCRIPTION_FOLLOW_UP = "Stationen, die sich über einen Abstand von der aktuellen beziehen werden als geschachteltes Objekt hier verwaltet";
        /// <summary> The description up reference. </summary>
        public const string DESCRIPTION_UP_REF = "Steuert wie die Punkte ihren Up-Vektor berrechnen/ausrichten. Wird ignoriert wenn dieser erzwungen wird.";
        /// <summary>
        /// Describes the per-point option that forces the up vector onto the Z axis, which takes
        /// precedence over the up-reference mode.
        /// </summary>
        public const string DESCRIPTION_FORCED_UP_VECTOR = "Option um pro Punkt den Up-Vektor auf die Z-Achse zu zwingen (unabhängig vom Up-Vektor Referenz-Modus)";
        /// <summary> Description of the description overrides previous. </summary>
        public const string DESCRIPTION_OVERRIDES_PREV = "Variablenüberschreibung, die auf der \"vorderen\" Seite dieses Punktes angewendet werden sollen";
        /// <summary> Description of the description overrides next. </summary>
        public const string DESCRIPTION_OVERRIDES_NEXT = "Variablenüberschreibung, die auf der \"hinteren\" Seite dieses Punktes angewendet werden sollen";
    }

    /// <summary>
    /// How a line macro is split for triangulation: as one piece, into segments between station
    /// changes, or into one piece per edge.
    /// </summary>
    public enum TriangulationModes
    {
        /// <summary> One piece. </summary>
        [Description("Ein Stück")]
        Whole,
        [Description("Stationierte Segmente")]
        StationChanges,
        [Description("Pro Kante")]
        PerEdge,
    }
}

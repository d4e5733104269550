/*
 * Serves texts and a few table column names from static members. Most texts are static readonly
 * strings, read at run time and never reassignable after type initialisation. The three column
 * names are const and compiled into their callers. GetObject and GetString ignore whatever they
 * are passed.
 */
namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// OZ_RW/OZ_SW are the position tables' OZ columns by drainage type (named as in the soil tables),
    /// QtyTyp their name column.
    /// </summary>
    public static class resources
    {
        public static readonly string ConnectorNumber = string.Empty;
        /// <summary>
        /// params object[] lets callers pass a key and any extra values. All arguments are ignored,
        /// so null, none or many give the same result. Despite its name, GetObject returns a
        /// string, so callers receive a string rather than an object to cast.
        /// </summary>
        public static string GetObject(params object[] args) { return string.Empty; }
        public static string GetString(params object[] args) { return string.Empty; }
        public static readonly string ManholeSupport = string.Empty;
        public static readonly string Manhole_ClayPacking_Shaft = string.Empty;
        /// <summary>
        /// Used as DataTable column keys, so the text must match the column name exactly: OZ_RW
        /// reads the column "StandardOZ_RW" and OZ_SW reads "StandardOZ_SW".
        /// </summary>
        public const string OZ_RW = "StandardOZ_RW";
        public const string OZ_SW = "StandardOZ_SW";
        /// <summary>
        /// The name column of the position tables is read through the key "keyWord".
        /// </summary>
        public const string QtyTyp = "keyWord";
        public static readonly string Warning = string.Empty;
        public static readonly string _Error = string.Empty;
        public static readonly string attentionNotSim = string.Empty;
        public static readonly string casing = string.Empty;
        public static readonly string conn_casing = string.Empty;
        public static readonly string conn_cover = string.Empty;
        public static readonly string conn_soilExcCrate = string.Empty;
        public static readonly string conn_support = string.Empty;
        public static readonly string connector_Cut = string.Empty;
        public static readonly string cover = string.Empty;
        public static readonly string deviantfoodFoundReadjust = string.Empty;
        public static readonly string deviantfoodFoundReadjustEnd = string.Empty;
        public static readonly string food = string.Empty;
        public static readonly string hasPipes = string.Empty;
        public static readonly string isn = string.Empty;
        public static readonly string manhole = string.Empty;
        public static readonly string manholeHaveSameStations = string.Empty;
        public static readonly string otherRoundDrains = string.Empty;
        public static readonly string setSlopeTo = string.Empty;
        public static readonly string sewer_Cut = string.Empty;
        public static readonly string sewer_soilExcCrate = string.Empty;
        public static readonly string support = string.Empty;
        public static readonly string under = string.Empty;
        public static readonly string weldeLin_ConnectorIsIsNullInInsert = string.Empty;
        public static readonly string weldeLin_ThisConnectorIsUsedAsParentForOtherConnectors = string.Empty;
        public static readonly string weldeLin_aplyBoddenheightBetween = string.Empty;
        public static readonly string weldeLin_noConnectedSewerFound = string.Empty;
        public static readonly string weldeLin_renumberWarning = string.Empty;
    }
}

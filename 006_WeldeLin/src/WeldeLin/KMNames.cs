/*
 * Maps each option or datum to the column it occupies, as constants, so code that reads the
 * project row and code that writes it use the same column. Members are sorted alphabetically, not
 * by column, so the column order has to be read from the values.
 */
namespace WeldeLin
{
    /// <summary>
    /// Names of tables and columns the code reads and writes. The project row goes to table
    /// WeldeLinProjekt, whose columns SaveProject numbers Projekt01..Projekt64 (39 is Laenge) in
    /// the order saveProjectData fills them. The c_ columns are those of the soil position tables
    /// as the take-off reads them (ID, Tiefe, StandardOZ by drainage type, Beschreibung).
    /// </summary>
    public static class KMNames
    {
        /// <summary>
        /// Alphabetical order splits up the four columns 56 to 59: Precision is 56, SammelID 57,
        /// AufbrID 58 and AufbrUmrID 59.
        /// </summary>
        public const string AufbrID = "Projekt58";
        public const string AufbrUmrID = "Projekt59";
        public const string Precision = "Projekt56";
        public const string SammelID = "Projekt57";
        public const string allowNegativeHeight = "Projekt31";
        public const string arrowLength = "Projekt12";
        public const string backupCounterLimit = "Projekt54";
        /// <summary>
        /// c_ID, c_kurztext and c_toDepth keep plain column names, while c_Title, c_VzrKanal and
        /// c_kdbVersion are project row columns 01 to 03. The c_ prefix alone therefore does not
        /// tell which table a column belongs to.
        /// </summary>
        public const string c_ID = "ID";
        /// <summary>
        /// c_OZMw is the bare StandardOZ, while the other three OZ columns add _RW, _SA or _SW.
        /// Picking the wrong member quietly reads a different column.
        /// </summary>
        public const string c_OZMw = "StandardOZ";
        public const string c_OZRw = "StandardOZ_RW";
        public const string c_OZSa = "StandardOZ_SA";
        public const string c_OZSw = "StandardOZ_SW";
        public const string c_Title = "Projekt01";
        public const string c_VzrKanal = "Projekt02";
        public const string c_kdbVersion = "Projekt03";
        public const string c_kurztext = "Beschreibung";
        public const string c_toDepth = "Tiefe";
        public const string coverLength = "Projekt62";
        public const string crossingLineColor = "Projekt27";
        public const string crossingLineWidth = "Projekt26";
        public const string displayConnectorDescription = "Projekt47";
        public const string displayConnectorDimension = "Projekt51";
        public const string displayConnectorLength2D = "Projekt48";
        public const string displayConnectorLength3D = "Projekt49";
        public const string displayConnectorLengthMeasured = "Projekt50";
        public const string displayConnectorMaterial = "Projekt52";
        public const string displayConnectorMaterialAbbreviation = "Projekt53";
        public const string displayConnectorNumber = "Projekt46";
        public const string displayPipeDimension = "Projekt42";
        /// <summary>
        /// displayPipeLength is the only display option not named ProjektNN. Its column Laenge
        /// takes the place of 39, between displayPipeNumber (38) and displayPipeSlope (40).
        /// </summary>
        public const string displayPipeLength = "Laenge";
        public const string displayPipeMaterial = "Projekt43";
        public const string displayPipeMaterialAbbreviation = "Projekt44";
        public const string displayPipeNumber = "Projekt38";
        public const string displayPipeProfileType = "Projekt45";
        public const string displayPipeSlope = "Projekt40";
        public const string drawMode = "Projekt37";
        public const string groundID = "Projekt55";
        public const string isAutomaticManholeFall = "Projekt30";
        public const string isConnectorEndText = "Projekt32";
        public const string isConnectorHeightsText = "Projekt24";
        public const string isConnectorOnlyOneText = "Projekt23";
        public const string isConnectorStationText = "Projekt33";
        /// <summary>
        /// isDisplayManholeTextBackground and manholeTextBackgroundColor take the last two columns,
        /// 63 and 64, and coverLength takes 62.
        /// </summary>
        public const string isDisplayManholeTextBackground = "Projekt63";
        public const string isExtendedManholeText = "Projekt29";
        public const string isFictiveManholeText = "Projekt28";
        public const string isInventoryBlack = "Projekt25";
        public const string isManholeText = "Projekt34";
        public const string isPrintFullDetail = "Projekt22";
        public const string isPrintMode = "Projekt16";
        public const string isSignPositiveDirection = "Projekt13";
        public const string isTextColorLikeObject = "Projekt21";
        /// <summary>
        /// Counting the values, every number from 01 to 64 except 39 occurs exactly once, so no two
        /// members share a Projekt column.
        /// </summary>
        public const string lengthDIN = "Projekt15";
        public const string lineWidthConnector = "Projekt19";
        public const string lineWidthCrossroad = "Projekt20";
        public const string lineWidthManhole = "Projekt18";
        public const string lineWidthPipe = "Projekt17";
        public const string manholeTextBackgroundColor = "Projekt64";
        public const string oZMask = "Projekt04";
        public const string pipeLength = "Projekt60";
        public const string pipeSlopeUnit = "Projekt41";
        public const string printScale = "Projekt14";
        public const string saveBackupAfterConstruction = "Projekt36";
        public const string saveBackupAfterLoad = "Projekt35";
        public const string supportLength = "Projekt61";
        /// <summary>
        /// Unlike the other members, its value names the table rather than a column.
        /// </summary>
        public const string t__kKanal__Kanal__ = "WeldeLinProjekt";
        public const string textHeightConnector = "Projekt07";
        public const string textHeightCrossing = "Projekt08";
        public const string textHeightManhole = "Projekt05";
        public const string textHeightPipe = "Projekt06";
        public const string textSizeManholeProfile = "Projekt11";
        public const string textSizeMassTable = "Projekt10";
        public const string textSizeStation = "Projekt09";
    }
}

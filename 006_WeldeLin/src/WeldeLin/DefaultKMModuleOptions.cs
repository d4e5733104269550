/*
 * Holds the sewer module's option values as public fields with start values. One method serializes
 * them by handing every field to a SerializationCallback in a fixed sequence. The same statements
 * serve both directions: each field is passed to cb and then set to what cb returns. Only layout
 * version 1 is handled, so under any other version every field keeps its current value.
 */
using System.Drawing;
using caldero;
using torvaRel;

namespace WeldeLin
{
    /// <summary>
    /// The display and global options of the sewer module that KMModuleOptions forwards to; they
    /// are written with the project and, through SaveAsDefault/LoadFromDefault, as user defaults.
    /// Start values are the options' DefaultValue attributes, the print scale and DIN length of
    /// clsPipeLinePrint, and 0.1 for the other text sizes and line widths.
    /// </summary>
    public class DefaultKMModuleOptions : SerializationInterface
    {
        /// <summary>
        /// Start values only matter until DefineSerializationData runs with version 1; after that
        /// every field holds what cb returned.
        /// </summary>
        public int Precision = 3;
        /// <summary>
        /// Enum fields have no initializer, so they start at the enum value 0, which AddEnum
        /// receives as the int 0.
        /// </summary>
        public DisplayOption IsDrawParts;
        public WeldeLin.garvotor_Decision IsTextColorLikeObject;
        public WeldeLin.garvotor_Decision IsInventoryBlack;
        public DisplayOption IsConnectorHeightsText;
        public WeldeLin.garvotor_Decision IsConnectorOnlyOneText;
        /// <summary>
        /// All text sizes and line widths start at 0.1 and are handed to cb as doubles.
        /// </summary>
        public double TextHeightManhole = 0.1;
        public double TextHeightPipe = 0.1;
        public double TextHeightConnector = 0.1;
        public double TextHeightCrossing = 0.1;
        public double TextSizeStation = 0.1;
        public double TextSizeMassTable = 0.1;
        public double TextSizeManholeProfile = 0.1;
        public double ArrowLength = 1.0;
        public WeldeLin.garvotor_Decision SignDirectionPositive;
        public DisplayOption ExtendedManholeText;
        public WeldeLin.garvotor_Decision IsFictiveManholeText;
        public DisplayOption DisplayManholeTextBackground;
        /// <summary>
        /// Colors go through AddColor rather than AddEnum or AddInt. The two color fields start at
        /// White and Black.
        /// </summary>
        public Color ManholeTextBackgroundColor = Color.White;
        public WeldeLin.garvotor_Decision IsConnectorEndText;
        public WeldeLin.garvotor_Decision IsConnectorStationText;
        public double LineWidthPipe = 0.1;
        public double LineWidthManhole = 0.1;
        public double LineWidthConnector = 0.1;
        public double LineWidthCrossroad = 0.1;
        public WeldeLin.garvotor_Decision IsManholeText;
        public double CrossingLineWidth = 0.1;
        public Color CrossingLineColor = Color.Black;
        public DisplayOption DisplayPipeNumber;
        public DisplayOption DisplayPipeLength;
        public DisplayOption DisplayPipeSlope;
        public WeldeLin.garvotor_GefaelleEinheit PipeSlopeUnit;
        public DisplayOption DisplayPipeDimension;
        public DisplayOption DisplayPipeMaterial;
        public DisplayOption DisplayPipeMaterialAbbreviation;
        public DisplayOption DisplayPipeProfileType;
        public DisplayOption DisplayConnectorNumber;
        public DisplayOption DisplayConnectorDescription;
        public DisplayOption DisplayConnectorLength2D;
        public DisplayOption DisplayConnectorLength3D;
        public DisplayOption DisplayConnectorLengthMeasured;
        public DisplayOption DisplayConnectorDimension;
        public DisplayOption DisplayConnectorMaterial;
        public DisplayOption DisplayConnectorMaterialAbbreviation;
        /// <summary>
        /// PrintScale starts at 250 and LengthDIN at 4, and both are handed to cb as doubles.
        /// </summary>
        public double PrintScale = 250;
        public double LengthDIN = 4;
        public WeldeLin.garvotor_Decision IsPrintMode;
        public WeldeLin.garvotor_Decision IsPrintBaseDetails;
        /// <summary>
        /// MaxPipeHightDiff and GroundID have no initializer and start at 0.
        /// </summary>
        public double MaxPipeHightDiff;
        public int GroundID;
        public WeldeLin.garvotor_Decision SaveBackupAfterLoad;
        public WeldeLin.garvotor_Decision SaveBackupAfterConstruction;
        /// <summary>
        /// BackupCounterLimit starts at 10 and is handed to cb as an int.
        /// </summary>
        public int BackupCounterLimit = 10;
        public WeldeLin.garvotor_Decision IsAutomaticManholeFall;
        public WeldeLin.garvotor_Decision AllowNegativeHeight;

        /// <summary>
        /// Hands the fields to cb one by one, and the order of the calls below is the version 1
        /// layout. Inserting, removing or swapping a line changes which value is paired with which
        /// field. Precision is always the first value and AllowNegativeHeight the last.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Passes 1 to HandleVersion before any field is handled. The branch below then tests
            // the SerializationVersion that cb reports.
            cb.HandleVersion(1);
            // Any other version skips the whole block, so no field is assigned and all of them
            // keep their current values.
            if (cb.SerializationVersion == 1)
            {
                Precision = cb.AddInt(Precision);
                // Enums are passed as ints. IsDrawParts is cast to int for AddEnum and the
                // returned int is cast back, so an int with no matching member still lands in the
                // field as it is.
                IsDrawParts = (DisplayOption)cb.AddEnum((int)IsDrawParts);
                IsTextColorLikeObject = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsTextColorLikeObject);
                IsInventoryBlack = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsInventoryBlack);
                IsConnectorHeightsText = (DisplayOption)cb.AddEnum((int)IsConnectorHeightsText);
                IsConnectorOnlyOneText = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsConnectorOnlyOneText);
                TextHeightManhole = cb.AddDouble(TextHeightManhole);
                TextHeightPipe = cb.AddDouble(TextHeightPipe);
                TextHeightConnector = cb.AddDouble(TextHeightConnector);
                TextHeightCrossing = cb.AddDouble(TextHeightCrossing);
                TextSizeStation = cb.AddDouble(TextSizeStation);
                TextSizeMassTable = cb.AddDouble(TextSizeMassTable);
                TextSizeManholeProfile = cb.AddDouble(TextSizeManholeProfile);
                ArrowLength = cb.AddDouble(ArrowLength);
                SignDirectionPositive = (WeldeLin.garvotor_Decision)cb.AddEnum((int)SignDirectionPositive);
                ExtendedManholeText = (DisplayOption)cb.AddEnum((int)ExtendedManholeText);
                IsFictiveManholeText = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsFictiveManholeText);
                DisplayManholeTextBackground = (DisplayOption)cb.AddEnum((int)DisplayManholeTextBackground);
                ManholeTextBackgroundColor = cb.AddColor(ManholeTextBackgroundColor);
                IsConnectorEndText = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsConnectorEndText);
                IsConnectorStationText = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsConnectorStationText);
                LineWidthPipe = cb.AddDouble(LineWidthPipe);
                LineWidthManhole = cb.AddDouble(LineWidthManhole);
                LineWidthConnector = cb.AddDouble(LineWidthConnector);
                LineWidthCrossroad = cb.AddDouble(LineWidthCrossroad);
                IsManholeText = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsManholeText);
                CrossingLineWidth = cb.AddDouble(CrossingLineWidth);
                CrossingLineColor = cb.AddColor(CrossingLineColor);
                DisplayPipeNumber = (DisplayOption)cb.AddEnum((int)DisplayPipeNumber);
                DisplayPipeLength = (DisplayOption)cb.AddEnum((int)DisplayPipeLength);
                DisplayPipeSlope = (DisplayOption)cb.AddEnum((int)DisplayPipeSlope);
                // PipeSlopeUnit is the only garvotor_GefaelleEinheit field. It is cast through int
                // like the DisplayOption and garvotor_Decision fields.
                PipeSlopeUnit = (WeldeLin.garvotor_GefaelleEinheit)cb.AddEnum((int)PipeSlopeUnit);
                DisplayPipeDimension = (DisplayOption)cb.AddEnum((int)DisplayPipeDimension);
                DisplayPipeMaterial = (DisplayOption)cb.AddEnum((int)DisplayPipeMaterial);
                DisplayPipeMaterialAbbreviation = (DisplayOption)cb.AddEnum((int)DisplayPipeMaterialAbbreviation);
                DisplayPipeProfileType = (DisplayOption)cb.AddEnum((int)DisplayPipeProfileType);
                DisplayConnectorNumber = (DisplayOption)cb.AddEnum((int)DisplayConnectorNumber);
                DisplayConnectorDescription = (DisplayOption)cb.AddEnum((int)DisplayConnectorDescription);
                DisplayConnectorLength2D = (DisplayOption)cb.AddEnum((int)DisplayConnectorLength2D);
                DisplayConnectorLength3D = (DisplayOption)cb.AddEnum((int)DisplayConnectorLength3D);
                DisplayConnectorLengthMeasured = (DisplayOption)cb.AddEnum((int)DisplayConnectorLengthMeasured);
                DisplayConnectorDimension = (DisplayOption)cb.AddEnum((int)DisplayConnectorDimension);
                DisplayConnectorMaterial = (DisplayOption)cb.AddEnum((int)DisplayConnectorMaterial);
                DisplayConnectorMaterialAbbreviation = (DisplayOption)cb.AddEnum((int)DisplayConnectorMaterialAbbreviation);
                PrintScale = cb.AddDouble(PrintScale);
                LengthDIN = cb.AddDouble(LengthDIN);
                IsPrintMode = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsPrintMode);
                IsPrintBaseDetails = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsPrintBaseDetails);
                MaxPipeHightDiff = cb.AddDouble(MaxPipeHightDiff);
                // GroundID goes through AddInt, like Precision and BackupCounterLimit, which are
                // the only int fields.
                GroundID = cb.AddInt(GroundID);
                SaveBackupAfterLoad = (WeldeLin.garvotor_Decision)cb.AddEnum((int)SaveBackupAfterLoad);
                SaveBackupAfterConstruction = (WeldeLin.garvotor_Decision)cb.AddEnum((int)SaveBackupAfterConstruction);
                BackupCounterLimit = cb.AddInt(BackupCounterLimit);
                IsAutomaticManholeFall = (WeldeLin.garvotor_Decision)cb.AddEnum((int)IsAutomaticManholeFall);
                // AllowNegativeHeight is the last value of version 1. A field added after it is
                // not part of this sequence and is not handled by this branch.
                AllowNegativeHeight = (WeldeLin.garvotor_Decision)cb.AddEnum((int)AllowNegativeHeight);
            }
        }
    }
}

/*
 * Supplies the REB export messages through one shared instance, _Instance, whose readonly instance
 * fields callers read as garvotor_messageHandler._Instance followed by the field name. The fields
 * are set while that instance is constructed during type initialization and cannot change
 * afterwards.
 */
namespace bridaVik
{
    /// <summary>
    /// Message texts of the REB export. The string table is not part of the project, so every text is empty.
    /// </summary>
    public class garvotor_messageHandler
    {
        /// <summary>
        /// The static initializer creates _Instance once. The class still has the implicit public
        /// parameterless constructor, so further instances can be made, and each gets the same
        /// initial field values.
        /// </summary>
        public static readonly garvotor_messageHandler _Instance = new garvotor_messageHandler();

        public readonly string ExportREB_01 = string.Empty;
        public readonly string ExportREB_02 = string.Empty;
        public readonly string ExportREB_03 = string.Empty;
        public readonly string UseHorizonPosition_BridaVikUI_EditHorizonData = string.Empty;
        public readonly string ExportREBSuccess_01 = string.Empty;
        public readonly string ExportREBSuccess_02 = string.Empty;
        public readonly string ExportREBSuccess_03 = string.Empty;
        public readonly string ExportREBSuccess_04 = string.Empty;
        public readonly string ExportREB_04 = string.Empty;
        /// <summary>
        /// error and Error differ only in case. C# treats them as two separate fields, so a caller
        /// must use the exact spelling.
        /// </summary>
        public readonly string error = string.Empty;
        public readonly string Error = string.Empty;
        public readonly string ExportREB_05 = string.Empty;
        public readonly string ExportREB_06 = string.Empty;
        public readonly string ExportREB_07 = string.Empty;
        public readonly string ExportREB_08 = string.Empty;
        public readonly string ExportREB_09 = string.Empty;
        public readonly string ExportREB_10 = string.Empty;
        /// <summary>
        /// ExportREBSuccess_05 sits among the ExportREB fields. Declaration order has no effect,
        /// because each field is read by name.
        /// </summary>
        public readonly string ExportREBSuccess_05 = string.Empty;
        public readonly string ExportREB_11 = string.Empty;
        public readonly string ExportREB_12 = string.Empty;
        public readonly string ExportREB_13 = string.Empty;
        public readonly string ExportREB_14 = string.Empty;
        public readonly string ExportREB_15 = string.Empty;
        public readonly string ExportREB_16 = string.Empty;
        public readonly string ExportREB_17 = string.Empty;
        public readonly string ExportREB_18 = string.Empty;
        public readonly string ExportREB_19 = string.Empty;
        public readonly string ExportREB_20 = string.Empty;
        public readonly string ExportREB_21 = string.Empty;
        public readonly string ExportREB_22 = string.Empty;
        public readonly string ExportREB_23 = string.Empty;
        public readonly string ExportREB_24 = string.Empty;
    }
}

/*
 * Keeps the text keys and job column names as constants, so every caller uses one spelling.
 */
namespace WeldeLin
{
    /// <summary>
    /// Keys of the module's texts and names of the job columns; each value is the member's own name.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The three job column names have no key_ prefix, unlike the text keys below.
        /// </summary>
        public const string jobColumn = "jobColumn";
        public const string jobObjectColumn = "jobObjectColumn";
        public const string jobPositionColumn = "jobPositionColumn";
        /// <summary>
        /// Lookups match the string value, not the member name. Renaming a member therefore keeps
        /// working, while editing a value alone breaks the match.
        /// </summary>
        public const string key_DoyouWantToContinue = "key_DoyouWantToContinue";
        public const string key_Error = "key_Error";
        public const string key_KeineOZAnManholepartPosition = "key_KeineOZAnManholepartPosition";
        /// <summary>
        /// The Key_ part is repeated inside the value as well (key_Key_Cross), and callers must use
        /// it exactly as written.
        /// </summary>
        public const string key_Key_Cross = "key_Key_Cross";
        public const string key_Key_Muffe = "key_Key_Muffe";
        public const string key_Key_SR = "key_Key_SR";
        public const string key_Key_ST = "key_Key_ST";
        public const string key_Layernametoppingagain = "key_Layernametoppingagain";
        public const string key_Msg_Surface_Calc = "key_Msg_Surface_Calc";
        public const string key_Msg_Surface_Calc2 = "key_Msg_Surface_Calc2";
        public const string key_New_Project_Reload_Example_Project_TemplatePosition = "key_New_Project_Reload_Example_Project_TemplatePosition";
        public const string key_New_Quantifie_Reload = "key_New_Quantifie_Reload";
        public const string key_NoSoilPositionsInManholeCut = "key_NoSoilPositionsInManholeCut";
        public const string key_ProgressBar_Title_DrawingQuantity = "key_ProgressBar_Title_DrawingQuantity";
        public const string key_ProgressBar_Title_Quantity = "key_ProgressBar_Title_Quantity";
        public const string key_SoilmaterialGrp = "key_SoilmaterialGrp";
        public const string key_Title_DrawingQuantity = "key_Title_DrawingQuantity";
        public const string key_Title_Info = "key_Title_Info";
        /// <summary>
        /// Like every value here, it is compiled into its callers as a const, so changing a value
        /// means rebuilding those callers.
        /// </summary>
        public const string key_UseExampleProjectFor_ManholePit_oderOz40101010 = "key_UseExampleProjectFor_ManholePit_oderOz40101010";
        public const string key_Warning = "key_Warning";
        public const string key_hasZulageAndOrdinates = "key_hasZulageAndOrdinates";
        /// <summary>
        /// The doubled key_ prefix is part of the value, exactly as in the member name.
        /// </summary>
        public const string key_key_Missing_Position_EntriesInTables = "key_key_Missing_Position_EntriesInTables";
    }
}

/*
 * Holds, as constants, the settings file name of the title block editor and the keys of the images
 * for its buttons and radio buttons.
 */
namespace brilaLor
{
    /// <summary>
    /// Image names of the title block editor and the name of its settings file.
    /// </summary>
    public static class GEN_STRINGS
    {
        /// <summary>
        /// Only a file name, with no folder part.
        /// </summary>
        public const string Config_FileName_Stempelfeld = "Stempelfeld.cfg";
        /// <summary>
        /// Each image key's value repeats its constant name exactly. NewIcon and New_Icon are two
        /// distinct keys and cannot stand in for each other.
        /// </summary>
        public const string M_Main_Button_NewIconImageResource = "M_Main_Button_NewIconImageResource";
        public const string M_Main_Button_New_IconImageResource = "M_Main_Button_New_IconImageResource";
        public const string M_Main_Button_OpenIconImageResource = "M_Main_Button_OpenIconImageResource";
        public const string M_Main_Button_Save_IconImageResource = "M_Main_Button_Save_IconImageResource";
        public const string M_Main_Button_Save_As_IconImageResource = "M_Main_Button_Save_As_IconImageResource";
        public const string M_Main_Button_Line_IconImageResource = "M_Main_Button_Line_IconImageResource";
        /// <summary>
        /// The three radio button keys differ only in the word before the suffix: Linie, Text and
        /// Image.
        /// </summary>
        public const string M_Main_RadioButton_Construction_Linie_IconImageResource = "M_Main_RadioButton_Construction_Linie_IconImageResource";
        public const string M_Main_RadioButton_Construction_Text_IconImageResource = "M_Main_RadioButton_Construction_Text_IconImageResource";
        public const string M_Main_RadioButton_Construction_Image_IconImageResource = "M_Main_RadioButton_Construction_Image_IconImageResource";
    }
}

namespace lorsaTra.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("lorsaTra.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap islv9 => (System.Drawing.Bitmap)ResourceManager.GetObject("islv9");

        internal static System.Drawing.Bitmap g916 => (System.Drawing.Bitmap)ResourceManager.GetObject("g916");

        internal static System.Drawing.Bitmap _436_Aufklappen_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("_436_Aufklappen_16");

        internal static string CrossSection => ResourceManager.GetString("CrossSection");

        internal static string FormEasyVLLaengsschnitt_Save => ResourceManager.GetString("FormEasyVLLaengsschnitt_Save");

        internal static string simplySQL => ResourceManager.GetString("simplySQL");

        internal static string vlLongProfile => ResourceManager.GetString("vlLongProfile");

        internal static string select20 => ResourceManager.GetString("select20");

        internal static string zoomInSection => ResourceManager.GetString("zoomInSection");

        internal static string save => ResourceManager.GetString("save");

        internal static string cancel => ResourceManager.GetString("cancel");

        internal static string calcHeights => ResourceManager.GetString("calcHeights");

        internal static string vlLineGeneralize => ResourceManager.GetString("vlLineGeneralize");

        internal static string vlDxfExport => ResourceManager.GetString("vlDxfExport");
    
        internal static string AddKmImage => ResourceManager.GetString("AddKmImage");

        internal static string AddProperty_ToolTipText => ResourceManager.GetString("AddProperty_ToolTipText");

        internal static string AddProperty_ToolTipTitle => ResourceManager.GetString("AddProperty_ToolTipTitle");

        internal static string Add_icon_32x32 => ResourceManager.GetString("Add_icon_32x32");

        internal static string ApplyFormula => ResourceManager.GetString("ApplyFormula");

        internal static string CheckFormulaFailed => ResourceManager.GetString("CheckFormulaFailed");

        internal static string Comment => ResourceManager.GetString("Comment");

        internal static string Datum_und_Zeit => ResourceManager.GetString("Datum_und_Zeit");

        internal static string DeleteFormula => ResourceManager.GetString("DeleteFormula");

        internal static string EmptySymbol => ResourceManager.GetString("EmptySymbol");

        internal static string EndStation => ResourceManager.GetString("EndStation");

        internal static string F1114_ErrorText => ResourceManager.GetString("F1114_ErrorText");

        internal static string Formula => ResourceManager.GetString("Formula");

        internal static string HighlightArrayImage => ResourceManager.GetString("HighlightArrayImage");

        internal static string IsMarked => ResourceManager.GetString("IsMarked");

        internal static string NoValidVariable => ResourceManager.GetString("NoValidVariable");

        internal static string PositionContainsThemself1 => ResourceManager.GetString("PositionContainsThemself1");

        internal static string PositionContainsThemself2 => ResourceManager.GetString("PositionContainsThemself2");

        internal static string Property => ResourceManager.GetString("Property");

        internal static string ReferenceObject => ResourceManager.GetString("ReferenceObject");

        internal static string ReferencePositionShouldAlreadyContain => ResourceManager.GetString("ReferencePositionShouldAlreadyContain");

        internal static string SAVEimage => ResourceManager.GetString("SAVEimage");

        internal static string SelectEndStation_ToolTipText => ResourceManager.GetString("SelectEndStation_ToolTipText");

        internal static string SelectEndStation_ToolTipTitle => ResourceManager.GetString("SelectEndStation_ToolTipTitle");

        internal static string SelectStartStation_ToolTipText => ResourceManager.GetString("SelectStartStation_ToolTipText");

        internal static string SelectStartStation_ToolTipTitle => ResourceManager.GetString("SelectStartStation_ToolTipTitle");

        internal static string StartStation => ResourceManager.GetString("StartStation");

        internal static string VL_InteractiveEndStation => ResourceManager.GetString("VL_InteractiveEndStation");

        internal static string VL_InteractiveStation => ResourceManager.GetString("VL_InteractiveStation");

        internal static string Variable => ResourceManager.GetString("Variable");

        internal static string Variable_NameTooLong => ResourceManager.GetString("Variable_NameTooLong");

        internal static System.Drawing.Bitmap _435_Zuklappen_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("_435_Zuklappen_16");

        internal static string _Breite => ResourceManager.GetString("_Breite");

        internal static string _Height => ResourceManager.GetString("_Height");

        internal static string _Hoehe_m_ => ResourceManager.GetString("_Hoehe_m_");

        internal static string _Knotenname => ResourceManager.GetString("_Knotenname");

        internal static string _Profilabstand_m_ => ResourceManager.GetString("_Profilabstand_m_");

        internal static string _Radius => ResourceManager.GetString("_Radius");

        internal static string _Radius_Gefaelle__keine_Wirkung__ => ResourceManager.GetString("_Radius_Gefaelle__keine_Wirkung__");

        internal static string _Station => ResourceManager.GetString("_Station");

        internal static string _UseStation => ResourceManager.GetString("_UseStation");

        internal static string _starke__Achslinienkomponente => ResourceManager.GetString("_starke__Achslinienkomponente");

        internal static string a_zu_einem_d_tausender_Trennzeichen => ResourceManager.GetString("a_zu_einem_d_tausender_Trennzeichen");

        internal static string ahFehler => ResourceManager.GetString("ahFehler");

        internal static string barButtonItemDemark_Caption => ResourceManager.GetString("barButtonItemDemark_Caption");

        internal static string barButtonItemMarkNullHeight_Caption => ResourceManager.GetString("barButtonItemMarkNullHeight_Caption");

        internal static string barButtonItemMark_Caption => ResourceManager.GetString("barButtonItemMark_Caption");

        internal static string barButtonItemReverseMark_Caption => ResourceManager.GetString("barButtonItemReverseMark_Caption");

        internal static string maskmEasyAMStationsGruppierung_83763 => ResourceManager.GetString("maskmEasyAMStationsGruppierung_83763");

        internal static string maskmEasyAMStationsGruppierung_83996 => ResourceManager.GetString("maskmEasyAMStationsGruppierung_83996");

        internal static string maskmEasyAMStationsGruppierung_84457 => ResourceManager.GetString("maskmEasyAMStationsGruppierung_84457");

        internal static string maskmEasyAMStationsGruppierung_84676 => ResourceManager.GetString("maskmEasyAMStationsGruppierung_84676");

        internal static string maskmEasyAMStationsGruppierung_84769 => ResourceManager.GetString("maskmEasyAMStationsGruppierung_84769");

        internal static string maskmEasyAMStationsGruppierung_85255 => ResourceManager.GetString("maskmEasyAMStationsGruppierung_85255");
    
        internal static string settings_32x32 => ResourceManager.GetString("settings_32x32");

        internal static string SYSIS_LogoOvalBlue => ResourceManager.GetString("SYSIS_LogoOvalBlue");
    }
}

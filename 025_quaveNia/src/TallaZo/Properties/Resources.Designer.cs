namespace TallaZo.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TallaZo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Objekt .
        /// </summary>
        internal static string dynamicCrossProfileTool_addProfileObject_ID {
            get {
                return ResourceManager.GetString("dynamicCrossProfileTool_addProfileObject_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to : Name bereits vorhanden..
        /// </summary>
        internal static string dynamicCrossProfileTool_addProfileObject_Namensbereits_vorhanden_ {
            get {
                return ResourceManager.GetString("dynamicCrossProfileTool_addProfileObject_Namensbereits_vorhanden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ,,.
        /// </summary>
        internal static string dynamicCrossProfileTool__16_44__1 {
            get {
                return ResourceManager.GetString("dynamicCrossProfileTool__16_44__1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.
        /// </summary>
        internal static string dynamicCrossProfileTool__12_27__ {
            get {
                return ResourceManager.GetString("dynamicCrossProfileTool__12_27__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Punkt.
        /// </summary>
        internal static string dynamicCrossProfileTool_loadedObjects_Punkt {
            get {
                return ResourceManager.GetString("dynamicCrossProfileTool_loadedObjects_Punkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommentar.
        /// </summary>
        internal static string dynamicCrossProfileTool__20_25__ {
            get {
                return ResourceManager.GetString("dynamicCrossProfileTool__20_25__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to geladene Objekte.
        /// </summary>
        internal static string dynamicCrossProfileTool_loadedObjects_ {
            get {
                return ResourceManager.GetString("dynamicCrossProfileTool_loadedObjects_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to displacement.
        /// </summary>
        internal static string dynamicCrossProfileTool_loadedObjects {
            get {
                return ResourceManager.GetString("dynamicCrossProfileTool_loadedObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variablen.
        /// </summary>
        internal static string profileManagerV2_actuatePlugin_Variablen {
            get {
                return ResourceManager.GetString("profileManagerV2_actuatePlugin_Variablen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to value2.
        /// </summary>
        internal static string dynamicCrossProfileTool__17_108_ {
            get {
                return ResourceManager.GetString("dynamicCrossProfileTool__17_108_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Planum.
        /// </summary>
        internal static string strPointNamePlanum {
            get {
                return ResourceManager.GetString("strPointNamePlanum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Achse.
        /// </summary>
        internal static string strPointNameAchse {
            get {
                return ResourceManager.GetString("strPointNameAchse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Station: .
        /// </summary>
        internal static string strStation {
            get {
                return ResourceManager.GetString("strStation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abtrag.
        /// </summary>
        internal static string strResultTypeCut {
            get {
                return ResourceManager.GetString("strResultTypeCut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auftrag.
        /// </summary>
        internal static string strResultTypeFill {
            get {
                return ResourceManager.GetString("strResultTypeFill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asphaltdecke.
        /// </summary>
        internal static string strResultTypeAFB {
            get {
                return ResourceManager.GetString("strResultTypeAFB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binder.
        /// </summary>
        internal static string strResultTypeBinder {
            get {
                return ResourceManager.GetString("strResultTypeBinder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frostschutzschicht.
        /// </summary>
        internal static string strResultTypeFss {
            get {
                return ResourceManager.GetString("strResultTypeFss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tragschicht.
        /// </summary>
        internal static string strResultTypeTS {
            get {
                return ResourceManager.GetString("strResultTypeTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mutterbodenabtrag.
        /// </summary>
        internal static string strResultTypeMuboCut {
            get {
                return ResourceManager.GetString("strResultTypeMuboCut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mutterbodenandeckung links.
        /// </summary>
        internal static string strResultTypeMuboFillL {
            get {
                return ResourceManager.GetString("strResultTypeMuboFillL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mutterbodenandeckung rechts.
        /// </summary>
        internal static string strResultTypeMuboFillR {
            get {
                return ResourceManager.GetString("strResultTypeMuboFillR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Massenberechnung.
        /// </summary>
        internal static string strMassResultHead {
            get {
                return ResourceManager.GetString("strMassResultHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bezeichnung.
        /// </summary>
        internal static string strSpecification {
            get {
                return ResourceManager.GetString("strSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fläche [m²].
        /// </summary>
        internal static string strCountIn {
            get {
                return ResourceManager.GetString("strCountIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volumen bis Vorstation [m³].
        /// </summary>
        internal static string strTotalVolPreviusStat {
            get {
                return ResourceManager.GetString("strTotalVolPreviusStat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volumen bis Station [m³].
        /// </summary>
        internal static string strTotalVolCurStat {
            get {
                return ResourceManager.GetString("strTotalVolCurStat", resourceCulture);
            }
        }
    }
}

namespace AchsManager.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AchsManager.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Station.
        /// </summary>
        internal static string str_column_Station {
            get {
                return ResourceManager.GetString("str_column_Station", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechts.
        /// </summary>
        internal static string str_column_Rechts {
            get {
                return ResourceManager.GetString("str_column_Rechts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radius.
        /// </summary>
        internal static string str_column_Radius {
            get {
                return ResourceManager.GetString("str_column_Radius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arc.
        /// </summary>
        internal static string str_column_Arc {
            get {
                return ResourceManager.GetString("str_column_Arc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arst.
        /// </summary>
        internal static string str_column_Arst {
            get {
                return ResourceManager.GetString("str_column_Arst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter.
        /// </summary>
        internal static string str_column_Parameter {
            get {
                return ResourceManager.GetString("str_column_Parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1:n.
        /// </summary>
        internal static string str_Meter {
            get {
                return ResourceManager.GetString("str_Meter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gon.
        /// </summary>
        internal static string str_Gon {
            get {
                return ResourceManager.GetString("str_Gon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to °.
        /// </summary>
        internal static string str_Grad {
            get {
                return ResourceManager.GetString("str_Grad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        internal static string str_Prozent {
            get {
                return ResourceManager.GetString("str_Prozent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fahrbahn links.
        /// </summary>
        internal static string resImportIni3DPavmLeft {
            get {
                return ResourceManager.GetString("resImportIni3DPavmLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fahrbahn rechts.
        /// </summary>
        internal static string resImportIni3DPavmRight {
            get {
                return ResourceManager.GetString("resImportIni3DPavmRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startpunkt wählen.
        /// </summary>
        internal static string locTextGetStT {
            get {
                return ResourceManager.GetString("locTextGetStT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler.
        /// </summary>
        internal static string messageDLOAErrorTitle {
            get {
                return ResourceManager.GetString("messageDLOAErrorTitle", resourceCulture);
            }
        }
    }
}

namespace calsaLix.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("calsaLix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Icon name of the save button.
        /// </summary>
        internal static string icon_Pic_Save {
            get {
                return ResourceManager.GetString("icon_Pic_Save");
            }
        }

        /// <summary>
        ///   Icon name of the abort button.
        /// </summary>
        internal static string icon_Pic_Abort {
            get {
                return ResourceManager.GetString("icon_Pic_Abort");
            }
        }
    }
}

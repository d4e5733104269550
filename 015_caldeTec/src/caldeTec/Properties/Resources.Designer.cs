namespace caldeTec.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("caldeTec.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string Punkte => ResourceManager.GetString("Punkte");

        internal static string Flaechen => ResourceManager.GetString("Flaechen");

        internal static string Variablen => ResourceManager.GetString("Variablen");

        internal static string Segmente => ResourceManager.GetString("Segmente");
    }
}

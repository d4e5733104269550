/*
 * Gives typed access to the German texts of the line construction, reading each from the resource
 * LineConstructionProto.Localization.LineConstruction_De in this assembly through one lazily
 * created ResourceManager.
 */
namespace LineConstructionProto.Localization {
    /// <summary>
    ///   A strongly-typed resource class for the German texts of the line factory.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LineConstruction_De {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first access and then kept; every property below goes through it, and
                // ResourceManager picks the text for the current UI culture.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LineConstructionProto.Localization.LineConstruction_De", typeof(LineConstruction_De).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property looks its key up again on every read; GetString returns null when the key
        /// is missing.
        /// </summary>
        internal static string LineFactoryCreateLine_Text => ResourceManager.GetString("LineFactoryCreateLine_Text");
        internal static string LineFactoryWarning_InvalidPointRange => ResourceManager.GetString("LineFactoryWarning_InvalidPointRange");
        internal static string LineFactoryWarning_InvalidPointRange_Caption => ResourceManager.GetString("LineFactoryWarning_InvalidPointRange_Caption");
        internal static string LineFactoryWarning_LineCreationFailed => ResourceManager.GetString("LineFactoryWarning_LineCreationFailed");
        internal static string LineFactoryWarning_LineCreationFailed_Caption => ResourceManager.GetString("LineFactoryWarning_LineCreationFailed_Caption");
    }
}

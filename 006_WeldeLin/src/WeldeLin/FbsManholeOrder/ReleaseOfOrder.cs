using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Stell ein FBS Objekt dar, dass zum
    /// Austausch von Informationen über den Releaseprozess von Aufträgen
    /// genutzt werden kann.
    /// </summary>
    public sealed class ReleaseOfOrder
    {
        //------------------------------------------------------------------
        #region Fields

        const string JSON_RELEASENAME = "ReleaseName";
        /// <summary>
        /// Null values are left out on export, so a ReleaseDescription of null does not appear in
        /// the written file at all. On import it comes back as null.
        /// </summary>
        const string JSON_RELEASEDESCRIPTION = "ReleaseDescription";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public ReleaseOfOrder
        (
            [JsonProperty(JSON_RELEASENAME)] string ReleaseName,
            [JsonProperty(JSON_RELEASEDESCRIPTION)] string ReleaseDescription
        )
        {
            // Nothing checks the rule from the property documentation that ReleaseName carries no
            // version suffix. The value is stored exactly as given.
            this.ReleaseName = ReleaseName;
            this.ReleaseDescription = ReleaseDescription;
        }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Gibt den Stammnamen des Auftrags an.
        /// Diese Property soll zum Aufrufzeitpunkt
        /// ohne Endung (v00x; x Zahlen) angegeben sein.
        /// </summary>
        [JsonProperty(JSON_RELEASENAME)]
        public string ReleaseName { get; }

        /// <summary>
        /// Tragt den allgemeine Beschreibung des Schachtauftrags.
        /// </summary>
        [JsonProperty(JSON_RELEASEDESCRIPTION)]
        public string ReleaseDescription { get; }

        #endregion
    }
}

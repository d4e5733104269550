/*
 * Wraps a Coatings enum value as a JSON object keyed CoatingId, CoatingName and
 * CoatingDescription. EnumInfo holds the value and its texts, and the overrides here only attach
 * the keys.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Enumtyp für die Angabe der Ausführung der Beschichtung des Schachts.
    /// </summary>
    public sealed class Coating : EnumInfo<Coatings>
    {
        //------------------------------------------------------------------
        #region Fields

        /// <summary>
        /// ID des Enumelements.
        /// </summary>
        const string JSON_COATINGID = "CoatingId";

        /// <summary>
        /// Name des Enumelements.
        /// </summary>
        const string JSON_COATINGNAME = "CoatingName";

        /// <summary>
        /// Beschreibung des Enumelements.
        /// </summary>
        const string JSON_COATINGDESCRIPTION = "CoatingDescription";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        public Coating(Coatings coating) : base(coating) { }

        /// <summary>
        /// Reading keeps just the id, cast to Coatings without a range check. The name and
        /// description from the JSON are dropped, and an absent id becomes 0.
        /// </summary>
        [JsonConstructor]
        public Coating
        (
            [JsonProperty(JSON_COATINGID)] int CoatingId,
            [JsonProperty(JSON_COATINGNAME)] string CoatingName,
            [JsonProperty(JSON_COATINGDESCRIPTION)] string CoatingDescription
        ) : base((Coatings)CoatingId) { }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        [JsonProperty(JSON_COATINGID)]
        public override int Int => base.Int;

        /// <summary>
        /// The override passes base.String through so that it is written under CoatingName.
        /// </summary>
        [JsonProperty(JSON_COATINGNAME)]
        public override string String => base.String;

        /// <summary>
        /// The description is written under CoatingDescription unchanged from the base.
        /// </summary>
        [JsonProperty(JSON_COATINGDESCRIPTION)]
        public override string Description => base.Description;

        #endregion
    }
}

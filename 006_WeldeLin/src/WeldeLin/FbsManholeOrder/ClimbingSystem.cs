/*
 * Wraps a ClimbingSystems enum value as a JSON object keyed ClimbingSystemId, ClimbingSystemName
 * and ClimbingSystemDescription. The values themselves come from EnumInfo, and this class only
 * maps them to those keys.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Enumtyp für die Angabe des Steigsystems eines Schachts.
    /// </summary>
    public sealed class ClimbingSystem : EnumInfo<ClimbingSystems>
    {
        //------------------------------------------------------------------
        #region Fields

        /// <summary>
        /// ID des Enumelements.
        /// </summary>
        const string JSON_CLIMBINGSYSTEMID = "ClimbingSystemId";

        /// <summary>
        /// Name des Enumelements.
        /// </summary>
        const string JSON_CLIMBINGSYSTEMNAME = "ClimbingSystemName";

        /// <summary>
        /// Beschreibung des Enumelements.
        /// </summary>
        const string JSON_CLIMBINGSYSTEMDESCRIPTION = "ClimbingSystemDescription";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        public ClimbingSystem(ClimbingSystems climbingSystem) : base(climbingSystem) { }

        /// <summary>
        /// Used when reading JSON. The id is cast to ClimbingSystems with no check that it is a
        /// defined member. The name and description parameters are not used, so editing them in a
        /// file has no effect on the object that is built.
        /// </summary>
        [JsonConstructor]
        public ClimbingSystem
        (
            [JsonProperty(JSON_CLIMBINGSYSTEMID)] int climbingSystemId,
            [JsonProperty(JSON_CLIMBINGSYSTEMNAME)] string climbingSystemName,
            [JsonProperty(JSON_CLIMBINGSYSTEMDESCRIPTION)] string climbingSystemDescription
        ) : base((ClimbingSystems)climbingSystemId) { }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        [JsonProperty(JSON_CLIMBINGSYSTEMID)]
        public override int Int => base.Int;

        /// <summary>
        /// This exists only to rename the inherited value for JSON. It adds no logic of its own.
        /// </summary>
        [JsonProperty(JSON_CLIMBINGSYSTEMNAME)]
        public override string String => base.String;

        /// <summary>
        /// The serialized description is always the base value, never the text that was read from
        /// the file.
        /// </summary>
        [JsonProperty(JSON_CLIMBINGSYSTEMDESCRIPTION)]
        public override string Description => base.Description;

        #endregion
    }
}

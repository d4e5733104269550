using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Dictionary Sewer system in a Manhole pipe connection.
    /// </summary>
    public sealed class SewerSystem
    {
        #region consts

        /// <summary>
        /// The JSON Sewer system identifier
        /// </summary>
        private const string JSON_SEWERSYSTEMID = "SewerSystemId";

        /// <summary>
        /// The JSON Sewer system name
        /// </summary>
        private const string JSON_SEWERSYSTEMNAME = "SewerSystemName";

        /// <summary>
        /// The JSON Sewer system description
        /// </summary>
        private const string JSON_SEWERSYSTEMDESCRIPTION = "SewerSystemDescription";

        #endregion consts

        #region ctor

        /// <summary>
        /// Create Sewer system
        /// </summary>
        /// <param name="SewerSystemId">The Sewer system identifier.</param>
        /// <param name="SewerSystemName">Name of the Sewer system.</param>
        /// <param name="SewerSystemDescription">The Sewer system description.</param>
        [JsonConstructor]
        public SewerSystem(
            [JsonProperty(JSON_SEWERSYSTEMID)] int SewerSystemId,
            [JsonProperty(JSON_SEWERSYSTEMNAME)] string SewerSystemName,
            [JsonProperty(JSON_SEWERSYSTEMDESCRIPTION)] string SewerSystemDescription)
        {
            // Newtonsoft.Json fills these through the constructor. The public setters below also
            // let callers change the values afterwards.
            this.SewerSystemId = SewerSystemId;
            this.SewerSystemName = SewerSystemName;
            this.SewerSystemDescription = SewerSystemDescription;
        }

        #endregion ctor

        #region properties

        /// <summary> Gets the Sewer system identifier. </summary>
        /// <value>The Sewer system identifier.</value>
        [JsonProperty(JSON_SEWERSYSTEMID)]
        public int SewerSystemId { get; set; }

        /// <summary> Gets the name of the Sewer system. </summary>
        /// <value>The Sewer system name.</value>
        [JsonProperty(JSON_SEWERSYSTEMNAME)]
        public string SewerSystemName { get; set; }

        /// <summary> Gets the Sewer system description. </summary>
        [JsonProperty(JSON_SEWERSYSTEMDESCRIPTION)]
        public string SewerSystemDescription { get; set; }

        #endregion properties
    }
}

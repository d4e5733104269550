using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Dictionary VerticalDatum in a Manhole pipe connection.
    /// </summary>
    public sealed class VerticalDatum
    {
        #region consts

        /// <summary>
        /// The JSON VerticalDatum identifier
        /// </summary>
        private const string JSON_VERTICALDATUMID = "VerticalDatumId";

        /// <summary>
        /// The JSON VerticalDatum name
        /// </summary>
        private const string JSON_VERTICALDATUMNAME = "VerticalDatumName";

        /// <summary>
        /// The JSON VerticalDatum description
        /// </summary>
        private const string JSON_VERTICALDATUMDESCRIPTION = "VerticalDatumDescription";

        #endregion consts

        #region ctor

        /// <summary>
        /// Create VerticalDatum
        /// </summary>
        /// <param name="VerticalDatumId">The VerticalDatum identifier.</param>
        /// <param name="VerticalDatumName">Name of the VerticalDatum.</param>
        /// <param name="VerticalDatumDescription">The VerticalDatum description.</param>
        [JsonConstructor]
        public VerticalDatum(
            [JsonProperty(JSON_VERTICALDATUMID)] int VerticalDatumId,
            [JsonProperty(JSON_VERTICALDATUMNAME)] string VerticalDatumName,
            [JsonProperty(JSON_VERTICALDATUMDESCRIPTION)] string VerticalDatumDescription)
        {
            // This is assigned as given. A missing id key deserializes to 0, and missing strings
            // deserialize to null.
            this.VerticalDatumId = VerticalDatumId;
            this.VerticalDatumName = VerticalDatumName;
            this.VerticalDatumDescription = VerticalDatumDescription;
        }

        #endregion ctor

        #region properties

        /// <summary> Gets the VerticalDatum identifier. </summary>
        /// <value>The VerticalDatum identifier.</value>
        [JsonProperty(JSON_VERTICALDATUMID)]
        public int VerticalDatumId { get; }

        /// <summary> Gets the name of the VerticalDatum. </summary>
        /// <value>The VerticalDatum name.</value>
        [JsonProperty(JSON_VERTICALDATUMNAME)]
        public string VerticalDatumName { get; }

        /// <summary> Gets the VerticalDatum description. </summary>
        [JsonProperty(JSON_VERTICALDATUMDESCRIPTION)]
        public string VerticalDatumDescription { get; }

        #endregion properties
    }
}

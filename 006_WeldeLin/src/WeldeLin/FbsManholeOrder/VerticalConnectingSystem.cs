using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Dictionary VerticalConnectingSystem in a Manhole pipe connection.
    /// </summary>
    public sealed class VerticalConnectingSystem
    {
        #region consts

        /// <summary>
        /// The JSON VerticalConnectingSystem identifier
        /// </summary>
        private const string JSON_VERTICALCONNECTINGSYSTEMID = "VerticalConnectingSystemId";

        /// <summary>
        /// The JSON VerticalConnectingSystem name
        /// </summary>
        private const string JSON_VERTICALCONNECTINGSYSTEMNAME = "VerticalConnectingSystemName";

        /// <summary>
        /// The JSON VerticalConnectingSystem description
        /// </summary>
        private const string JSON_VERTICALCONNECTINGSYSTEMDESCRIPTION = "VerticalConnectingSystemDescription";

        #endregion consts

        #region ctor

        /// <summary>
        /// Create VerticalConnectingSystem
        /// </summary>
        /// <param name="VerticalConnectingSystemId">The VerticalConnectingSystem identifier.</param>
        /// <param name="VerticalConnectingSystemName">Name of the VerticalConnectingSystem.</param>
        /// <param name="VerticalConnectingSystemDescription">The VerticalConnectingSystem description.</param>
        [JsonConstructor]
        public VerticalConnectingSystem(
            [JsonProperty(JSON_VERTICALCONNECTINGSYSTEMID)] int VerticalConnectingSystemId,
            [JsonProperty(JSON_VERTICALCONNECTINGSYSTEMNAME)] string VerticalConnectingSystemName,
            [JsonProperty(JSON_VERTICALCONNECTINGSYSTEMDESCRIPTION)] string VerticalConnectingSystemDescription)
        {
            // The values are stored exactly as given. A missing id becomes 0, and missing names or
            // descriptions become null, because nothing here validates them.
            this.VerticalConnectingSystemId = VerticalConnectingSystemId;
            this.VerticalConnectingSystemName = VerticalConnectingSystemName;
            this.VerticalConnectingSystemDescription = VerticalConnectingSystemDescription;
        }

        #endregion ctor

        #region properties

        /// <summary> Gets the VerticalConnectingSystem identifier. </summary>
        /// <value>The VerticalConnectingSystem identifier.</value>
        [JsonProperty(JSON_VERTICALCONNECTINGSYSTEMID)]
        public int VerticalConnectingSystemId { get; }

        /// <summary> Gets the name of the VerticalConnectingSystem. </summary>
        /// <value>The VerticalConnectingSystem name.</value>
        [JsonProperty(JSON_VERTICALCONNECTINGSYSTEMNAME)]
        public string VerticalConnectingSystemName { get; }

        /// <summary> Gets the VerticalConnectingSystem description. </summary>
        [JsonProperty(JSON_VERTICALCONNECTINGSYSTEMDESCRIPTION)]
        public string VerticalConnectingSystemDescription { get; }

        #endregion properties
    }
}
